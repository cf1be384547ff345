using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.CustomException;
using Pritatro.Common.LogUtility;
using Stubs.LicenceServer;

namespace commonLicensing
{
    /// <summary>
    /// The CPS's one connection to the licence server, whose address is the option
    /// LicenseOptions/LicenseServerURL. Every refusal of the server comes back as a
    /// <see cref="CommonException"/> carrying its licensing error code.
    /// </summary>
    public static class TetraLicenseInterfaceSingleton
    {
        #region Constants

        /// <summary>Options section of the licensing settings.</summary>
        public const string SECTION_NAME = "LicenseOptions";

        /// <summary>Option holding the licence server's address.</summary>
        public const string OPT_LICENSE_SERVER_URL = "LicenseServerURL";

        /// <summary>Address used when the option is not set: the licence server on this machine.</summary>
        public const string DefaultLicenseServerURL = "http://localhost:7070/request";

        #endregion

        #region Properties

        /// <summary>
        /// Entitlement ids not yet refused by the licence server in this run of activations; null
        /// until the first activation. Setting it to null lets the next activation try every
        /// entitlement again.
        /// </summary>
        public static List<string> CacheAvailableEntitlement { get; set; }

        /// <summary>The licence server's address from the options.</summary>
        public static string LicenseServerURL
        {
            get { return OptionsDatabaseSingleton.Instance.GetValue(SECTION_NAME, OPT_LICENSE_SERVER_URL, DefaultLicenseServerURL); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Host ID of this machine: the physical address of its first working network adapter,
        /// as hex digits.
        /// </summary>
        public static string GetHostId()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                byte[] address = adapter.GetPhysicalAddress().GetAddressBytes();
                if (address.Length > 0 && address.Any(b => b != 0))
                {
                    return string.Concat(address.Select(b => b.ToString("X2")));
                }
            }
            throw new InvalidOperationException("No network adapter gives a host ID");
        }

        /// <summary>
        /// Asks the licence server for the licence of a feature on this host: (permanent, expiry)
        /// of the activated licence. Throws when it holds none or cannot be reached.
        /// </summary>
        public static Tuple<bool, DateTime> QueryFeature(string featureName)
        {
            LicenceServerStandIn server = ConnectServer();
            throw Refused(server.QueryFeature(GetHostId(), featureName), "query " + featureName);
        }

        /// <summary>
        /// The features an entitlement still has, by feature name, with their available counts.
        /// Throws when the server does not know it or cannot be reached.
        /// </summary>
        public static Dictionary<string, int> GetEntitlementFeatures(string entitlementId)
        {
            LicenceServerStandIn server = ConnectServer();
            throw Refused(server.QueryEntitlement(entitlementId), "query entitlement " + entitlementId);
        }

        /// <summary>Activates this host (the CPS) against an entitlement; throws when refused.</summary>
        public static void ActivateHost(string entitlementId)
        {
            LicenceServerStandIn server = ConnectServer();
            throw Refused(server.ActivateDevice(GetHostId(), entitlementId), "activate this host");
        }

        /// <summary>
        /// Activates a feature of a device against an entitlement and returns the device's
        /// licence. Throws when the server refuses or cannot be reached.
        /// </summary>
        public static byte[] ActivateDevice(string deviceId, string entitlementId, int featureId)
        {
            LicenceServerStandIn server = ConnectServer();
            throw Refused(server.ActivateDevice(deviceId, entitlementId), string.Format("activate feature {0} of {1}", featureId, deviceId));
        }

        /// <summary>Hands a licence file to the licence server; throws when it is refused.</summary>
        public static void ProcessLicenseFile(string path)
        {
            byte[] content = File.ReadAllBytes(path);
            LicenceServerStandIn server = ConnectServer();
            throw Refused(server.ProcessLicenseFile(content), "import " + path);
        }

        private static LicenceServerStandIn ConnectServer()
        {
            LicenceServerStandIn server = LicenceServerStandIn.Connect(LicenseServerURL);
            if (server == null)
            {
                LogManager.GetLogger("License_Logger").Error("Licence server {0} cannot be reached", LicenseServerURL);
                throw new CommonException(CommonErrorCode.CanNotConnectToFlexeraServer);
            }
            return server;
        }

        private static CommonException Refused(LicenceServerRefusal refusal, string request)
        {
            LogManager.GetLogger("License_Logger").Error("Licence server refused to {0}: {1}", request, refusal);
            switch (refusal)
            {
                case LicenceServerRefusal.Unreachable:
                    return new CommonException(CommonErrorCode.CanNotConnectToFlexeraServer);
                case LicenceServerRefusal.NoEntitlementFound:
                    return new CommonException(CommonErrorCode.NoEntitlementFound);
                default:
                    return new CommonException(CommonErrorCode.NoneActivatedLicense);
            }
        }

        #endregion
    }
}
