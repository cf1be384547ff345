namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Product line of a radio.
    /// </summary>
    public enum ProductName
    {
        TETRA = 0,
        Banff,
        Freon,
        Frodo,
        BFON,
        RFON,
        MILAN2,
        Other,
    }
}
