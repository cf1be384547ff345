/*
 * Turns per-feature enable results into one localized message. A static table maps enable states
 * to language-resource keys, and building it also sets the fallback key for unmapped states.
 * GenerateResultMessage skips successes and, for Admin-role users, already-enabled features, looks
 * up each remaining feature's name in the sell-feature repository and appends its formatted text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tetra.FeatureRepository;
using BELVEVEX.ResourceManager;
using BELVEVEX.Base;
using CommonError;

[module: TetraErrorRepository(ErrorSource = ErrorSourceType.TF,
ServiceName = ServiceNames.TF_SERVICE_NAME_SELLING_FEATURE_PARSER,
ErrorDefinitionFiles = new string[] { "$(TETRA_DATA)/db/TF_Selling_Feature_ErrorDefinition.xml" }
)]

enum ErrorCodes
{
    TF0800_SF_Generic_Error,
    TF0801_SF_Flexera_Enable_Error
}

namespace Tetra.SellingFeature
{
    /// <summary>
    /// Contains utility functions for ShowSellFeature plugin
    /// </summary>
    public static class SellFeatureUtil
    {
        /// <summary>
        /// Only seven states are mapped; NeedToEnable, ActivationFailed and HWConfigNotMatch fall
        /// back to the default key. Add throws on a repeated key, so each state may appear only
        /// once.
        /// </summary>
        private static Dictionary<FeatureEnableState, String> InitFeatureResultMapping()
        {
            Dictionary<FeatureEnableState, String> result = new Dictionary<FeatureEnableState, string>();
            result.Add(FeatureEnableState.AlreadyEnabled, "WarnMsg_EnableSellingFeatureStateAlreadyEnabled");
            result.Add(FeatureEnableState.EnableSuccess, "WarnMsg_EnableSellingFeatureStateSuccess");
            result.Add(FeatureEnableState.ExclusiveMutual, "WarnMsg_EnableSellingFeatureStateExclusiveMutual");
            result.Add(FeatureEnableState.NoAvailableQuantity, "WarnMsg_EnableSellingFeatureStateNoAvailableQuantity");
            result.Add(FeatureEnableState.NotSupported, "WarnMsg_EnableSellingFeatureStateNotSupported");
            result.Add(FeatureEnableState.RepositoryError, "WarnMsg_EnableSellingFeatureStateRepositoryError");
            result.Add(FeatureEnableState.ActivationConnectionError, "WarnMsg_EnableSellingFeatureStateActivationConnectionError");
            _defaultFeatureResultString = "WarnMsg_EnableSellingFeatureStateDefaultError";
            return result;
        }

        static private Dictionary<FeatureEnableState, String> _featureResultMapping = InitFeatureResultMapping();
        /// <summary>
        /// Assigned inside InitFeatureResultMapping while the initializer above runs; static
        /// initializers run in declaration order, so giving this field its own initializer would
        /// overwrite the default key.
        /// </summary>
        private static String _defaultFeatureResultString;

        /// <summary>
        /// Generate result message to prompt window
        /// </summary>
        public static string GenerateResultMessage(Dictionary<string, FeatureEnableState> featureStates)
        {
            // A null dictionary yields an empty string, as does an empty one or one holding only
            // successes.
            if (featureStates == null)
            {
                return string.Empty;
            }

            ISellFeatureRepository sellFeatureRepo = SellFeatureRepositoryFactory.GetSellFeatureRepository();
            string resultMessage = string.Empty;
            string seperator = "; ";

            foreach (var state in featureStates)
            {
                if (state.Value != FeatureEnableState.EnableSuccess)
                {
                    // Admins are not told about features that were already enabled; other users
                    // are.
                    if (TetraCPSRolesManagerSingleton.IsInRole("Admin") && (state.Value == FeatureEnableState.AlreadyEnabled))
                    {
                        continue;
                    }

                    // append feature name
                    SellFeatureItem sellFeature = sellFeatureRepo.Items.First(p => p.ID == state.Key);
                    // First throws if no repository item has this ID, so every key must be a known
                    // feature ID.
                    string featureName = sellFeature.Name;

                    // append result message
                    string messageKey;
                    string resultMessage4Feature;
                    if (_featureResultMapping.ContainsKey(state.Value))
                    {
                        messageKey = _featureResultMapping[state.Value];
                    }
                    else
                    {
                        messageKey = _defaultFeatureResultString;
                    }
                    resultMessage4Feature = ResourceServiceSingleton.LanguageResource().GetString(messageKey);
                    // The feature name is the only format argument, and every entry ends with the
                    // separator, so two failures give text like "A; B; " with a trailing
                    // separator.
                    resultMessage += string.Format(resultMessage4Feature, featureName) + seperator;
                }
            }

            return resultMessage;
        }
    }
}
