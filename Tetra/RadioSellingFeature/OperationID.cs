namespace Tetra.RadioSellingFeature
{
    /// <summary>
    /// Phase of a running radio operation, sent as the user state of progress reports; the radio
    /// panel draws a phase mark from it.
    /// </summary>
    public enum OperationID
    {
        Idle = 0,
        DevConMgr,
        DevConMgr_Read,
        DevConMgr_Write,
        DevConMgr_Erase,
    }
}
