namespace Tetra.iTMInterface
{
    /// <summary>
    /// Error IDs of the iTM service set-up (installer and service configuration); the language
    /// strings hold their texts.
    /// </summary>
    public enum RPErrorCode
    {
        /// <summary>An operation on this machine or its services failed.</summary>
        MachineAndDeviceOperation_Error
    }
}
