namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Direction of a flash-region operation.
    /// </summary>
    public enum FlashOperationType
    {
        Backup = 0,
        Restore,
    }
}
