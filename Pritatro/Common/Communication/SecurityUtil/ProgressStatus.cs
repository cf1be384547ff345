namespace Pritatro.Common.Communication.SecurityUtil
{
    /// <summary>
    /// Phase of a device operation reported with its progress.
    /// </summary>
    public enum ProgressStatus
    {
        Started = 0,
        Reading,
        Writing,
        Erasing,
        Verifying,
        Rebooting,
        Succeeded,
        Failed,
    }
}
