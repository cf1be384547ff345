/*
 * Static helpers that move a radio to a target codeplug and firmware file. RefreshRadio picks a
 * path from the file and the radio: a split Gemstone platform file, or a normal refresh for CH,
 * legacy or Gemstone radios. Each path fetches language packs, builds the codeplug data with
 * WriteCPAtomOp.PrepareData, disposes the source document and calls FlashDevice while the radio's
 * ProgressChanged feeds the ProgressProcessor. Concurrent tasks that share a
 * Profile.UniqueLocation stay in step through TaskSyn meet points, always WAIT_UPDATE_BOOTLOADER
 * before WAIT_CH_RESET, and can flag a reboot for each other. Several methods take the radio by
 * ref because a reboot can reconnect it as a new IRadio instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.IO;
using System.Threading;
using System.ComponentModel;

using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using BELVEVEX.DL.Interface;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Interfaces.AudioFileHandler;
using Tetra.Comm.Utility;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.Functional.Util.Version;
using Tetra.UserOptions;
using Tetra.RadioOperation.AtomOperation;
using Tetra.RadioOperation.MigrationHandler;
using Tetra.SdsOtap.GatewayManager;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Constant;

using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Communication;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// update radio
    /// </summary>
    public static class MigrationHelper
    {
        /// <summary>
        /// Entry point that picks the update path. When IsGemstonePlatFileSplitted is true, the
        /// split-platform path runs; it ignores skipKeys, skipFlashStrap, eraseKeys and forceWrite
        /// and always passes true for the final FlashDevice argument. Otherwise all arguments go on
        /// to RefreshRadioNormal. The radio is passed by ref so a reconnection made along the way
        /// reaches the caller.
        /// </summary>
        public static void RefreshRadio
        (
            ref IRadio radio,
            IDLDocument toCpDoc,
            string toModelType,
            string toCpVer,
            string toFwFilePathName,
            List<string> languageNameList,
            bool skipKeys,
            bool skipFlashStrap,
            bool eraseKeys,
            ProgressProcessor progress,
            bool forceWrite)
        {
            if (!IsGemstonePlatFileSplitted(toFwFilePathName, radio))
            {
                RefreshRadioNormal(ref radio, toCpDoc, toModelType, toCpVer, toFwFilePathName, languageNameList, skipKeys, skipFlashStrap, eraseKeys, progress, forceWrite);
            }
            else
            {
                RefreshGemstoneWithSplittedPlatformFile(ref radio, toCpDoc, toModelType, toCpVer, toFwFilePathName, languageNameList, progress);
            }
        }

        public static void RefreshRadio
        (
            ref IRadio radio,
            IDLDocument toCpDoc,
            string toModelType,
            string toCpVer,
            string toFwFilePathName,
            List<string> languageNameList,
            bool skipKeys,
            bool skipFlashStrap,
            bool eraseKeys,
            ProgressProcessor progress
        )
        {
            // The shorter overload always passes forceWrite as false.
            RefreshRadio(ref radio, toCpDoc, toModelType, toCpVer, toFwFilePathName, languageNameList, skipKeys, skipFlashStrap, eraseKeys, progress, false);
        }

        /// <summary>
        /// upgrade single radio
        /// </summary>
        public static void RefreshRadioNormal
        (
            ref IRadio radio,
            IDLDocument toCpDoc,
            string toModelType,
            string toCpVer,
            string toFwFilePathName,
            List<string> languageNameList,
            bool skipKeys,
            bool skipFlashStrap,
            bool eraseKeys,
            ProgressProcessor progress,
            bool forceWrite)
        {
            // Dispatches on radio family, testing CH first, then legacy non-CH, then Gemstone. A
            // radio that matches none of the three is left untouched and nothing is flashed.
            if (CommUtil.IsCHRadio(radio))
            {
                RefreshRadioNormal_CH(ref radio, toCpDoc, toModelType, toCpVer, toFwFilePathName,
                                      languageNameList, skipKeys, skipFlashStrap, eraseKeys, progress, forceWrite);
            }
            else if (CommUtil.IsLegacyNonCHRadio(radio))
            {
                RefreshRadioNormal_Legacy(ref radio, toCpDoc, toModelType, toCpVer, toFwFilePathName,
                                          languageNameList, skipKeys, skipFlashStrap, eraseKeys, progress, forceWrite);
            }
            else if (CommUtil.IsGemstonePlatform(radio))
            {
                RefreshRadioNormal_Gemstone(ref radio, toCpDoc, toModelType, toCpVer, toFwFilePathName,
                                            languageNameList, skipKeys, skipFlashStrap, eraseKeys, progress, forceWrite);
            }
        }

        /// <summary>
        /// Split-platform Gemstone path: the platform file (bootloaders and upstart kernel) is
        /// written and the radio possibly rebooted first, then the codeplug and firmware are
        /// flashed with no flash strap file. Language packs are fetched before the platform update,
        /// using the radio as passed in.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static void RefreshGemstoneWithSplittedPlatformFile
            (
            ref IRadio radio,
            IDLDocument toCpDoc,
            string toModelType,
            string toCpVer,
            string toFwFilePathName,
            List<string> languageNameList,
            ProgressProcessor progress)
        {
            // Convert.ToInt32 throws on a non-numeric model type, before anything is written.
            IModel destModel = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(toModelType));

            List<PackHeader> LPPacks = GetLPPacks(radio, destModel, toCpVer, toFwFilePathName, languageNameList, toModelType);

            // Only a .z19 file carries platform images. For any other file (an .s19 on a radio
            // that reports platform info), the platform update is skipped.
            if (Util.IsExtMatch(toFwFilePathName, ".z19"))
            {
                // Can replace radio through ref, so every later call uses the reconnected
                // instance.
                UpdateGemstonePlatformAndReboot(ref radio, toFwFilePathName, progress);
            }
            else
            {
                // Advances the progress by six sections in place of the platform update steps that
                // did not run.
                for (int index = 0; index < 6; index++)
                {
                    progress.MoveToNextSection();
                }
            }

            string CP = string.Empty;
            AudioFilesHolder audioResult = new AudioFilesHolder();
            bool programDeviceUsingHdcContainer = false;
            bool isReadOnly = false;
            List<KeyValuePair<ushort, byte[]>> fiGemstone;
            byte[] fiDpPacked;

            // Fills the codeplug string, packed data, audio files and flags from the document.
            // Only CP, fiGemstone, fiDpPacked and audioResult are used afterwards.
            WriteCPAtomOp.PrepareData(
                radio,
                toCpDoc,
                out CP,
                false,
                true,
                out fiGemstone,
                out fiDpPacked,
                out audioResult,
                out programDeviceUsingHdcContainer,
                out isReadOnly);

            // The document is not needed once PrepareData has produced its outputs. Setting the
            // parameter to null only clears this method's copy of the reference.
            toCpDoc.Dispose();
            toCpDoc = null;

            try
            {
                // The handler is attached just for FlashDevice; the finally removes it even when
                // flashing throws, so the ProgressProcessor is not left tied to the radio.
                radio.ProgressChanged += progress.ReportSectionProgress;
                radio.FlashDevice(
                    fiGemstone,
                    fiDpPacked,
                    audioResult,
                    toFwFilePathName,
                    LPPacks,
                    null,
                    destModel.UniqueModelNumber,
                    toCpVer,
                    CP,
                    true);
            }
            finally
            {
                radio.ProgressChanged -= progress.ReportSectionProgress;
            }
        }

        /// <summary>
        /// flash flash strap if need
        /// </summary>
        public static void RebootFlashstrapIfNeed(ref IRadio radio, string toCPVer)
        {
            // Reboots a Frodo radio into flash strap mode when needed and keeps its paired
            // components in step. Any other radio returns at once. Because the helpers may
            // reconnect, radio can come back as a different instance.
            if (!CommUtil.IsFrodoRadio(radio)) { return; }

            // Three cases in order: programming over the rear USB cable, a task running alone, and
            // a task that must meet other tasks at the same location.
            if (CommUtil.FrodoRadioProgrammViaRearUSBCable(radio))
            {
                HandleCaseOfFrodoProgrammViaRearUSBCable(radio, toCPVer);
            }
            else if (!FrodoTaskNeedSynWithOtherComponents(radio))
            {
                HandleCaseOfFrodoRunTaskIndependently(ref radio, toCPVer);
            }
            else if (FrodoTaskNeedSynWithOtherComponents(radio))
            {
                HandleCaseOfFrodoTaskNeedSynWithOtherComponents(ref radio, toCPVer);
            }
            else
            {
                return;
            }

            // A reboot can leave the device pending reconnection; reconnecting here gives later
            // calls a live link. The returned instance is not assigned to radio.
            if (DeviceManagerSingleton.Instance.GetDeviceInfo(radio.CpuID).State == CpsRadioState.PendingConnection)
            {
                DeviceManagerSingleton.Instance.ConnectRadio(radio.CpuID);
            }
        }

        /// <summary>
        /// Starts two FDT updates, one for the codeplug with the serial number and one for the code
        /// with the radio version. Both receive sCpVer as the version. Convert.ToUInt16 throws on
        /// text that is not a number in 0 to 65535, before either update starts.
        /// </summary>
        public static void BeginUpdateCodeplugAndSoftwareFdt(IRadio radio, string sCpVer, string sModelType, string sSerialNumber, string sRadioVersion)
        {
            string ver = sCpVer;
            ushort modelType = System.Convert.ToUInt16(sModelType);
            radio.BeginUpdateFDT(FDTType.FDT_TYPE_CODEPLUG, ver, modelType, sSerialNumber, true);
            radio.BeginUpdateFDT(FDTType.FDT_TYPE_CODE, ver, modelType, sRadioVersion, true);
        }

        public static bool IsGemstonePlatFileSplitted(string fwPathName, IRadio radio)
        {
            // For an .s19 file the answer comes from the radio's ability to report platform info.
            // Any other extension is parsed as a Z19 file and is treated as split when it contains
            // a bootloader.
            if (Util.IsExtMatch(fwPathName, ".s19"))
            {
                return Util.IsGemstoneRadioSupportGetPlatformInfo(radio);
            }
            else
            {
                Z19File z19File = new Z19File(fwPathName);
                bool bootLoader3ContainBootloader = z19File.ContainsBootLoader;

                return bootLoader3ContainBootloader;
            }
        }

        /// <summary>
        /// Runs the SUK step when the bootloader 2 version on the radio and the one in the file
        /// differ by a major version. The progress always advances by two sections: on the SUK path
        /// the DSP backup moves one and the final call the other; without SUK both moves happen
        /// here. progress may be null.
        /// </summary>
        public static void FlashSUKIfNeed(IRadio gemstoneRadio, string toFwFilePathName, ProgressProcessor progress)
        {
            Z19File z19File = new Z19File(toFwFilePathName);
            string radioBlVer = Util.GetBootLoader2Ver(gemstoneRadio);
            // The file name without its extension is taken as the target software version;
            // IsUpgradingRadio later validates its format.
            string targetSwVer = Path.GetFileNameWithoutExtension(toFwFilePathName);

            if (NeedExecuteSuk(gemstoneRadio.HwID, radioBlVer, z19File.BootLoader2Ver))
            {
                TryExecuteSuk(gemstoneRadio, targetSwVer, radioBlVer, z19File.BootLoader2Ver, progress);
            }
            else if (progress != null)
            {
                progress.MoveToNextSection();
            }

            if (progress != null)
            {
                progress.MoveToNextSection();
            }
        }

        /// <summary>
        /// Writes each platform image only where the radio lacks it or holds a different version,
        /// then reboots if a primary upstart kernel was written. The progress advances nine times:
        /// one for bootloader 2 or 2B, four for bootloader 3 and four for the upstart kernel. Any
        /// failure is rethrown as a CCustomException that wraps the original. progress may be null.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static void UpdateGemstonePlatformFileAndReboot(ref IRadio radio, Z19File z19File, ProgressProcessor progress)
        {
            // Set only when the primary upstart kernel image is written. Writing other images
            // alone does not trigger a reboot.
            bool needReboot = false;

            // Subscribed only when a processor exists; the finally matches this condition before
            // it unsubscribes.
            if (progress != null) { radio.ProgressChanged += progress.ReportSectionProgress; }

            try
            {
                string versionBootLoader2;
                string versionBootLoader2B;
                string versionBootLoader3;
                string versionBootLoader3Ver;
                string versionUpstartKernel;
                string versionUpstartKernelVer;

                // Reads the versions currently on the radio. An empty string marks a component the
                // radio does not report, and the checks below treat it as missing.
                Util.GetPlatformVer(radio, out versionBootLoader2,
                                    out versionBootLoader2B,
                                    out versionBootLoader3,
                                    out versionBootLoader3Ver,
                                    out versionUpstartKernel,
                                    out versionUpstartKernelVer);

                // Bootloader 2 is rewritten on a version mismatch as judged by Util; a null image
                // from the file skips the write.
                if (!Util.IsBootLoader2VersionMatch(versionBootLoader2, z19File.BootLoader2Ver))
                {
                    MemoryImage bootLoader2Image = z19File.GetBootLoader2(radio.HwConfigString).Image;

                    if (bootLoader2Image != null) { radio.WriteImage(bootLoader2Image); }
                }

                if (progress != null) { progress.MoveToNextSection(); }

                // Bootloader 2B is written only on hardware that supports it, when the radio
                // reports no version or a different one.
                if (TetraUtil.HasBootloader2BSupport(radio.HwID))
                {
                    if (string.IsNullOrEmpty(versionBootLoader2B) || versionBootLoader2B != z19File.BootLoader2BVer)
                    {
                        MemoryImage bootLoader2BImage = z19File.GetBootLoader2B(radio.HwConfigString).Image;

                        if (bootLoader2BImage != null) { radio.WriteImage(bootLoader2BImage); }
                    }
                }

                // The bootloader 3 image must hold at least two items. Item 0 becomes the primary
                // image and item 1 the secondary, each written on its own.
                MemoryImage bl3 = z19File.GetBootLoader3(radio.HwConfigString).Image;
                MemoryImage bl3PrimaryImage = new MemoryImage();
                bl3PrimaryImage.AddItem(bl3[0]);
                MemoryImage bl3SecondaryImage = new MemoryImage();
                bl3SecondaryImage.AddItem(bl3[1]);

                // Missing images are written first, secondary before primary. Then any image with
                // a version other than the file's is rewritten. A copy that is both missing and
                // outdated is written only once, since the mismatch checks need a non-empty
                // version.
                if (string.IsNullOrEmpty(versionBootLoader3Ver))
                {
                    radio.WriteImage(bl3SecondaryImage);
                }
                if (progress != null) { progress.MoveToNextSection(); }

                if (string.IsNullOrEmpty(versionBootLoader3))
                {
                    radio.WriteImage(bl3PrimaryImage);
                }
                if (progress != null) { progress.MoveToNextSection(); }

                if (!string.IsNullOrEmpty(versionBootLoader3Ver) && versionBootLoader3Ver != z19File.BootLoader3Ver)
                {
                    radio.WriteImage(bl3SecondaryImage);
                }
                if (progress != null) { progress.MoveToNextSection(); }

                if (!string.IsNullOrEmpty(versionBootLoader3) && versionBootLoader3 != z19File.BootLoader3Ver)
                {
                    radio.WriteImage(bl3PrimaryImage);
                }
                if (progress != null) { progress.MoveToNextSection(); }

                // Same two-item layout and write order as bootloader 3, applied to the upstart
                // kernel.
                MemoryImage upstartKernel = z19File.GetUpstartKernel(radio.HwConfigString).Image;

                MemoryImage upskPrimaryImage = new MemoryImage();
                upskPrimaryImage.AddItem(upstartKernel[0]);

                MemoryImage upskSecondaryImage = new MemoryImage();
                upskSecondaryImage.AddItem(upstartKernel[1]);

                if (string.IsNullOrEmpty(versionUpstartKernelVer))
                {
                    radio.WriteImage(upskSecondaryImage);
                }
                if (progress != null) { progress.MoveToNextSection(); }

                // Example: if the radio reports an empty primary kernel version, the primary image
                // is written here and needReboot becomes true. The mismatch check below then skips
                // it.
                if (string.IsNullOrEmpty(versionUpstartKernel))
                {
                    needReboot = true;
                    radio.WriteImage(upskPrimaryImage);
                }
                if (progress != null) { progress.MoveToNextSection(); }

                if (!string.IsNullOrEmpty(versionUpstartKernelVer) && versionUpstartKernelVer != z19File.UpstartKernelVer)
                {
                    radio.WriteImage(upskSecondaryImage);
                }
                if (progress != null) { progress.MoveToNextSection(); }

                if (!string.IsNullOrEmpty(versionUpstartKernel) && versionUpstartKernel != z19File.UpstartKernelVer)
                {
                    needReboot = true;
                    radio.WriteImage(upskPrimaryImage);
                }
                if (progress != null) { progress.MoveToNextSection(); }

                if (needReboot)
                {
                    // Mobile and Frodo radios reboot through RebootFlashstrapIfNeed, which can
                    // reconnect and replace radio. Other radios switch to flash strap mode
                    // directly.
                    if (radio.Profile.RadioType == TetraRadioType.Mobile || CommUtil.IsFrodoRadio(radio))
                    {
                        RebootFlashstrapIfNeed(ref radio, z19File.CPVer);
                    }
                    else { radio.SwitchMode(DeviceMode.FlashStrap, true, true); }
                }
                else if (radio.Profile.RadioType == TetraRadioType.Mobile)
                {
                    TaskSynPoint point = TaskSyn.GetMeetPoint(
                        radio.Profile.UniqueLocation, NewUtil.WAIT_UPDATE_BOOTLOADER, true);

                    point.ConditionArrive(radio.CpuID);

                    point = TaskSyn.GetMeetPoint(
                        radio.Profile.UniqueLocation, NewUtil.WAIT_CH_RESET, true);

                    point.ConditionArrive(radio.CpuID);
                }
            }
            catch (Exception ex)
            {
                // The error code and message text are fixed and do not depend on which step
                // failed; the original exception travels as the inner exception.
                throw new CCustomException(ROErrorCode.PE_JSON_PRODUCTCODE.ToString(),
                    "UpdateDatalightPlatformFileAndReboot error", ex);
            }
            finally
            {
                // radio can be replaced during a reboot, so the handler is removed from the
                // current instance if one is present.
                if (progress != null && radio != null)
                {
                    radio.ProgressChanged -= progress.ReportSectionProgress;
                }
            }
        }

        /// <summary>
        /// SUK-bootloader3-Upsk
        /// </summary>
        public static void UpdateGemstonePlatformAndReboot(ref IRadio radio, string toFwFilePathName, ProgressProcessor progress)
        {
            // Two sequences. A Frodo radio that needs bootloader 2 written twice gets a forced
            // platform write, a flash strap reboot, then a second bootloader 2 write from a fresh
            // parse of the file. Any other radio runs the SUK check, then the conditional platform
            // update.
            Z19File fwFile = new Z19File(toFwFilePathName);

            if (Util.IsFrodoAndNeedToProgramBL2Twice(radio))
            {
                Util.ForceWriteGemstonePlatformFile(radio, fwFile, progress);
                RebootFlashstrapIfNeed(ref radio, fwFile.CPVer);

                Util.WriteGemstoneBl2(radio, new Z19File(toFwFilePathName), progress);
            }
            else
            {
                FlashSUKIfNeed(radio, toFwFilePathName, progress);
                UpdateGemstonePlatformFileAndReboot(ref radio, fwFile, progress);
            }
        }

        /// <summary>
        /// SUK-bootloader3-Upsk
        /// </summary>
        public static void UpdateGemstonePlatformAndReboot(ref IRadio radio, string toFwFilePathName, ProgressChangedEventHandler handler)
        {
            // Wraps a plain progress handler in a ProgressProcessor whose section weights fit the
            // chosen sequence, then runs the ProgressProcessor overload.
            ProgressProcessor dataLightUpdateBootLoaderProgress = null;

            if (Util.IsFrodoAndNeedToProgramBL2Twice(radio))
            {
                dataLightUpdateBootLoaderProgress = new ProgressProcessor(CostTime4DataLightMobileUpdateBootLoader);
                dataLightUpdateBootLoaderProgress.ProgressChanged += handler;
            }
            else
            {
                dataLightUpdateBootLoaderProgress = new ProgressProcessor(CostTime4DataLightPortableUpdateBootLoader);
                dataLightUpdateBootLoaderProgress.ProgressChanged += handler;
            }

            UpdateGemstonePlatformAndReboot(ref radio, toFwFilePathName, dataLightUpdateBootLoaderProgress);
        }

        #region private helper functions

        #region upgrade helper func

        /// <summary>
        /// Section weights for the ProgressProcessor used when bootloader 2 must be written twice;
        /// four sections.
        /// </summary>
        private static readonly double[] CostTime4DataLightMobileUpdateBootLoader = new double[] { 5, 5, 5, 5 };
        /// <summary>
        /// Eleven sections for the other path: two from FlashSUKIfNeed and nine from
        /// UpdateGemstonePlatformFileAndReboot.
        /// </summary>
        private static readonly double[] CostTime4DataLightPortableUpdateBootLoader = new double[] { 10, 10, 2, 2, 2, 2, 2, 2, 2, 2, 2 };

        /// <summary>
        /// CH refresh. A reboot flag set by another task is honoured between the two meet points.
        /// The flash strap file, if any, goes to FlashDevice together with the codeplug and
        /// firmware. progress must not be null, because it is used unconditionally.
        /// </summary>
        private static void RefreshRadioNormal_CH
            (
            ref IRadio radio,
            IDLDocument toCpDoc,
            string toModelType,
            string toCpVer,
            string toFwFilePathName,
            List<string> languageNameList,
            bool skipKeys,
            bool skipFlashStrap,
            bool eraseKeys,
            ProgressProcessor progress,
            bool forceWrite)
        {
            try
            {
                string flashStrapFile = string.Empty;
                IModel destModel = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(toModelType));

                // When skipped, flashStrapFile stays empty and that empty value reaches
                // FlashDevice.
                if (!skipFlashStrap)
                {
                    flashStrapFile = RadioUtilFactory.Instance.GetFlashStrapFileName(toCpVer, destModel.UniqueModelNumber, radio.HwConfigSections);
                }

                TaskSynPoint point = TaskSyn.GetMeetPoint(
                    radio.Profile.UniqueLocation, NewUtil.WAIT_UPDATE_BOOTLOADER, true);

                // First meet point. HandleCaseOfFrodoTaskNeedSynWithOtherComponents sets the
                // reboot flag before arriving here, so GetReboot reads it once this point is
                // passed.
                point.ConditionArrive(radio.CpuID);

                if (TaskSyn.GetReboot(radio.Profile.UniqueLocation))
                {
                    radio.SwitchMode(DeviceMode.FlashStrap, true, true);
                }

                point = TaskSyn.GetMeetPoint(
                    radio.Profile.UniqueLocation, NewUtil.WAIT_CH_RESET, true);

                // Second meet point. A paired task reconnects its radio after this point.
                point.ConditionArrive(radio.CpuID);

                // Keys are never written on this path; the trace only records that skipKeys was
                // false.
                Trace.WriteLineIf(
                    !skipKeys, "In Panda, will never update the Keys, at present.");

                if (eraseKeys)
                {
                    RadioUtilFactory.Instance.EraseKeys(
                        radio, progress.ReportSectionProgress);
                }

                string CP = string.Empty;
                List<KeyValuePair<ushort, byte[]>> fiPanda;
                byte[] fiDpPacked;
                AudioFilesHolder audioResult = new AudioFilesHolder();
                bool programDeviceUsingHdcContainer = false;
                bool isReadOnly = false;

                // Same preparation as on the split-platform path. The codeplug string and data
                // produced here are passed to FlashDevice below.
                WriteCPAtomOp.PrepareData(
                    radio,
                    toCpDoc,
                    out CP,
                    false,
                    true,
                    out fiPanda,
                    out fiDpPacked,
                    out audioResult,
                    out programDeviceUsingHdcContainer,
                    out isReadOnly);

                // Disposed before the long flash so the document is released early. The local null
                // assignment does not affect the caller.
                toCpDoc.Dispose();
                toCpDoc = null;

                List<PackHeader> LPPacks =
                    GetLPPacks(radio, destModel, toCpVer, toFwFilePathName, languageNameList, toModelType);

                // Fetches the model again through a UInt16 conversion. A model type above 65535
                // throws here even though Int32 parsing succeeded above.
                destModel = ModelHandlerFactorySingleton.GetInstance().GetModel((int)Convert.ToUInt16(toModelType));

                radio.ProgressChanged += progress.ReportSectionProgress;
                radio.FlashDevice(
                    fiPanda,
                    fiDpPacked,
                    audioResult,
                    toFwFilePathName,
                    LPPacks,
                    flashStrapFile,
                    destModel.UniqueModelNumber,
                    toCpVer,
                    CP,
                    forceWrite);
            }
            finally
            {
                radio.ProgressChanged -= progress.ReportSectionProgress;
            }
        }

        /// <summary>
        /// Legacy non-CH refresh. Same sequence as the CH path, except that the reboot flag is not
        /// checked: the radio only passes the two meet points before flashing.
        /// </summary>
        private static void RefreshRadioNormal_Legacy
        (
            ref IRadio radio,
            IDLDocument toCpDoc,
            string toModelType,
            string toCpVer,
            string toFwFilePathName,
            List<string> languageNameList,
            bool skipKeys,
            bool skipFlashStrap,
            bool eraseKeys,
            ProgressProcessor progress,
            bool forceWrite)
        {
            try
            {
                string flashStrapFile = string.Empty;
                IModel destModel = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(toModelType));

                if (!skipFlashStrap)
                {
                    flashStrapFile = RadioUtilFactory.Instance.GetFlashStrapFileName(toCpVer, destModel.UniqueModelNumber, radio.HwConfigSections);
                }

                TaskSynPoint point = TaskSyn.GetMeetPoint(
                    radio.Profile.UniqueLocation, NewUtil.WAIT_UPDATE_BOOTLOADER, true);

                point.ConditionArrive(radio.CpuID);

                point = TaskSyn.GetMeetPoint(
                    radio.Profile.UniqueLocation, NewUtil.WAIT_CH_RESET, true);

                point.ConditionArrive(radio.CpuID);

                Trace.WriteLineIf(
                    !skipKeys, "In Panda, will never update the Keys, at present.");

                if (eraseKeys)
                {
                    RadioUtilFactory.Instance.EraseKeys(
                        radio, progress.ReportSectionProgress);
                }

                string CP = string.Empty;
                List<KeyValuePair<ushort, byte[]>> fiPanda;
                byte[] fiDpPacked;
                AudioFilesHolder audioResult = new AudioFilesHolder();
                bool programDeviceUsingHdcContainer = false;
                bool isReadOnly = false;

                WriteCPAtomOp.PrepareData(
                    radio,
                    toCpDoc,
                    out CP,
                    false,
                    true,
                    out fiPanda,
                    out fiDpPacked,
                    out audioResult,
                    out programDeviceUsingHdcContainer,
                    out isReadOnly);

                toCpDoc.Dispose();
                toCpDoc = null;

                List<PackHeader> LPPacks =
                    GetLPPacks(radio, destModel, toCpVer, toFwFilePathName, languageNameList, toModelType);

                destModel = ModelHandlerFactorySingleton.GetInstance().GetModel((int)Convert.ToUInt16(toModelType));

                radio.ProgressChanged += progress.ReportSectionProgress;
                radio.FlashDevice(
                    fiPanda,
                    fiDpPacked,
                    audioResult,
                    toFwFilePathName,
                    LPPacks,
                    flashStrapFile,
                    destModel.UniqueModelNumber,
                    toCpVer,
                    CP,
                    forceWrite);
            }
            finally
            {
                radio.ProgressChanged -= progress.ReportSectionProgress;
            }
        }

        /// <summary>
        /// Gemstone refresh. When a flash strap file exists it is applied and the radio rebooted
        /// before FlashDevice, so FlashDevice receives null for the strap. Without one, only the
        /// first meet point is passed here.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static void RefreshRadioNormal_Gemstone
            (
            ref IRadio radio,
            IDLDocument toCpDoc,
            string toModelType,
            string toCpVer,
            string toFwFilePathName,
            List<string> languageNameList,
            bool skipKeys,
            bool skipFlashStrap,
            bool eraseKeys,
            ProgressProcessor progress,
            bool forceWrite)
        {
            try
            {
                string flashStrapFile = string.Empty;
                IModel destModel = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(toModelType));

                if (!skipFlashStrap)
                {
                    flashStrapFile = RadioUtilFactory.Instance.GetFlashStrapFileName(toCpVer, destModel.UniqueModelNumber, radio.HwConfigSections);
                }

                // With a strap file, the meet point is reached instead inside
                // RebootFlashstrapIfNeed, whose Frodo helpers arrive at WAIT_UPDATE_BOOTLOADER.
                if (string.IsNullOrEmpty(flashStrapFile))
                {
                    TaskSynPoint point = TaskSyn.GetMeetPoint(
                    radio.Profile.UniqueLocation, NewUtil.WAIT_UPDATE_BOOTLOADER, true);

                    point.ConditionArrive(radio.CpuID);
                }

                Trace.WriteLineIf(
                    !skipKeys, "In Panda, will never update the Keys, at present.");

                if (eraseKeys)
                {
                    RadioUtilFactory.Instance.EraseKeys(
                        radio, progress.ReportSectionProgress);
                }

                string CP = string.Empty;
                List<KeyValuePair<ushort, byte[]>> fiGemstone;
                byte[] fiDpPacked;
                AudioFilesHolder audioResult = new AudioFilesHolder();
                bool programDeviceUsingHdcContainer = false;
                bool isReadOnly = false;

                WriteCPAtomOp.PrepareData(
                    radio,
                    toCpDoc,
                    out CP,
                    false,
                    true,
                    out fiGemstone,
                    out fiDpPacked,
                    out audioResult,
                    out programDeviceUsingHdcContainer,
                    out isReadOnly);

                toCpDoc.Dispose();
                toCpDoc = null;

                List<PackHeader> LPPacks =
                    GetLPPacks(radio, destModel, toCpVer, toFwFilePathName, languageNameList, toModelType);

                destModel = ModelHandlerFactorySingleton.GetInstance().GetModel((int)Convert.ToUInt16(toModelType));

                // The handler is removed before the reboot and added again after it, because
                // RebootFlashstrapIfNeed can replace radio and the later flash reports through the
                // new instance. The finally then removes it from that same instance.
                if (!string.IsNullOrEmpty(flashStrapFile))
                {
                    radio.ProgressChanged += progress.ReportSectionProgress;
                    radio.UpdateFlashstrap(flashStrapFile);
                    radio.ProgressChanged -= progress.ReportSectionProgress;

                    RebootFlashstrapIfNeed(ref radio, toCpVer);

                    radio.ProgressChanged += progress.ReportSectionProgress;
                }

                // Counts the strap step as one section, whether or not a strap was written.
                progress.MoveToNextSection();

                radio.FlashDevice(
                    fiGemstone,
                    fiDpPacked,
                    audioResult,
                    toFwFilePathName,
                    LPPacks,
                    null,
                    destModel.UniqueModelNumber,
                    toCpVer,
                    CP,
                    forceWrite);
            }
            finally
            {
                radio.ProgressChanged -= progress.ReportSectionProgress;
            }
        }

        /// <summary>
        /// Returns an empty list unless the target model and codeplug version support FP and the
        /// firmware file is .z19. A radio with VC byte order then throws instead of getting packs.
        /// </summary>
        private static List<PackHeader> GetLPPacks(IRadio radio, IModel destModel,
            string toCpVer, string toFwFilePathName, List<string> languageNameList, string toModelType)
        {
            List<PackHeader> LPPacks = new List<PackHeader>();

            if (RadioUtilFactory.Instance.IsRadioSupportFP(destModel.UniqueModelNumber, toCpVer)
                && Util.IsExtMatch(toFwFilePathName, ".z19"))
            {
                if (radio.ByteOrder == ByteOrder.VC)
                {
                    throw new CCustomException(CommRC.V_VC_NOT_SUPPORT_AUDIO_FILE.ToString());
                }

                // The software version comes from parsing the firmware file name.
                string swVer = (new SoftWareName(toFwFilePathName)).SWVersion;
                LPPacks = RadioUtilFactory.Instance.GetLPInfoFromName(radio.ByteOrder,
                    toFwFilePathName, languageNameList, swVer, Convert.ToUInt32(toModelType),
                    radio.HwID, radio.HwConfigString);
            }

            return LPPacks;
        }

        /// <summary>
        /// Finds the SUK entry for this radio and the source/target bootloader pair through the
        /// pack manager's configuration, then loads its file. A missing entry throws
        /// InvalidOperationException; TryGetSukImage wraps it.
        /// </summary>
        private static MemoryImage GetSukImage(IRadio radio, string sourceBootLoaderVersion, string targetBootLoaderVersion)
        {
            RpkSukConfigurationParser parser = new RpkSukConfigurationParser(PackManagerSingleton.Instance);
            SukConfiguration configuration = new SukConfiguration(parser);
            SukConfigurationItem item = configuration.GetConfigurationItem(
                radio, new BootLoaderVersion(sourceBootLoaderVersion), new BootLoaderVersion(targetBootLoaderVersion));

            if (item == null)
            {
                throw new InvalidOperationException("SUK is missed for bootloader version major upgrade");
            }

            return ConstructSukImage(item.SukFilename);
        }

        /// <summary>
        /// Looks up a file in the unordered pack metadata whose file name matches, ignoring case.
        /// First throws when nothing matches. If the S-record fails to load, the result is null.
        /// </summary>
        private static MemoryImage ConstructSukImage(string filename)
        {
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            var allFiles = PackManagerSingleton.Instance.GetMetadata(MetadataType.Unordered, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            string sukFilePath
                    = allFiles.Where(p => comparer.Equals(Path.GetFileName(p), filename))
                              .First();

            SRecord sRecord = new SRecord();

            if (sRecord.LoadFromFile(sukFilePath))
            {
                return sRecord.Image;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// True when the target version is equal to or newer than the current one, so reinstalling
        /// the same version counts as upgrading. Either string in an invalid format throws
        /// ArgumentException.
        /// </summary>
        private static bool IsUpgradingRadio(string currentSwVer, string targetSwVer)
        {
            SoftWareName currentSwName = SoftWareName.ValidateSoftWareName(currentSwVer);
            if (currentSwName == null)
            {
                throw new ArgumentException("currentSwVer is invalid format");
            }

            SoftWareName targetSwName = SoftWareName.ValidateSoftWareName(targetSwVer);
            if (targetSwName == null)
            {
                throw new ArgumentException("targetSwVer is invalid format");
            }

            string currentVerStr = currentSwName.PureVersionStr;
            return (CPVersion.Compare(targetSwName.PureVersionStr, currentVerStr) >= 0);
        }

        /// <summary>
        /// Turns every failure, including a null image, into one CCustomException whose message
        /// carries both bootloader versions and the inner error.
        /// </summary>
        private static MemoryImage TryGetSukImage(IRadio radio, string sourceSukVer, string targetSukVer)
        {
            MemoryImage sukImage = null;

            try
            {
                sukImage = GetSukImage(radio, sourceSukVer, targetSukVer);

                if (sukImage == null)
                {
                    throw new CCustomException("Suk image is null!");
                }
            }
            catch (Exception ex)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("Met error when try to get SUK image, exception message is:");
                builder.AppendLine(ex.Message);
                builder.AppendLine("source bootloader version is: " + sourceSukVer);
                builder.AppendLine("target bootloader version is " + targetSukVer);

                throw new CCustomException(builder.ToString(), ex);
            }

            return sukImage;
        }

        /// <summary>
        /// Saves the DSP flash region and returns its path through dspBackupPath, which
        /// TryRestoreRadioDSPRegion needs after a failed SUK. Counts as one progress section on
        /// success.
        /// </summary>
        private static void BackupRadioDSPRegion(IRadio radio, out string dspBackupPath, ProgressProcessor progress)
        {
            try
            {
                if (progress != null) { radio.ProgressChanged += progress.ReportSectionProgress; }
                radio.BackupFlashRegion(GemstoneFlashType.DSP, out dspBackupPath);

                if (progress != null) { progress.MoveToNextSection(); }
            }
            catch (Exception ex)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("Failed to backup radio DSP region");
                builder.AppendLine("Radio software version is: " + radio.RadioVersion);
                builder.AppendLine("Radio codeplug version is: " + radio.CPVersion);

                throw new CCustomException(builder.ToString(), ex);
            }
            finally
            {
                if (progress != null) { radio.ProgressChanged -= progress.ReportSectionProgress; }
            }
        }

        /// <summary>
        /// Writes the SUK image with progress reporting and does not advance the section. A failure
        /// is wrapped with the radio's software and codeplug versions.
        /// </summary>
        private static void WriteSukImage(IRadio radio, MemoryImage sukImage, ProgressProcessor progress)
        {
            try
            {
                if (progress != null) { radio.ProgressChanged += progress.ReportSectionProgress; }
                radio.WriteImage(sukImage);
            }
            catch (Exception ex)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("Failed to write Suk image into radio");
                builder.AppendLine("Radio software version is: " + radio.RadioVersion);
                builder.AppendLine("Radio codeplug version is: " + radio.CPVersion);

                throw new CCustomException(builder.ToString(), ex);
            }
            finally
            {
                if (progress != null) { radio.ProgressChanged -= progress.ReportSectionProgress; }
            }
        }

        /// <summary>
        /// A failed restore throws a CCustomException. Called from a catch block in TryExecuteSuk,
        /// it then replaces the SUK failure that led to it.
        /// </summary>
        private static void TryRestoreRadioDSPRegion(IRadio radio, string dspBackupPath)
        {
            try
            {
                radio.RestoreFlashRegion(dspBackupPath);
            }
            catch (Exception ex)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("Failed to restore radio DSP region");
                builder.AppendLine("Radio software version is: " + radio.RadioVersion);
                builder.AppendLine("Radio codeplug version is: " + radio.CPVersion);

                throw new CCustomException(builder.ToString(), ex);
            }
        }

        /// <summary>
        /// SUK is needed only when the radio type is not Whitetip, the radio reports a bootloader 2
        /// version, and Util sees a major change toward the target version.
        /// </summary>
        private static bool NeedExecuteSuk(uint radioHwID, string radioBlVer, string targetBlVer)
        {
            return
                 TetraUtil.GetGemstoneRadioType(radioHwID) != GemstoneRadioType.Whitetip
                 && !string.IsNullOrEmpty(radioBlVer)
                 && (Util.IsBootLoader2HaveMajorChange(radioBlVer, targetBlVer));
        }

        /// <summary>
        /// Compares only the number before the first dot. Example: "3.1" against "3.0" gives 3 == 3
        /// and true; "2.9" against "3.0" is false. An empty radio version counts as success;
        /// non-numeric parts throw FormatException.
        /// </summary>
        private static bool SukExecuteSuccessfully(string radioBlVer, string targetBlVer)
        {
            if (string.IsNullOrEmpty(radioBlVer))
            {
                return true;
            }

            string[] arrRadioBlVer = radioBlVer.Split('.');
            string[] arrTargetBlVer = targetBlVer.Split('.');

            return int.Parse(arrRadioBlVer[0].Trim()) == int.Parse(arrTargetBlVer[0].Trim());
        }

        /// <summary>
        /// Chooses the SUK failure code from the direction of the migration.
        /// </summary>
        private static void ThrowSukExecuteException(bool isUpgrading)
        {
            if (isUpgrading)
            {
                throw new CCustomException(ROErrorCode.DWL_X_SampleExecuted.ToString());
            }
            else
            {
                throw new CCustomException(ROErrorCode.DWL_Y_SampleExecuted.ToString());
            }
        }

        /// <summary>
        /// Same choice for a general migration failure.
        /// </summary>
        private static void ThrowMigrationFailedException(bool isUpgrading)
        {
            if (isUpgrading)
            {
                throw new CCustomException(ROErrorCode.DWL_X_Error.ToString());
            }
            else
            {
                throw new CCustomException(ROErrorCode.DWL_Y_Error.ToString());
            }
        }

        /// <summary>
        /// Runs the SUK sequence: get the image, back up DSP, write SUK, restart in operation mode,
        /// then read bootloader 2 again and check its major version. A major mismatch restores DSP
        /// and throws the SUK failure code. Any other error is logged and becomes the migration
        /// failure code.
        /// </summary>
        private static void TryExecuteSuk(IRadio radio, string targetSwVer,
            string radioBlVer, string targetBlVer, ProgressProcessor progress)
        {
            string dspBackupPath = string.Empty;
            bool isExecuteSukSuccessful = true;

            // Computed outside the try, so an ArgumentException from a malformed version reaches
            // the caller unchanged.
            bool isUpgrading = IsUpgradingRadio(radio.RadioVersion, targetSwVer);

            try
            {
                MemoryImage sukImage = TryGetSukImage(radio, radioBlVer, targetBlVer);

                BackupRadioDSPRegion(radio, out dspBackupPath, progress);

                WriteSukImage(radio, sukImage, progress);

                // The radio restarts in operation mode, where SUK is expected to change the
                // bootloader, before the version is read again.
                radio.SwitchMode(DeviceMode.Operation, true, true);

                radioBlVer = Util.GetBootLoader2Ver(radio);

                if (!SukExecuteSuccessfully(radioBlVer, targetBlVer))
                {
                    // Thrown inside the try only to reach the restore branch below. It is not
                    // passed on to the caller.
                    throw new ExecuteSUKFailedException();
                }
            }
            catch (ExecuteSUKFailedException)
            {
                // dspBackupPath is set at this point because this exception is raised only after a
                // successful backup.
                TryRestoreRadioDSPRegion(radio, dspBackupPath);

                isExecuteSukSuccessful = false;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("TaskManager_Logger").
                    Error(ex, "Execute SUK met error");

                ThrowMigrationFailedException(isUpgrading);
            }

            if (!isExecuteSukSuccessful)
            {
                // Raised outside the try so that the general catch does not turn it into a
                // migration failure.
                ThrowSukExecuteException(isUpgrading);
            }
        }

        /// <summary>
        /// Synchronisation is needed only when the Frodo radio works through a CH and more than one
        /// task shares its location.
        /// </summary>
        private static bool FrodoTaskNeedSynWithOtherComponents(IRadio radio)
        {
            if (!CommUtil.FrodoWorkViaCH(radio)) { return false; }

            if (TaskSyn.GetSynNumber(radio.Profile.UniqueLocation) <= 1) { return false; }

            return true;
        }

        private static bool FrodoNeedToRebootAfterUpgradeBootLoader(IRadio radio, string targetCPVersion)
        {
            // Frodo radios reboot after a bootloader upgrade only when the target codeplug version
            // is at or above "300" by CPVersion ordering.
            return CommUtil.IsFrodoRadio(radio) && CPVersion.Compare(targetCPVersion, "300") >= 0;
        }

        /// <summary>
        /// Rear USB programming needs no meet points and no reconnection; the radio only switches
        /// to flash strap mode when a reboot is required.
        /// </summary>
        private static void HandleCaseOfFrodoProgrammViaRearUSBCable(IRadio radio, string targetCPVer)
        {
            if (FrodoNeedToRebootAfterUpgradeBootLoader(radio, targetCPVer))
            {
                radio.SwitchMode(DeviceMode.FlashStrap, true, true);
            }
        }

        /// <summary>
        /// Lone task: passes the first meet point, then, if a reboot is needed, switches the paired
        /// device to flash strap mode and reconnects the original radio. With no paired device
        /// nothing further happens.
        /// </summary>
        private static void HandleCaseOfFrodoRunTaskIndependently(ref IRadio radio, string targetCPVer)
        {
            TaskSynPoint point = TaskSyn.GetMeetPoint(radio.Profile.UniqueLocation, NewUtil.WAIT_UPDATE_BOOTLOADER, true);
            point.ConditionArrive(radio.CpuID);

            if (!FrodoNeedToRebootAfterUpgradeBootLoader(radio, targetCPVer)) { return; }

            // Read before the paired device resets, so the value can be applied to the reconnected
            // radio.
            byte[] radioSecret = GetDupFromRadio(radio);
            CpsDeviceInfoEventArgs TrDeviceInfo = CommUtil.GetPairedDeviceInfo(radio.CpuID);
            string CHCpuId = radio.CpuID;

            if (TrDeviceInfo != null)
            {
                IRadio trRadio = DeviceManagerSingleton.Instance.ConnectRadio(TrDeviceInfo.CpuID);
                // The paired connection is closed even when the mode switch throws.
                try
                {
                    trRadio.SwitchMode(DeviceMode.FlashStrap, true, true);
                }
                finally
                {
                    DeviceManagerSingleton.Instance.DisconnectRadio(trRadio);
                }

                if (DeviceManagerSingleton.Instance.GetDeviceInfo(CHCpuId) == null)
                {
                    throw new CCustomException("TR radio could not be get");
                }
                else
                {
                    // Replaces the caller's radio through ref; later calls must use the new
                    // instance.
                    radio = TryToReconnectRadio(CHCpuId);

                    if (radio == null)
                    {
                        throw new CCustomException("TR radio could not be get");
                    }

                    if (radioSecret != null)
                    {
                        radio.Ar(radioSecret, true);
                    }
                }
            }
        }

        /// <summary>
        /// Shared task: the reboot flag is set before the first meet point so that the CH task sees
        /// it there and switches to flash strap. The value is read between the two points, and the
        /// radio is reconnected after the second one.
        /// </summary>
        private static void HandleCaseOfFrodoTaskNeedSynWithOtherComponents(ref IRadio radio, string targetCPVer)
        {
            bool needToReboot = FrodoNeedToRebootAfterUpgradeBootLoader(radio, targetCPVer);

            if (needToReboot) { TaskSyn.SetReboot(radio.Profile.UniqueLocation, radio.CpuID); }

            TaskSynPoint point_1 = TaskSyn.GetMeetPoint(radio.Profile.UniqueLocation, NewUtil.WAIT_UPDATE_BOOTLOADER, true);
            point_1.ConditionArrive(radio.CpuID);

            byte[] radioSecretBeforeReset = GetDupFromRadio(radio);

            TaskSynPoint point_2 = TaskSyn.GetMeetPoint(radio.Profile.UniqueLocation, NewUtil.WAIT_CH_RESET, true);
            point_2.ConditionArrive(radio.CpuID);

            // Both meet points are passed even when no reboot is needed, so the other tasks are
            // not left waiting.
            if (!needToReboot) { return; }

            string CHCpuId = radio.CpuID;

            if (DeviceManagerSingleton.Instance.GetDeviceInfo(CHCpuId) == null)
            {
                throw new CCustomException("TR radio could not be get");
            }
            else
            {
                radio = TryToReconnectRadio(CHCpuId);

                if (radio == null)
                {
                    throw new CCustomException("TR radio could not be get");
                }

                if (radioSecretBeforeReset != null)
                {
                    radio.Ar(radioSecretBeforeReset, true);
                }
            }
        }

        /// <summary>
        /// Tries up to 500 times with a 10 ms pause, about five seconds of sleep plus the connect
        /// attempts. Returns null if every attempt fails; callers throw on null.
        /// </summary>
        private static IRadio TryToReconnectRadio(string cpuId)
        {
            IRadio radio = null;

            for (int retryCount = 0; retryCount < 500; retryCount++)
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(cpuId, 0);
                if (radio != null) { break; }

                System.Threading.Thread.Sleep(10);
            }

            return radio;
        }

        /// <summary>
        /// Returns null when the value is absent or an empty password by CPAUtil; callers then skip
        /// reapplying it.
        /// </summary>
        private static byte[] GetDupFromRadio(IRadio radio)
        {
            if (radio.DUP == null || CPAUtil.IsEmptyPassword(radio.DUP)) { return null; }

            return radio.DUP;
        }
        #endregion
        #endregion
    }
}
