namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Role of a transceiver within a mobile.
    /// </summary>
    public enum TetraTransSubType
    {
        None = 0,
        PrimeTransceiver,
        SecondaryTransceiver,
    }
}
