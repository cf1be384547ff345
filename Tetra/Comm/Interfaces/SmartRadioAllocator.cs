using System;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Connects a radio for the length of a using block and disconnects it on Dispose. Radio is
    /// null when the radio is absent or stayed busy past the time-out.
    /// </summary>
    public sealed class SmartRadioAllocator : IDisposable
    {
        /// <param name="cpuId">CPU ID of the radio.</param>
        /// <param name="millisecondsTimeout">How long to wait for a busy radio; -1 waits until it is free.</param>
        public SmartRadioAllocator(string cpuId, int millisecondsTimeout = -1)
        {
            Radio = DeviceManagerSingleton.Instance.ConnectRadio(cpuId, millisecondsTimeout);
        }

        public IRadio Radio { get; private set; }

        public void Dispose()
        {
            if (Radio != null)
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(Radio);
                Radio = null;
            }
        }
    }
}
