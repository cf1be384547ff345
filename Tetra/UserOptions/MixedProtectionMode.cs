namespace Tetra.UserOptions
{
    /// <summary>
    /// The level used in the mixed protection mode.
    /// </summary>
    public enum MixedProtectionMode
    {
        /// <summary>Basic password protection (level 1).</summary>
        Basic = 0,
        Level1 = Basic,

        /// <summary>Enhanced password, entered by the user.</summary>
        Enhanced_Manual = 1,

        /// <summary>Only the codeplug is protected, not the radio.</summary>
        CodeplugOnly = 2,
    }
}
