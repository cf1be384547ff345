using System.ComponentModel;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A radio connected through the device manager: its identity and its session.
    /// </summary>
    public interface IBaseRadio
    {
        string CpuID { get; set; }

        /// <summary>Name shown to the user, e.g. "USB3" or the COM port.</summary>
        string DisplayName { get; }

        /// <summary>USB profile of the interface (location, PID, mode, radio type...).</summary>
        IHwProfile Profile { get; }

        /// <summary>Progress (0..100) of the running operation.</summary>
        event ProgressChangedEventHandler ProgressChanged;

        void OpenSession(RadioOperation op);

        void CloseSession();

        /// <summary>Releases the radio (closes its session).</summary>
        void ReleaseRadio();

        /// <summary>True when a UART/dummy radio was created (session id 0).</summary>
        bool CreateNonPnPRadioResult();

        /// <summary>Reads the radio's information again; the result also becomes DevInfo.</summary>
        CpsDeviceInfoEventArgs ReadExtendedDeviceInfo();
    }
}
