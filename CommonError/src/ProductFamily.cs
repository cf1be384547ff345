namespace Pritatro.Common.CustomException
{
    /// <summary>
    /// Product family of a device, as passed to and reported by the device service. 017 tests the
    /// reported family against 0x400.
    /// </summary>
    public enum ProductFamily
    {
        /// <summary>Filter for discovering TETRA radios.</summary>
        TetraRadio = 0x1,

        /// <summary>Family of a TETRA radio device (0x400).</summary>
        Tetra = 0x400,
    }
}
