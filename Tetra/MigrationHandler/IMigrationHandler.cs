using BELVEVEX.DL.Interface;
using Tetra.Comm.Interfaces;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// Rules for moving a radio to another model (model conversion during migration).
    /// </summary>
    public interface IMigrationHandler
    {
        /// <summary>The model types a radio of this model type may be converted to.</summary>
        string[] GetMigrationModels(string modelType);

        /// <summary>Whether a radio may be converted from one model type to the other.</summary>
        bool IsAllowMigrationCvtModel(string fromModelType, string toModelType, bool isUpgrade);

        /// <summary>Whether an upgrade may not change the carrier (model group) from one model type to the other.</summary>
        bool IsUpForbidCarrier(string fromModelType, string toModelType);

        /// <summary>Whether a downgrade may not change the carrier (model group) from one model type to the other.</summary>
        bool IsDownForbidCarrier(string fromModelType, string toModelType);

        /// <summary>Whether the firmware (name or file) can run on the radio as the model type.</summary>
        bool IsSwSupported(IRadio radio, int modelType, string firmware);

        /// <summary>The codeplug migrated to the codeplug version, same model.</summary>
        IDLDocument MigrationCodeplug(IDLDocument doc, string toCpVersion);

        /// <summary>The codeplug migrated to the codeplug version and model type.</summary>
        IDLDocument MigrationCodeplug(IDLDocument doc, string toCpVersion, string toModelType);
    }
}
