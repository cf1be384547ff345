using System;
using System.Threading;
using Tetra.Depot.Security;
using Tetra.Huts;
using Tetra.Security;

namespace Tetra.Depot
{
    /// <summary>
    /// Watches the depot account on the security dongle: its access level, and its expiry (the
    /// activation date plus 60 days, or, once the emergency extension is used, the extension
    /// date plus 7 days). Raises AccountExpired when the account expires or the dongle goes, and
    /// AccountReactivated when it is valid again.
    /// </summary>
    public class DepotHaspHLMaxSecureMonitor : IDepotSecureMonitor
    {
        private const int EMERGENCY_EXTEND_DAYS = 7;
        private static readonly object instanceLock = new object();
        private static DepotHaspHLMaxSecureMonitor instance;

        private readonly Timer _timer;
        private TimeSpan _interval = TimeSpan.FromMinutes(1);
        private bool _enabled;
        private bool _expired;

        private DepotHaspHLMaxSecureMonitor()
        {
            _timer = new Timer(state => CheckAccount());
            AccountExpiredWarningTimerEnabled = true;
        }

        public event EventHandler<EventArgs> AccountExpired;

        public event EventHandler<EventArgs> AccountReactivated;

        public static DepotHaspHLMaxSecureMonitor GetSecureMonitor()
        {
            lock (instanceLock)
            {
                return instance ?? (instance = new DepotHaspHLMaxSecureMonitor());
            }
        }

        /// <summary>The access level of the dongle; throws a HaspException without one.</summary>
        public DepotACL ACL
        {
            get { return (DepotACL)HutCreator.GetHut(Hv.Localhost).AccessLevel; }
        }

        public bool AccountExpiredWarningSupported
        {
            get { return true; }
        }

        /// <summary>When the account on the dongle expires.</summary>
        public DateTime AccountExpiredTime()
        {
            IHut hut = HutCreator.GetHut(Hv.Localhost);
            DateTime expiry = hut.Xad().AddDays(DepotDongleChecker.DAY_SPAN_TO_ACTIVATE);
            return expiry < DateTime.Now && !hut.Ieea() ? hut.Xeed().AddDays(EMERGENCY_EXTEND_DAYS) : expiry;
        }

        /// <summary>Whether the account is checked every <see cref="AccountExpiredWarningTimer"/>.</summary>
        public bool AccountExpiredWarningTimerEnabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                _timer.Change(value ? _interval : Timeout.InfiniteTimeSpan, value ? _interval : Timeout.InfiniteTimeSpan);
            }
        }

        public TimeSpan AccountExpiredWarningTimer
        {
            get { return _interval; }
            set
            {
                _interval = value;
                AccountExpiredWarningTimerEnabled = _enabled;
            }
        }

        private void CheckAccount()
        {
            bool expired;
            try
            {
                expired = DateTime.Now > AccountExpiredTime();
            }
            catch (HaspException)
            {
                expired = true;
            }
            if (expired == _expired)
            {
                return;
            }
            _expired = expired;
            EventHandler<EventArgs> handler = expired ? AccountExpired : AccountReactivated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
