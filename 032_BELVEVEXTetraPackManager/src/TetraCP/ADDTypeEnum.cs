namespace BELVEVEX.Tetra.CP
{
    /// <summary>Where an accessory device descriptor (ADD) came from.</summary>
    public enum ADDTypeEnum
    {
        /// <summary>Read from an .add file being imported.</summary>
        FROM_FILE,
        /// <summary>Read from the codeplug's ADD table.</summary>
        FROM_CODEPLUG
    }
}
