/*
 * Decides, per feature ID, whether a codeplug's feature field may be switched on, and switches it
 * on only after the licence adapter reports that feature activated. A SellFeatureQuery built from
 * the document's version, model and hardware data rules out unsupported features first. It then
 * rules out hardware mismatches, missing fields, features already on and mutually exclusive ones.
 * Only then is the repository's matching licence ID sent for activation against the radio's TEI.
 * Refusals are logged and mapped onto connection, quantity or generic failure states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;
using Pritatro.Common.CustomException;
using Pritatro.Common.LogUtility;
using Tetra.FeatureRepository;

namespace Tetra.SellingFeature
{
    /// <summary>
    /// Enables selling features in a codeplug: a feature is switched on (its codeplug field set
    /// true) only after the licence server activated it for the radio (by the TEI in the
    /// codeplug) against the loaded entitlements.
    /// </summary>
    public class RadioSellFeatureEnabler : IRadioSellFeatureEnabler
    {
        /// <summary>The codeplug field holding the radio's TEI.</summary>
        public const string TeiFieldPath = "/cp_all_t/cp_root_block/root_data/tetra_equip_id";

        /// <summary>
        /// Supplies the CPS-to-licence feature ID mapping and the loaded entitlements that
        /// activation is checked against.
        /// </summary>
        private readonly FlexeraFeatureRepository _repository;

        public RadioSellFeatureEnabler(FlexeraFeatureRepository repository)
        {
            _repository = repository;
        }

        public Dictionary<string, FeatureEnableState> EnableFeatures(string[] featureIDs, IDLDocument document, Dictionary<int, byte[]> hwConfigRawData, bool force = false)
        {
            // Distinct keeps ToDictionary from throwing on a repeated key, so each feature is
            // tried once; {"A","A","B"} yields two entries.
            return featureIDs.Distinct().ToDictionary(id => id, id => EnableFeature(id, document, hwConfigRawData, force));
        }

        /// <summary>
        /// With <paramref name="force"/> a feature already on is licensed again; no state lets a
        /// feature on without the licence server's activation.
        /// </summary>
        public FeatureEnableState EnableFeature(string featureID, IDLDocument document, Dictionary<int, byte[]> hwConfigRawData, bool force)
        {
            // A fresh query per feature; a null hwConfigRawData leaves HWNoSupportFeatureList
            // empty, so no hardware mismatch is reported.
            SellFeatureQuery query = new SellFeatureQuery(document.RadioInfor.Version, document.RadioInfor.Model, hwConfigRawData);
            if (!query.FeatureList.Contains(featureID))
            {
                return FeatureEnableState.NotSupported;
            }
            if (query.HWNoSupportFeatureList.Contains(featureID))
            {
                return FeatureEnableState.HWConfigNotMatch;
            }
            // The path is non-null here because the feature passed the FeatureList check above.
            IField field = document.Root.GetField(query.GetCodeplugFullPath(featureID));
            IField teiField = document.Root.GetField(TeiFieldPath);
            if (field == null || teiField == null)
            {
                return FeatureEnableState.RepositoryError;
            }
            if (IsOn(field) && !force)
            {
                return FeatureEnableState.AlreadyEnabled;
            }
            // A mutex ID that does not apply gets a null path, which ?? turns into an empty path
            // so GetField never receives null; missing mutex fields are ignored.
            if (query.GetMutexFeature(featureID).Select(id => document.Root.GetField(query.GetCodeplugFullPath(id) ?? string.Empty)).Any(mutex => mutex != null && IsOn(mutex)))
            {
                return FeatureEnableState.ExclusiveMutual;
            }
            int iTMFeatureId = _repository.GetiTMFeatureIDByCPSFeatureID(featureID);
            string tei = Convert.ToString(teiField.GetFieldValue());
            // One feature per request; the TEI also names the file under the temp directory, so
            // each radio gets its own file.
            ActivationResult result = TetraLicenseAdapter.ActivateFeatures(_repository.LoadedEntitlementList, new List<int> { iTMFeatureId }, tei, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PELRAVEL_" + tei + ".bin"), true);
            bool activated;
            // A missing entry and an explicit false both fall through to the refusal handling.
            if (result.FeatureActivationTable.TryGetValue(iTMFeatureId, out activated) && activated)
            {
                field.SetFieldValue(true);
                return FeatureEnableState.EnableSuccess;
            }
            Exception refusal;
            // If the table has no entry, refusal stays null and is logged as "no answer".
            result.FeatureActivationExceptionTable.TryGetValue(iTMFeatureId, out refusal);
            LogManager.GetLogger("Feature_Logger").Error("Feature {0} was not activated: {1}", featureID, refusal == null ? "no answer" : refusal.Message);
            CommonException licensing = refusal as CommonException;
            // A missing refusal or one that is not a CommonException has no error code to map.
            if (licensing == null)
            {
                return FeatureEnableState.ActivationFailed;
            }
            switch (licensing.ErrorCode)
            {
                case CommonErrorCode.CanNotConnectToFlexeraServer:
                case CommonErrorCode.CanNotConnectToFlexeraServerAndHasNoCache:
                    return FeatureEnableState.ActivationConnectionError;
                case CommonErrorCode.EntitlementHasBeenExhausted:
                case CommonErrorCode.NoEntitlementFound:
                case CommonErrorCode.NoCachedAvailableEntitlements:
                    return FeatureEnableState.NoAvailableQuantity;
                default:
                    return FeatureEnableState.ActivationFailed;
            }
        }

        private static bool IsOn(IField field)
        {
            bool on;
            // Values that do not parse as bool count as off: "True" is on, while "1" or null is
            // off.
            return bool.TryParse(Convert.ToString(field.GetFieldValue()), out on) && on;
        }
    }
}
