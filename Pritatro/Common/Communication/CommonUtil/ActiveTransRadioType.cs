namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Pairing role of a radio interface.
    /// </summary>
    public enum ActiveTransRadioType
    {
        ActiveRadio = 0,
        IPRadioOnly,
        PairedTrans,
    }
}
