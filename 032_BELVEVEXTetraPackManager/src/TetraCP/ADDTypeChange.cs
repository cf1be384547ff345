namespace BELVEVEX.Tetra.CP
{
    /// <summary>How an imported accessory device descriptor changes the one it replaces with respect to MBC (multi-band compressor) data.</summary>
    public enum ADDTypeChange
    {
        /// <summary>No change of kind.</summary>
        NONE,
        /// <summary>A plain ADD is replaced by one with MBC data.</summary>
        FROM_ADD_TO_ADD_WITH_MBC,
        /// <summary>An ADD with MBC data is replaced by a plain one.</summary>
        FROM_ADD_WITH_MBC_TO_ADD
    }
}
