namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Whether a device change is an attach or a detach (Attach/DEVICE_ATTACHED and Detach are
    /// the older names).
    /// </summary>
    public enum DeviceEventType
    {
        Attached = 0,
        Attach = Attached,
        DEVICE_ATTACHED = Attached,
        Detached = 1,
        Detach = Detached,
    }
}
