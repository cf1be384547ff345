namespace Tetra.ProfileHandler
{
    /// <summary>What is being written to radios by the running apply/clone: set by the commands, read by the radio tasks.</summary>
    public static class ProfileRadioInfo
    {
        /// <summary>True when groups of an open codeplug are cloned (copy wizard), false when a profile is applied.</summary>
        public static bool isCopyWizard;
        /// <summary>True when the profile applied is a custom profile.</summary>
        public static bool IsCustomProfile;
        /// <summary>Model type of the profile applied.</summary>
        public static string ProfileModelType;
        /// <summary>Codeplug version of the profile applied.</summary>
        public static string ProfileVersion;
    }
}
