namespace Tetra.ProfileHandler
{
    /// <summary>
    /// Error IDs of the profile features, used by name (ToString()) as the ErrorID of a
    /// CCustomException; the number is the one in the name.
    /// </summary>
    public enum ProfileFeatureErrorCode
    {
        /// <summary>A profile radio task was started with wrong parameters.</summary>
        TF0550_PF_ProfileTaskParam = 550,
        /// <summary>The copy wizard failed.</summary>
        TF0551_PF_CopyCpWizardCmd = 551,
        /// <summary>The upgrade profile command failed.</summary>
        TF0553_PF_UpgradeProfileCmd = 553,
        /// <summary>Loading or upgrading the profile failed.</summary>
        TF0554_PF_UpgradeProfile = 554,
        /// <summary>Opening a profile file failed.</summary>
        TF0555_PF_Cmd_Open = 555
    }
}
