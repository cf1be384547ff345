/*
 * DepotDongleChecker reads ACL and subscribes to both events. The remaining members expose the
 * expiry time and an adjustable warning timer.
 */
using System;

namespace Tetra.Security
{
    /// <summary>
    /// Monitors the current CPS activation status.
    /// </summary>
    interface IDepotSecureMonitor
    {
        DepotACL ACL { get; }

        event EventHandler<EventArgs> AccountExpired;
        event EventHandler<EventArgs> AccountReactivated;

        bool AccountExpiredWarningSupported { get; }

        DateTime AccountExpiredTime();

        bool AccountExpiredWarningTimerEnabled { get; set; }

        TimeSpan AccountExpiredWarningTimer { get; set; }
    }
}
