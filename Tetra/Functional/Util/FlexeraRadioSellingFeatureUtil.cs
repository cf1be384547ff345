using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.FeatureRepository;
using Tetra.SellingFeature;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// The purchased features still pending for a radio (TetraLicenseUtil: options section
    /// LICENSE_PENDING_FEATURES, key = TEI, value = feature ids separated by ';'), enabled in its
    /// codeplug when an administrator reads or writes the radio.
    /// </summary>
    public static class FlexeraRadioSellingFeatureUtil
    {
        /// <summary>
        /// Enables the radio's pending features in the codeplug (each through the licence server).
        /// With <paramref name="removeEnabled"/> (the codeplug goes to the radio) the features now on
        /// are no longer pending.
        /// </summary>
        public static void EnablePendingFeatures(IDLDocument doc, Dictionary<int, byte[]> hwConfigRawData, bool removeEnabled)
        {
            IField teiField = doc == null ? null : doc.Root.GetField(RadioSellFeatureEnabler.TeiFieldPath);
            string tei = teiField == null ? null : Convert.ToString(teiField.GetFieldValue());
            if (!TetraLicenseUtil.IsRadioHavePendingFeatures(tei))
            {
                return;
            }
            string[] pending = OptionsDatabaseSingleton.Instance.GetValue(TetraLicenseUtil.PendingFeaturesSection, tei)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(id => id.Trim()).ToArray();
            Dictionary<string, FeatureEnableState> results = RadioFeatureEnablerFactory
                .CreateEnabler(SellFeatureRepositoryFactory.GetSellFeatureRepository())
                .EnableFeatures(pending, doc, hwConfigRawData);
            if (!removeEnabled)
            {
                return;
            }
            string[] left = pending.Where(id => results[id] != FeatureEnableState.EnableSuccess && results[id] != FeatureEnableState.AlreadyEnabled).ToArray();
            OptionsDatabaseSingleton.Instance.SetValue(TetraLicenseUtil.PendingFeaturesSection, tei, string.Join(";", left));
            TetraLicenseUtil.ResetPendingFeatureStatus(tei);
        }
    }
}
