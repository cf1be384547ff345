using System;
using msclr.interop;

namespace PELRAVEL
{
    /// <summary>
    /// The other half of the wrapper: opening the session with the licence servers named by a
    /// ConfigInfo, and the feature queries.
    /// </summary>
    public partial class CommonClientLicensingInterface
    {
        public unsafe CommonClientLicensingInterface(ConfigInfo cfgInfo)
        {
            converter = new CLLConverter();
            configInfo = converter.convertC(cfgInfo);
            commonClientLicensingInterface = NativeMethods.CreateFacade(configInfo);
        }

        /// <summary>
        /// The licensed features of this host on the licence server: with
        /// <paramref name="queryAll"/> all of them, otherwise only <paramref name="featureInfo"/>.
        /// </summary>
        public unsafe QueryFeatureResponse queryFeaturesFromFNEServer(FeatureInfo featureInfo, bool queryAll)
        {
            setFeatureInfo(featureInfo);
            queryResponse = converter.convertCLR(NativeMethods.QueryFeatures(commonClientLicensingInterface, featInfo, null, queryAll));
            return queryResponse;
        }

        /// <summary>The licensed features that a licence file gives this host.</summary>
        public unsafe QueryFeatureResponse queryFeaturesFromFile(string filePath, FeatureInfo featureInfo, bool queryAll)
        {
            setFeatureInfo(featureInfo);
            char* path;
            using (UnicodeStringHolder holder = new UnicodeStringHolder(&path, filePath))
            {
                queryResponse = converter.convertCLR(NativeMethods.QueryFeatures(commonClientLicensingInterface, featInfo, path, queryAll));
            }
            return queryResponse;
        }

        /// <summary>The lines (features and available counts) an entitlement still has.</summary>
        public unsafe GetEntitlementResponse getEntitlement(string entitlementId)
        {
            getEntitlementResponse = converter.convertCLR(NativeMethods.GetEntitlement(commonClientLicensingInterface, converter.convertC(entitlementId)));
            return getEntitlementResponse;
        }

        // replaces the native copy of the feature asked for
        private unsafe void setFeatureInfo(FeatureInfo featureInfo)
        {
            if (featInfo != null)
            {
                NativeMethods.DestroyFeatureInfo(featInfo);
                NativeMethods.Delete((void*)featInfo);
            }
            featInfo = converter.convertC(featureInfo ?? new FeatureInfo());
        }
    }
}
