// Stand-in for the device service (see SimulatedDeviceService.cs).
using System;

namespace Stubs.DeviceService
{
    /// <summary>
    /// A failed call to the simulated radio. ErrorId is the radio's error name (CPS's CommRC /
    /// RCErrorCode names), which CPS's adapter puts into the CCustomException it reports.
    /// </summary>
    [Serializable]
    public class SimulatedRadioException : Exception
    {
        public SimulatedRadioException(string errorId, string message)
            : base(message)
        {
            ErrorId = errorId;
        }

        public string ErrorId { get; private set; }
    }
}
