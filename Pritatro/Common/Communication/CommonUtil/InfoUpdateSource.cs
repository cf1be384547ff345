namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// What caused a device-info update event.
    /// </summary>
    public enum InfoUpdateSource
    {
        CCC = 0,
        KERNEL_PROCESS,
        Authentication,
        User,
        Manual,
    }
}
