/*
 * Declares the radio utility contract: reading identity, model, version and pack data from a
 * radio; checking, building, validating and writing language and font packs; erasing, flashing and
 * updating software, keys and flash straps; flash address queries and reports; and opening UART or
 * dummy radio connections. Most members take the IRadio to work on as their first argument.
 * Long-running members report progress through a ProgressChangedEventHandler. Read results for
 * packs come back through out parameters as PackHeader lists or single PackHeader values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.RadioOperation;
using BELVEVEX.Tetra.PackManager;

namespace BELVEVEX.Base
{
    public interface IRadioUtil
    {
        string ReadRadioTEI(IRadio radio);
        /// <summary>
        /// The two overloads answer the same question, from an already read pack list or from a
        /// software path plus byte order, model type, hardware ID and hardware config string.
        /// </summary>
        bool HasEnglishPack(List<PackHeader> lanPackList);
        bool HasEnglishPack(string swPath, ByteOrder byteOrder, uint modelType, uint hwID, string hwConfigStr);
        bool TurnOffRadio(IRadio radio);
        /// <summary>
        /// The three EraseRadio overloads select the area to erase by section names, by a start and
        /// end address given as strings with a force flag, or by section names together with a CP
        /// version and common model number.
        /// </summary>
        void EraseRadio(IRadio radio, List<string> sections, ProgressChangedEventHandler handler);
        void CleanCorruptedFlag(IRadio radio);
        void EraseRadio(IRadio radio, string startaddress, string endaddress, ProgressChangedEventHandler handler, bool bForceErase);
        void EraseRadio(IRadio radio, string cpVersion, string commonModelNum, List<string> sections, ProgressChangedEventHandler handler);
        IModel ReadModelInfo(IRadio radio);
        bool IsRadioSupportFP(IRadio radio);
        bool IsRadioSupportFP(string modelNumber, string cpVersion);
        void ReadFontPacksInfo(IRadio radio, out List<PackHeader> packs);
        /// <summary>
        /// Besides the language pack list, a separate LLP header is returned through its own out
        /// parameter.
        /// </summary>
        void ReadLanPacksInfo(IRadio radio, out List<PackHeader> packs, out PackHeader llpPack);
        /// <summary>
        /// Splits the radio's flash packs into language, font and other lists, with the LLP header
        /// returned on its own.
        /// </summary>
        void ReadFlashPacksInfo(IRadio radio, out List<PackHeader> lanPacks, out List<PackHeader> fontPacks, out List<PackHeader> otherPacks, out PackHeader llpPack);
        void ReadRadioLPInfo(IRadio radio, out List<PackHeader> packs);
        void ReadOnlyRadioLPInfo(IRadio radio, out List<PackHeader> packs);
        void ReadOnlyRadioLLPInfo(IRadio radio, out PackHeader llpPackInfo);
        List<PackHeader> GetLPInfoFromName(ByteOrder byteOrder, string fwName, List<string> languages, string radioVersion, uint radioModelType, uint hwID, string hwConfigStr);
        void WriteRadioLP(IRadio radio, List<PackHeader> packs, string toFwFilePathName, ProgressChangedEventHandler handler);
        /// <summary>
        /// Same operation as the overload above, but progress goes to a ProgressProcessor instead
        /// of an event handler.
        /// </summary>
        void WriteRadioLP(IRadio radio, List<PackHeader> packs, string toFwFilePathName, ProgressProcessor processor);

        void ReadRadioFPVerInfo(IRadio radio, out PackHeader[] fpVerInfoList);

        void ValidateLP(IRadio radio, List<PackHeader> packs, PackHeader pLLP);
        /// <summary>
        /// The overload with the radio also receives the LLP header to validate against; this one
        /// works from a RadioInfoBase with no LLP argument.
        /// </summary>
        void ValidateLP(RadioInfoBase radioBase, List<PackHeader> packs);
        string ReadRadioSWVersionFromCP(IRadio radio);
        List<string> GetRadioSWInfoSet(IRadio radio, string swPath);
        void WriteSoftware(IRadio radio, string swFilePath, ProgressChangedEventHandler handler);
        void WriteFlashImage(IRadio radio, string swFilePath, ProgressChangedEventHandler handler);
        string ReadRadioCPVersion(IRadio radio);
        /// <summary>
        /// The MemoryImage returned here is the same type WriteKeys accepts, so a key image read
        /// from one radio can be passed straight to a write.
        /// </summary>
        MemoryImage ReadKeys(IRadio radio, ProgressChangedEventHandler handler);
        void WriteKeys(IRadio radio, MemoryImage keyImage, ProgressChangedEventHandler handler);
        void EraseKeys(IRadio radio, ProgressChangedEventHandler handler);
        void UpdateFlashstrap(IRadio radio, ushort modelType, string cpVersion, ProgressChangedEventHandler handler);
        void MigrateFDT(IRadio radio, ushort srcModelType, ushort dstModelType, string srcCPVer, string dstCPVer);
        string ReadRadioSN(IRadio radio);
        string ReadRadioISSI(IRadio radio);
        void GetFlashAddress(IRadio radio, string selZone, out List<MemMapUnit> memMapSet);

        /// <summary>
        /// Works from a MemMapRecord, flash size and hardware ID instead of a live radio, filling
        /// the same MemMapUnit list as the overload above.
        /// </summary>
        void GetFlashAddress(MemMapRecord memMap, uint flashSize, uint hwID, string selZone, out List<MemMapUnit> memMapSet);
        void GetEntireFlashInfo(IRadio radio, out uint startAddr, out uint size);
        void FlashReport(IRadio radio, string selZone, string fileToExport, uint startAddr, uint endAddr, ProgressChangedEventHandler handler);
        /// <summary>
        /// Differs from the overload above only by the extra srecordDataBytes argument.
        /// </summary>
        void FlashReport(IRadio radio, string selZone, string fileToExport, uint startAddr, uint endAddr, uint srecordDataBytes, ProgressChangedEventHandler handler);

        void TestFdtCmd(IRadio radio, TestFDTCmdInfo fdtInfo, ProgressChangedEventHandler handler, out string strResult);
        bool CreateUartRadio(string portName);
        bool CreateUartRadio(string portName, string timeTicksStr);
        bool CreateDummyRPRadio(string location);
        /// <summary>
        /// toFwFilePathName is passed by ref, so an implementation may replace the caller's path;
        /// the full and constructed pack lists come back separately.
        /// </summary>
        void ConstructRadioPacks(IRadio radio, List<PackHeader> packs, ref string toFwFilePathName, out List<PackHeader> allPacks, out List<PackHeader> constructPacks);
        string GetFlashStrapFileName(string cpVersion, string modelNumber, IList<HwConfigSection> hwConfigSectionList);
        void CollectPicture(IRadio radio, string folderPath, string destFile, bool bDelete, out int fileCount, ProgressChangedEventHandler handler);
        void PushPictureToRadio(IRadio radio, string destFolder, string sourceFile, bool bReplace, ProgressChangedEventHandler handler);
        void CollectRunTimeLog(IRadio radio, string logFilePath);
    }
}
