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
    }
}
