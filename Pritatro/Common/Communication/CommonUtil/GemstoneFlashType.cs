namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Flash region of a single-image (Gemstone) radio that can be backed up.
    /// </summary>
    public enum GemstoneFlashType
    {
        DSP = 0,
    }
}
