namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>The kinds of data a pack (release packet) holds; the Metadata entries of a pack name them.</summary>
    public enum MetadataType
    {
        /// <summary>Every file of every pack (a query only).</summary>
        AllFiles,
        First,
        /// <summary>A codeplug definition of one codeplug version.</summary>
        Codeplug,
        /// <summary>The model database (Models.xml).</summary>
        Models,
        Common,
        ConfigInfo,
        Other,
        Product,
        GUIIntegration,
        SensitiveFields,
        UserProfile,
        Unordered,
        Z19,
        TPM_SOFT_FIRMWARE,
        TPM_FEATURE_INFO_FLEXERA,
        AndroidPackage,
        FLASHSTRAP,
        Flashstrap,
        SUKPackageSrec,
        RPK,
        EngineeringRpk,
        EngineeringRpk2
    }
}
