namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Kind of radio unit behind a device interface.
    /// </summary>
    public enum TetraRadioType
    {
        Radio = 0,
        Composite,
        TR,
        Ch,
        Otap,
        Mobile,
        Legacy,
        MRC,
        DV,
        LTM,
        Uai2,
        CTRH,
    }
}
