using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELVEVEX.ResourceManager;
using commonLicensing;
using Pritatro.Common.CustomException;
using Pritatro.Common.LogUtility;

namespace Tetra.FeatureRepository
{
    /// <summary>
    /// The CPS's licensing calls: the CPS's own licence (activation state, expiry, online
    /// activation, licence file import) and the activation of selling features for devices. All
    /// go to the licence server through <see cref="TetraLicenseInterfaceSingleton"/>.
    /// </summary>
    public static class TetraLicenseAdapter
    {
        #region Constants

        /// <summary>Feature id of the CPS application licence.</summary>
        public const int CPSAppFeatureId = 0;

        /// <summary>Feature name of the CPS application licence on the licence server.</summary>
        public const string CPSAppFeatureName = "TETRA_CPS";

        #endregion

        #region CPS licence

        /// <summary>
        /// True only when the licence server holds an activated CPS licence for this host. Asked
        /// on every call; a refusal or failure is logged and counts as not activated.
        /// </summary>
        public static bool IsCPSActivated()
        {
            try
            {
                TetraLicenseInterfaceSingleton.QueryFeature(CPSAppFeatureName);
                return true;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Feature_Logger").Error("The CPS is not activated: {0}", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// (is permanent, expiry date) of the CPS licence. Throws a CommonException when there
        /// is no activated licence.
        /// </summary>
        public static Tuple<bool, DateTime> GetCPSLicenseStatus()
        {
            return TetraLicenseInterfaceSingleton.QueryFeature(CPSAppFeatureName);
        }

        /// <summary>Host ID of this machine, as the licence server knows it.</summary>
        public static string GetHostId()
        {
            return TetraLicenseInterfaceSingleton.GetHostId();
        }

        /// <summary>
        /// Activates the CPS on this host with an entitlement. Refusals are not thrown: they are
        /// in the result under <see cref="CPSAppFeatureId"/>.
        /// </summary>
        public static ActivationResult ActivateCurrentCPS(string entitlementId)
        {
            ActivationResult result = new ActivationResult();
            ActivateFeature(result, new[] { entitlementId.Trim() }, CPSAppFeatureId, entitlement =>
            {
                TetraLicenseInterfaceSingleton.ActivateHost(entitlement);
                return null;
            });
            return result;
        }

        /// <summary>Imports a CPS licence file; throws when the file is missing or refused.</summary>
        public static void ImportCPSLicenseFiles(string licenseFile)
        {
            TetraLicenseInterfaceSingleton.ProcessLicenseFile(licenseFile);
        }

        #endregion

        #region Selling features

        /// <summary>
        /// Imports selling-feature licence files; returns the files that failed with why, by file
        /// name (empty when all were imported).
        /// </summary>
        public static Dictionary<string, Exception> ImportSellingFeatureLicenseFiles(List<string> licenseFiles)
        {
            Dictionary<string, Exception> failedFiles = new Dictionary<string, Exception>();
            foreach (string file in licenseFiles)
            {
                try
                {
                    TetraLicenseInterfaceSingleton.ProcessLicenseFile(file);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("Feature_Logger").Error(ex, "Import of licence file {0} failed", file);
                    failedFiles[Path.GetFileName(file)] = ex;
                }
            }
            return failedFiles;
        }

        /// <summary>
        /// Activates features of a device against the entitlements, skipping those already refused
        /// in this run (<see cref="TetraLicenseInterfaceSingleton.CacheAvailableEntitlement"/>).
        /// The device's licence is written to <paramref name="binarySavingPath"/>. Core features
        /// are those the device's own licence is built from; they are logged apart.
        /// </summary>
        public static ActivationResult ActivateFeatures(IEnumerable<string> entitlementList, List<int> featureIds, string deviceId, string binarySavingPath, bool isCoreFeature)
        {
            ActivationResult result = new ActivationResult();
            if (TetraLicenseInterfaceSingleton.CacheAvailableEntitlement == null)
            {
                TetraLicenseInterfaceSingleton.CacheAvailableEntitlement = (entitlementList ?? Enumerable.Empty<string>()).ToList();
            }
            foreach (int featureId in featureIds)
            {
                string[] entitlements = (entitlementList ?? Enumerable.Empty<string>())
                    .Where(TetraLicenseInterfaceSingleton.CacheAvailableEntitlement.Contains).ToArray();
                LogManager.GetLogger("Feature_Logger").Debug("Activating {0} feature {1} of {2}", isCoreFeature ? "core" : "extra", featureId, deviceId);
                ActivateFeature(result, entitlements, featureId, entitlement => TetraLicenseInterfaceSingleton.ActivateDevice(deviceId, entitlement, featureId));
            }
            if (result.LicenseBinary != null)
            {
                File.WriteAllBytes(binarySavingPath, result.LicenseBinary);
            }
            return result;
        }

        /// <summary>
        /// Message of a licensing error code, or null when the code is no licensing error.
        /// </summary>
        public static string GetErrMsg(CommonErrorCode errorCode)
        {
            switch (errorCode)
            {
                case CommonErrorCode.EntitlementHasBeenExhausted:
                case CommonErrorCode.NoEntitlementFound:
                case CommonErrorCode.CanNotConnectToFlexeraServer:
                case CommonErrorCode.CanNotConnectToFlexeraServerAndHasNoCache:
                case CommonErrorCode.NoCachedAvailableEntitlements:
                case CommonErrorCode.NoneActivatedLicense:
                    return ResourceServiceSingleton.LanguageResource().GetString(errorCode.ToString());
                default:
                    return null;
            }
        }

        /// <summary>
        /// Tries the entitlements in turn with <paramref name="activate"/> (which returns the
        /// licence issued, if any) until one activates the feature, and records the outcome; an
        /// entitlement the server has none of or has used up leaves the cache.
        /// </summary>
        private static void ActivateFeature(ActivationResult result, IEnumerable<string> entitlements, int featureId, Func<string, byte[]> activate)
        {
            RequestActivateFeature request = new RequestActivateFeature { FeatureID = featureId };
            result.RequestActivateFeature[featureId] = request;
            Exception refusal = new CommonException(CommonErrorCode.NoCachedAvailableEntitlements);
            foreach (string entitlementId in entitlements)
            {
                try
                {
                    result.LicenseBinary = activate(entitlementId) ?? result.LicenseBinary;
                    request.IsActivated = true;
                    break;
                }
                catch (CommonException ex)
                {
                    refusal = ex;
                    if (ex.ErrorCode == CommonErrorCode.NoEntitlementFound || ex.ErrorCode == CommonErrorCode.EntitlementHasBeenExhausted)
                    {
                        List<string> cache = TetraLicenseInterfaceSingleton.CacheAvailableEntitlement;
                        if (cache != null)
                        {
                            cache.Remove(entitlementId);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            result.FeatureActivationTable[featureId] = request.IsActivated;
            if (!request.IsActivated)
            {
                result.FeatureActivationExceptionTable[featureId] = refusal;
            }
        }

        #endregion
    }
}
