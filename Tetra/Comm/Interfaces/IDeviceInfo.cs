namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Information about an attached device, as the device manager lists it.
    /// </summary>
    public interface IDeviceInfo
    {
    }
}
