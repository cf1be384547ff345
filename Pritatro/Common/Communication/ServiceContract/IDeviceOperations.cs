using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Tetra.Comm;
using Tetra.Comm.Interfaces;

namespace Pritatro.Common.Communication.ServiceContract
{
    /// <summary>
    /// Operation contract of the device service. Every call names its device with a DeviceInfo
    /// whose session was opened by OpenSession. Failures come back as CommonException wrapping a
    /// CCustomException with the radio's error id.
    /// </summary>
    public interface IDeviceOperations
    {
        #region Session
        /// <summary>Opens a session on the device and returns its id (0 for a created non-PnP radio).</summary>
        ushort OpenSession(DeviceInfo devInfo, RadioOperation op, string clientName);
        void CloseSession(DeviceInfo devInfo, bool force);
        void CancelOperation(string operationId);
        void RemoveRadio(DeviceInfo devInfo);
        ExtendedDeviceInfo ReadExtendedDeviceInfo(DeviceInfo devInfo);
        #endregion

        #region Codeplug and memory
        PbaObject ReadDevice(DeviceInfo devInfo);
        void WriteDevice(DeviceInfo devInfo, PbaObject pbaObject);
        void UpdateDevice(DeviceInfo devInfo, PbaObject pbaObject);
        byte[] ReadCPData(DeviceInfo devInfo, string blockID, uint offset, uint size);
        bool LLPIsAvailable(DeviceInfo devInfo);
        MemoryImage ReadImageByAddress(DeviceInfo devInfo, uint startAddress, uint size);
        void WriteImage(DeviceInfo devInfo, MemoryImage image);
        void EraseRadio(DeviceInfo devInfo, List<string> sections);
        void EraseRadioFromTo(DeviceInfo devInfo, uint startAddress, uint size);
        FDTInfo GetFdtInfo(DeviceInfo devInfo, FDTType fdtType);
        #endregion

        #region Firmware and packs
        void WriteSoftware(DeviceInfo devInfo, PbaObject pbaObject);
        void UpgradeFlashStrap(DeviceInfo devInfo, PbaObject pbaObject);
        LanguagePackData ReadLanguagePacksInfo(DeviceInfo devInfo);
        void WriteLanguagePacks(DeviceInfo devInfo, LanguagePackData langPackData);
        LanguagePackData ReadRadioFirmwareDefinedFlashPacks(DeviceInfo devInfo);
        #endregion

        #region Mode and power
        void SwitchRadioMode(DeviceInfo devInfo, DeviceMode mode);
        bool TurnOffRadio(DeviceInfo devInfo);
        #endregion

        /// <summary>
        /// Runs a TetraGeneralCommandCode command; input and output are binary-serialized objects.
        /// </summary>
        byte[] GeneralOperation(DeviceInfo devInfo, PbaObject pbaObject);

        #region SDS OTAP gateway
        void OtapListen(DeviceInfo devInfo);
        void OtapStopListen(DeviceInfo devInfo);
        string OtapSend(DeviceInfo devInfo, string addrType, string address, string payload);
        void OtapChangePort(DeviceInfo devInfo, string newPortName);
        bool OtapAuthenticate(DeviceInfo devInfo);
        int IsUserPassphraseRecordCreated(DeviceInfo devInfo);
        int OtapLogin(DeviceInfo devInfo, string passphrase, bool createPassword);
        #endregion
    }
}
