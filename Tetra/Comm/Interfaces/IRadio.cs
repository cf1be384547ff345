namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A connected radio, as handed out by DeviceManagerSingleton.Instance.ConnectRadio.
    /// </summary>
    public interface IRadio : IProgrammRadio, IRPRadio, IATCommandRadio, IMassStorageRadio, IRadioWithRole, IOtapGwRadio
    {
    }
}
