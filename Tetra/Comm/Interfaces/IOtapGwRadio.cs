namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// The SDS over-the-air programming gateway functions of a radio.
    /// </summary>
    public interface IOtapGwRadio
    {
        void OtapListen();
        void OtapStopListen();
        string OtapSend(string addrType, string address, string payload);
        void OtapChangePort(string newPortName);
        bool OtapAuthenticate();
    }
}
