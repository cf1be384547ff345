namespace Tetra.Packet.Extension
{
    /// <summary>
    /// Where the content of an accessory device descriptor came from.
    /// </summary>
    public enum ADDTypeEnum
    {
        /// <summary>Read from an imported descriptor (.add) file.</summary>
        FROM_FILE,
        /// <summary>Read from an ADD_table row of the codeplug.</summary>
        FROM_CODEPLUG,
    }
}
