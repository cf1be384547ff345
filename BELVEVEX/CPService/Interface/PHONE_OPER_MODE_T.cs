namespace BELVEVEX.CPService.Interface
{
    /// <summary>Values of the codeplug field /cp_all_t/cp_tune_block/tune_data/phone_oper_mode (0: normal operation).</summary>
    public enum PHONE_OPER_MODE_T
    {
        /// <summary>The radio starts in DMR mode and switches to its home site.</summary>
        FDL_CP_DMR_SWITCH_TO_SITE_HOME = 1
    }
}
