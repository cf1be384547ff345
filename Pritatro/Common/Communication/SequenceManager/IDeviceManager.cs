using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm;
using Tetra.Comm.Interfaces;

namespace Pritatro.Common.Communication.SequenceManager
{
    /// <summary>
    /// The device manager handed out by DeviceManagerSingleton: the list of attached devices, their
    /// events, and the radios connected for operations.
    /// </summary>
    public interface IDeviceManager
    {
        #region Events
        /// <summary>A device was attached or detached (one event per radio, all its interfaces).</summary>
        event EventHandler<DeviceChangedEventArgs> DeviceChangedEvent;

        /// <summary>The information of a device changed.</summary>
        event EventHandler<DeviceInfoUpdateEventArgs> DeviceInfoUpdateEvent;

        /// <summary>Raw plug-and-play changes of the operating system.</summary>
        event EventHandler<DeviceChangedEventArgs> OriginalDevChanged;
        #endregion

        #region Device list
        CpsDeviceInfoEventArgs GetDeviceInfo(string cpuID);
        List<CpsDeviceInfoEventArgs> GetDeviceInfoList();
        List<CpsDeviceInfoEventArgs> GetAllDeviceInfoList();
        CpsDeviceInfoEventArgs GetPairDevice(string cpuID);
        #endregion

        #region Connect and release
        /// <summary>The radio with its session open, or null when absent, busy past the time-out or changing mode.</summary>
        IRadio ConnectRadio(string cpuID, int millisecondsTimeout);
        void DisconnectRadio(IRadio radio);
        void MarkRadioToIdleStatus(string cpuID);
        void RemoveRadioFromSystem(IRadio radio);
        /// <summary>Reads the radio's information again and updates the list; bNotifyAll announces the change.</summary>
        void ResetDeviceInfo(IRadio radio, bool bNotifyAll = true);
        void ResetDeviceInfo(IRadio radio, bool bNotifyDevChange, bool bNotifyInfoChange, InfoUpdateSource updateSource);
        bool CreateUARTRadio(string portName, string timeTicksStr);
        bool CreateDummyRPRadio(string location);
        #endregion

        #region Turn-off and programming-mode bookkeeping
        void AddRadioToTurnoffList(string cpuId);
        bool IsRadioInTurnoffList(string cpuId);
        bool IsRadioDisallowToProgMode(string cpuId);
        #endregion

        #region Device service
        /// <summary>Starts discovery and waits for it; false when the device service is unavailable.</summary>
        bool SynStartCCC();
        #endregion
    }
}
