/*
 * Declares what a programming tool can ask of a connected radio beyond the session basics of
 * IBaseRadio; IRadio joins it with the RP, AT, mass-storage, role and gateway interfaces. Memory
 * calls exchange MemoryImage lists of address-tagged blocks. Pack calls exchange PackHeader lists.
 * Codeplug calls exchange FDI blocks as pairs of a ushort key and its bytes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Tetra.PackManager;
using Tetra.Comm.Interfaces.AudioFileHandler;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A radio that can be programmed: identity, codeplug, memory, firmware, packs, FDT, mode,
    /// power and password.
    /// </summary>
    public interface IProgrammRadio : IBaseRadio
    {
        #region Identity
        /// <summary>
        /// Same ushort type as the modelType of the FDT methods.
        /// </summary>
        ushort ModelType { get; }
        IModel ModelInfo { get; }
        string CommonModelNumber { get; }
        string TEI { get; }
        uint Issi { get; }
        string SerialNumber { get; }
        string CPVersion { get; }
        string RadioVersion { get; }
        uint HwID { get; }
        ByteOrder ByteOrder { get; }
        uint HomeMCC { get; }
        uint HomeMNC { get; }
        IList<HwConfigSection> HwConfigSections { get; }
        string HwConfigString { get; }
        MemMapRecord MemoryMap { get; }
        int PartionHealthState { get; }
        void GetFlashType(out uint vendorID, out uint flashID);
        IDictionary<string, string> GetGemstonePlatformInfo();
        #endregion

        #region Password
        RadioPwdAuthState PwdAuthState { get; }
        byte[] ARP { get; }
        byte[] DUP { get; set; }
        /// <summary>Authenticates with the password hash; bNotify announces the refreshed info.</summary>
        void Ar(byte[] upMixed, bool bNotify = true);
        /// <summary>Drops the authentication.</summary>
        void Dr();
        /// <summary>Changes the password; a wrong old one fails with ErrorID CommRC.PWD_VERIFY_FAIL.</summary>
        void SetRadioPasswd(byte[] passwd, byte[] oldPasswd);
        byte GetSBEPStatus();
        #endregion

        #region Codeplug
        /// <summary>
        /// The out operationId is what CancelReadingOperation takes. The blocks, llpData and
        /// audioFilesHolder come back in the shapes that WriteData and FlashDevice accept.
        /// </summary>
        void ReadData(out List<KeyValuePair<ushort, byte[]>> fdiblockList, out byte[] llpData, out AudioFilesHolder audioFilesHolder, out string operationId);
        void WriteData(List<KeyValuePair<ushort, byte[]>> fdiblockList, byte[] llpData, AudioFilesHolder audioFilesHolder, string serialNum, string toCPVer, string toModelNum, string toUniqueModelNum, bool forceWrite);
        /// <summary>
        /// size is a ushort, so one call reads at most 65535 bytes; larger regions need several
        /// calls with rising offsets.
        /// </summary>
        byte[] ReadCPData(string blockID, uint offset, ushort size);
        void CancelReadingOperation(string operationID);
        bool IsLLPAvailable();
        /// <summary>
        /// Its parameters span those of WriteData, WriteSoftware, WriteLanguagePacks and
        /// UpdateFlashstrap together.
        /// </summary>
        void FlashDevice(List<KeyValuePair<ushort, byte[]>> fdiBlockList, byte[] llpData, AudioFilesHolder audioFilesHolder, string swFilePath, List<PackHeader> packs, string fsFilePath, string toModelNum, string toCPVer, string serialNum, bool forceWrite);
        #endregion

        #region Memory
        /// <summary>Reads size bytes at the decimal address.</summary>
        MemoryImage ReadImage(string address, uint size);
        /// <summary>
        /// Each IMemoryUnit carries its own start address, so the image may hold gaps, as
        /// SRecord.Image can.
        /// </summary>
        void WriteImage(MemoryImage image);
        /// <summary>Erases [from, to) (decimal addresses).</summary>
        void EraseFromTo(string from, string to, bool bForceErase = false);
        void EraseRadio(List<string> sections);
        MemoryImage ReadKeys();
        void WriteKeys(MemoryImage image);
        void EraseKeys();
        /// <summary>
        /// Reads into a file rather than into a MemoryImage.
        /// </summary>
        void ReadNandData(string address, uint size, string toFile);
        void WriteNandData(string fromFile);
        #endregion

        #region Firmware and packs
        void WriteSoftware(string swFilePath);
        void UpdateFlashstrap(string fsFilePath);
        /// <summary>
        /// The headers' IsConflict and IsGemstoneBMPFPConflict compare packs by type and by
        /// language or font id.
        /// </summary>
        void ReadRadioPackHeader(out List<PackHeader> packs);
        void ReadRadioFWDefinedPackheader(out List<PackHeader> packs);
        void ReadRadioInfo(out Dictionary<uint, PackHeader> packHeaders, out List<uint> emptySlots);
        void WriteLanguagePacks(List<PackHeader> packs, string swUrl);
        void BackupFlashRegion(GemstoneFlashType regionType, out string backupFilePath);
        void RestoreFlashRegion(string filePath);
        #endregion

        #region FDT
        /// <summary>
        /// This overload reports the version, model type and info; the other overload reports a
        /// numeric start address and size.
        /// </summary>
        void GetFdtInfo(FDTType fdtType, out bool healthState, out string version, out ushort modelType, out string info);
        void GetFdtInfo(FDTType fdtType, out bool healthState, out uint startAddress, out uint size);
        /// <summary>
        /// Takes the same fdtType, version, modelType and info as EndUpdateFDT; only this call
        /// carries fixFDTError.
        /// </summary>
        void BeginUpdateFDT(FDTType fdtType, string version, ushort modelType, string info, bool fixFDTError);
        void EndUpdateFDT(FDTType fdtType, string version, ushort modelType, string info);
        void MigrateFDT(ushort srcModelType, ushort dstModelType, string srcCPVer, string dstCPVer);
        void TestFdtCmd(TestFDTCmdInfo fdtInfo, ProgressChangedEventHandler handler, out string strResult);
        void CleanCorruptedFlag();
        #endregion

        #region Mode and power
        /// <summary>Switches the mode and waits (up to 30 s) for the radio to come back in it.</summary>
        void SwitchMode(DeviceMode mode, bool screenAttachEvent, bool screenDetachEvent);
        /// <summary>
        /// Unlike SwitchMode, it takes no screening flags.
        /// </summary>
        void SwitchModeNoWait(DeviceMode mode);
        bool TurnOffRadio();
        /// <summary>
        /// Pairs by name with IBaseRadio.CreateNonPnPRadioResult, which reports whether a UART or
        /// dummy radio was created.
        /// </summary>
        void RemoveNonPnPRadio();
        #endregion
    }
}
