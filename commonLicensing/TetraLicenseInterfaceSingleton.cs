using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using PELRAVEL;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.CustomException;
using Pritatro.Common.LogUtility;

namespace commonLicensing
{
    /// <summary>
    /// The CPS's requests to the licence server, whose address is the option
    /// LicenseOptions/LicenseServerURL, through the client-licensing library (PELRAVEL). Each
    /// request opens the library's interface and disposes it; every refusal comes back as a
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

        /// <summary>Version of the CPS features asked for.</summary>
        public const string FeatureVersion = "1.0";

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

        /// <summary>Host ID of this machine, as the licensing library names it.</summary>
        public static string GetHostId()
        {
            using (CommonClientLicensingInterface licensing = Open())
            {
                string hostId = licensing.getDeviceInfo().deviceId;
                if (string.IsNullOrEmpty(hostId))
                {
                    throw new InvalidOperationException("No network adapter gives a host ID");
                }
                return hostId;
            }
        }

        /// <summary>
        /// (permanent, expiry) of this host's licence of a feature. Throws when there is none or
        /// the server cannot be reached.
        /// </summary>
        public static Tuple<bool, DateTime> QueryFeature(string featureName)
        {
            using (CommonClientLicensingInterface licensing = Open())
            {
                QueryFeatureResponse response = licensing.queryFeaturesFromFNEServer(new FeatureInfo(featureName, FeatureVersion));
                Check(licensing, "query " + featureName);
                FeatureProperties license = response.featurePropertiesList.FirstOrDefault();
                if (license == null)
                {
                    throw new CommonException(CommonErrorCode.NoneActivatedLicense);
                }
                return Tuple.Create(license.isPermanent, license.isPermanent ? DateTime.MaxValue : DateTime.Parse(license.expirationDate, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// The features an entitlement still has, by feature name, with their available counts.
        /// Throws when the server does not know it or cannot be reached.
        /// </summary>
        public static Dictionary<string, int> GetEntitlementFeatures(string entitlementId)
        {
            using (CommonClientLicensingInterface licensing = Open())
            {
                GetEntitlementResponse response = licensing.getEntitlement(entitlementId);
                Check(licensing, "query entitlement " + entitlementId);
                Dictionary<string, int> features = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                foreach (LineItem line in response.entitlementResponseList.SelectMany(entitlement => entitlement.lineItemList))
                {
                    foreach (ProductInfo product in line.productInfoList)
                    {
                        int count;
                        features.TryGetValue(product.productName, out count);
                        features[product.productName] = count + line.availableCount;
                    }
                }
                return features;
            }
        }

        /// <summary>Activates this host (the CPS) against an entitlement; throws when refused.</summary>
        public static void ActivateHost(string entitlementId)
        {
            using (CommonClientLicensingInterface licensing = Open())
            {
                DeviceRequest request = new DeviceRequest(licensing.getDeviceInfo(), new List<ActivationInfo> { new ActivationInfo(entitlementId, 1) }, null, null);
                licensing.activateDevice(request, 0);
                Check(licensing, "activate this host");
            }
        }

        /// <summary>
        /// Activates a feature of a device against an entitlement and returns the device's
        /// licence. Throws when the server refuses or cannot be reached.
        /// </summary>
        public static byte[] ActivateDevice(string deviceId, string entitlementId, int featureId)
        {
            using (CommonClientLicensingInterface licensing = Open())
            {
                DeviceRequest request = new DeviceRequest(new DeviceInfo(deviceId, "RADIO", deviceId),
                    new List<ActivationInfo> { new ActivationInfo(entitlementId, 1) },
                    new List<FeatureInfoCount> { new FeatureInfoCount(featureId.ToString(CultureInfo.InvariantCulture), FeatureVersion, 1) }, null);
                DeviceCapabilityResponse response = licensing.sendRequestToFNOServer(request);
                Check(licensing, string.Format("activate feature {0} of {1}", featureId, deviceId));
                return response.binaryResponse;
            }
        }

        /// <summary>Hands a licence file to the licensing library; throws when it gives no licence.</summary>
        public static void ProcessLicenseFile(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("No licence file", path);
            }
            using (CommonClientLicensingInterface licensing = Open())
            {
                QueryFeatureResponse response = licensing.queryFeaturesFromFile(path, new FeatureInfo(), true);
                Check(licensing, "import " + path);
                if (response.featurePropertiesList.Count == 0)
                {
                    throw new CommonException(CommonErrorCode.NoneActivatedLicense);
                }
            }
        }

        private static CommonClientLicensingInterface Open()
        {
            ConfigInfo config = new ConfigInfo();
            config.fneServerURL = LicenseServerURL;
            config.fnoServerURL = LicenseServerURL;
            return new CommonClientLicensingInterface(config);
        }

        /// <summary>Throws the licensing error of the library's last call, if any.</summary>
        private static void Check(CommonClientLicensingInterface licensing, string request)
        {
            CllCode code = licensing.Error();
            if (code == CllCode.CLL_SUCCESS)
            {
                return;
            }
            LogManager.GetLogger("License_Logger").Error("Licence server refused to {0}: {1} (server answer {2})", request, code, licensing.ExtendedFlxError());
            switch (code)
            {
                case CllCode.CLL_COMMUNICATION_ERROR:
                    throw new CommonException(CommonErrorCode.CanNotConnectToFlexeraServer);
                case CllCode.CLL_NO_ENTITLEMENT:
                    throw new CommonException(CommonErrorCode.NoEntitlementFound);
                case CllCode.CLL_ENTITLEMENT_EXHAUSTED:
                    throw new CommonException(CommonErrorCode.EntitlementHasBeenExhausted);
                default:
                    throw new CommonException(CommonErrorCode.NoneActivatedLicense);
            }
        }

        #endregion
    }
}
