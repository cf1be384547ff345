namespace Tetra.UserOptions
{
    /// <summary>
    /// The password protection mode chosen in the security options. Callers of different versions
    /// name the same mode differently, so the synonyms share one value.
    /// </summary>
    public enum ProtectionMode
    {
        /// <summary>No password protection.</summary>
        NonProtection = 0,

        /// <summary>The codeplug (file) is protected by its password.</summary>
        CodeplugProtection = 1,
        Codeplug = CodeplugProtection,

        /// <summary>Codeplug and radio are protected; the mixed mode chooses the level.</summary>
        MixedMode = 2,
        Mix = MixedMode,
        MixedProtection = MixedMode,
        Mode2 = MixedMode,

        /// <summary>The enhanced password is set automatically.</summary>
        ProtectionModeAutomatic = 3,
        Automatic = ProtectionModeAutomatic,

        /// <summary>Extended (enhanced) protection.</summary>
        ExtendedProtection = 4,

        /// <summary>Vehicle radio only mode.</summary>
        VehicleMode = 5,
        VRO = VehicleMode,
    }
}
