/*
 * Answers model-conversion questions from the model metadata of ModelHandlerFactorySingleton,
 * looking models up by their model type as decimal text. A radio may convert to its own model type
 * or to any supported model of its model's product line. Both carrier checks compare model groups
 * the same way, whatever the direction. Codeplug migration is handed to CodeplugMigrator, with a
 * null model type for the same-model overload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// Migration rules from the model metadata: a radio may be converted to any other model of
    /// its product line; the model group is the carrier, which a conversion keeps.
    /// </summary>
    public class ModelMigrationHandler : IMigrationHandler
    {
        private static IModel GetModel(string modelType)
        {
            int type;
            // Invariant-culture parsing, so null, empty or non-numeric text such as "12a" gives no
            // model rather than an exception.
            if (!int.TryParse(modelType, NumberStyles.Integer, CultureInfo.InvariantCulture, out type))
            {
                return null;
            }
            return ModelHandlerFactorySingleton.GetInstance().GetModel(type);
        }

        public string[] GetMigrationModels(string modelType)
        {
            IModel model = GetModel(modelType);
            // An unknown model or one without a product line has no targets, which leaves
            // IsAllowMigrationCvtModel allowing only the same type.
            if (model == null || string.IsNullOrEmpty(model.ProductLine))
            {
                return new string[0];
            }
            List<string> result = new List<string>(ModelHandlerFactorySingleton.GetInstance().GetSupportedModels(model.ProductLine));
            return result.ToArray();
        }

        public bool IsAllowMigrationCvtModel(string fromModelType, string toModelType, bool isUpgrade)
        {
            // The same type text is allowed without any lookup, even for an unknown model;
            // otherwise the match is an exact string comparison, so "0120" does not match "120".
            return fromModelType == toModelType || Array.IndexOf(GetMigrationModels(fromModelType), toModelType) >= 0;
        }

        public bool IsUpForbidCarrier(string fromModelType, string toModelType)
        {
            return CarrierChanges(fromModelType, toModelType);
        }

        public bool IsDownForbidCarrier(string fromModelType, string toModelType)
        {
            return CarrierChanges(fromModelType, toModelType);
        }

        /// <summary>The firmware's platform must be one of the model's platforms.</summary>
        public bool IsSwSupported(IRadio radio, int modelType, string firmware)
        {
            SoftWareName sw = SoftWareName.ValidateSoftWareName(firmware);
            IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(modelType);
            // An unparsable firmware name, an unknown model or an empty platform list all mean not
            // supported.
            if (sw == null || model == null || string.IsNullOrEmpty(model.PlatformIDList))
            {
                return false;
            }
            // Platform ids are comma separated and compared trimmed and case-insensitively: a list
            // "A1, B2" accepts a firmware platform "b2".
            return Array.Exists(model.PlatformIDList.Split(','), id => string.Equals(id.Trim(), sw.PlatformID, StringComparison.OrdinalIgnoreCase));
        }

        public IDLDocument MigrationCodeplug(IDLDocument doc, string toCpVersion)
        {
            // Null as the target model type is what the same-model overload passes on.
            return CodeplugMigrator.MigrateCodeplug(doc, toCpVersion, null);
        }

        public IDLDocument MigrationCodeplug(IDLDocument doc, string toCpVersion, string toModelType)
        {
            return CodeplugMigrator.MigrateCodeplug(doc, toCpVersion, toModelType);
        }

        private static bool CarrierChanges(string fromModelType, string toModelType)
        {
            IModel from = GetModel(fromModelType);
            IModel to = GetModel(toModelType);
            // If either model is unknown, the carrier counts as unchanged, so nothing is
            // forbidden; group names compare case-insensitively.
            return from != null && to != null && !string.Equals(from.GroupName, to.GroupName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
