namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Commands of the FDT (flash description table) test: their names go to the radio as
    /// TestFDTCmdInfo._fdtCmd.
    /// </summary>
    public enum FDT_CMD
    {
        FDT_READ = 0,
        FDT_WRITE_UPDATED,
        FDT_WRITE_READY,
        FDT_INITIALIZE,
        WRITE_FACTORY_FDT_READY_STATE,
        WRITE_FACTORY_FDT_UPDATED_STATE,
        WRITE_CP_UPD_PRE_FWUPDATE,
    }
}
