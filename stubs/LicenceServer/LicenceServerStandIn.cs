// Stand-in for the licence server (the entitlement and activation back office that the native
// client-licensing library behind 005's PELRAVEL wrapper talked to). It ALWAYS refuses: no key,
// setting, date, entitlement, licence file or caller passes a licence, trial or expiry check, and
// it never issues a licence. It is reached by the address in a setting; only an address that
// names this machine is answered, any other is unreachable.
using System;
using System.Net;

namespace Stubs.LicenceServer
{
    /// <summary>Why the stand-in server refused a request.</summary>
    public enum LicenceServerRefusal
    {
        /// <summary>The address names no server that can be reached from here.</summary>
        Unreachable,

        /// <summary>The server holds no entitlement for the request.</summary>
        NoEntitlementFound,

        /// <summary>The server holds no activated licence for the host or device.</summary>
        NoActivatedLicense,

        /// <summary>The server accepts no licence file.</summary>
        LicenseFileRejected
    }

    /// <summary>The licence server on this machine: answers every request with a refusal.</summary>
    public class LicenceServerStandIn
    {
        private LicenceServerStandIn()
        {
        }

        /// <summary>
        /// Opens the server at <paramref name="address"/> (a host name or URL). Returns null when
        /// the address is empty or names another machine: that server is unreachable.
        /// </summary>
        public static LicenceServerStandIn Connect(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }
            string host = address;
            Uri uri;
            if (Uri.TryCreate(address, UriKind.Absolute, out uri) && !string.IsNullOrEmpty(uri.Host))
            {
                host = uri.Host;
            }
            bool local = string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            IPAddress ip;
            if (!local && IPAddress.TryParse(host.Trim('[', ']'), out ip))
            {
                local = IPAddress.IsLoopback(ip);
            }
            return local ? new LicenceServerStandIn() : null;
        }

        /// <summary>Asks for the licence state of a feature on a host: never activated.</summary>
        public LicenceServerRefusal QueryFeature(string hostId, string featureName)
        {
            return LicenceServerRefusal.NoActivatedLicense;
        }

        /// <summary>Asks for the features and counts an entitlement still has: it is not found.</summary>
        public LicenceServerRefusal QueryEntitlement(string entitlementId)
        {
            return LicenceServerRefusal.NoEntitlementFound;
        }

        /// <summary>Asks to activate features of a device against entitlements: none is found.</summary>
        public LicenceServerRefusal ActivateDevice(string deviceId, string entitlementId)
        {
            return LicenceServerRefusal.NoEntitlementFound;
        }

        /// <summary>Hands over a licence file (response or capability file): rejected.</summary>
        public LicenceServerRefusal ProcessLicenseFile(byte[] content)
        {
            return LicenceServerRefusal.LicenseFileRejected;
        }
    }
}
