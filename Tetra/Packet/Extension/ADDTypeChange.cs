namespace Tetra.Packet.Extension
{
    /// <summary>
    /// How an imported descriptor changes the kind of the descriptor it replaces in the codeplug.
    /// </summary>
    public enum ADDTypeChange
    {
        /// <summary>Same kind as before (or a new accessory): no migration.</summary>
        NONE = 0,
        /// <summary>A descriptor without MBC parameters is replaced by one with them.</summary>
        FROM_ADD_TO_ADD_WITH_MBC,
        /// <summary>A descriptor with MBC parameters is replaced by one without them.</summary>
        FROM_ADD_WITH_MBC_TO_ADD,
    }
}
