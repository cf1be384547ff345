/*
 * Writes a codeplug document to a radio as one atomic operation. Init takes the radio, the
 * document and up to four bool options by position. PrepareData checks the document against the
 * radio, edits it (hardware ID, programming source, protection passwords), packs it, fixes its
 * byte order and splits it into FDI blocks or one Gemstone block. The blocks, serial number, LLP
 * bytes and audio holder are kept in fields that WriteData passes to IRadio.WriteData, so
 * preparation has to run before WriteData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Interfaces.AudioFileHandler;
using Tetra.Comm.Utility;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.SellingFeature;
using Tetra.UserOptions;
using BELVEVEX.Base;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.RadioOperation.AtomOperation
{
    public class WriteCPAtomOp : IAtomOp
    {
        #region private member
        /// <summary>
        /// LLP bytes built from the document; WriteData sets this to null when no LLP update is
        /// needed, so the radio receives no LLP.
        /// </summary>
        private byte[] _llpData;
        private IRadio _radio;
        private IDLDocument _cpDoc;
        private List<object> _outputParams = new List<object>();
        private bool _needToUpdateLLP;
        private bool _needWriteAudioFile;
        /// <summary>
        /// Set from the sixth Init argument; when true, WriteData also sends the document's CP
        /// version and model numbers and passes true to the radio.
        /// </summary>
        private bool _foceWrite;
        private bool _safetyCheck = true;             //default : safety check is on
        private bool _needUpdateProSource = true;   //default : update pro source value
        /// <summary>
        /// Block ID and byte payload pairs produced by PrepareData, in the order handed to the
        /// radio.
        /// </summary>
        private List<KeyValuePair<ushort, byte[]>> _fdiBlockList;
        private AudioFilesHolder _audioFilesHolder = new AudioFilesHolder();
        private String _serial = string.Empty;
        /// <summary>
        /// Defaults to true, so Run(handler) writes the LLP whenever LLP bytes exist unless Init's
        /// fifth argument turns this off.
        /// </summary>
        private bool _forceWriteLlp = true;
        #endregion

        #region constructor
        /// <summary>
        /// All set-up goes through Init, so the version check there can throw from the constructor.
        /// </summary>
        public WriteCPAtomOp(params object[] args)
        {
            Init(args);
        }
        #endregion

        #region IAtomOp Members
        public IRadio Radio
        {
            get
            {
                return _radio;
            }
            set
            {
                _radio = value;
            }
        }

        /// <summary>
        /// Static so it can prepare data without an instance; the instance methods call it and
        /// store every out value in fields. It edits cpDoc in place, and in VRO mode it can also
        /// change the radio's password, before any codeplug data is written.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static void PrepareData(
            IRadio radio,
            IDLDocument cpDoc,
            out string serialNum,
            bool safetyCheck,
            bool updateProSource,
            out List<KeyValuePair<UInt16, byte[]>> fdiBlockList,
            out byte[] llpData,
            out AudioFilesHolder audioFilesHolder,
            out bool needToUpdateLLP,
            out bool needToWriteAudioFile)
        {
            // A new holder is filled here and handed back through audioFilesHolder at the end.
            AudioFilesHolder tempAudioFilesHolder = new AudioFilesHolder();
            needToWriteAudioFile = false;
            if (cpDoc == null)
            {
                throw new CCustomException(ROErrorCode.RO_CP_NULL_DOCUMENT.ToString(), "codeplug document is null");
            }

            byte[] packData = null;

            // The pack services are chosen by the document's own version and model, not by the
            // radio's.
            ICPServices cpServices = CPServiceFactory.CreateCPServices(cpDoc.RadioInfor.Version, cpDoc.RadioInfor.Model);
            // With safetyCheck off, the document is written even if its CPU ID, CP version, model,
            // serial number or TEI differ from the radio.
            if (safetyCheck && !CheckSensitiveData(radio, cpDoc))
            {
                throw new CCustomException(ROErrorCode.RO_CP_SAFETY_CHECK_CONFLICT.ToString());
            }

            //In order to keep Resource Manager User consitence with current features of the Codeplug, so it will be needed enable the pending features when Admin writes the Codeplug.
            if (TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                // Enables pending features only for a user in the Admin role, passing the radio's
                // raw hardware config data.
                FlexeraRadioSellingFeatureUtil.EnablePendingFeatures(cpDoc, ExtensionHwConfigSection.GetRawDataDictionary(radio.HwConfigSections), true);
            }

            // The document's hardware ID is overwritten with the radio's, keeping the field's
            // existing byte length.
            IField field = cpDoc.Root.GetField("/cp_all_t/cp_root_block/root_data/hardware_id");

            if (field != null)
            {
                int hardwareIDLength = ((byte[])field.CPValue).Length;
                if (hardwareIDLength > 0)
                {
                    byte[] hardwareID = new byte[hardwareIDLength];
                    uint temp = radio.HwID;
                    // Bytes are stored least significant first; for example HwID 0x00012345 with a
                    // 4-byte field gives 45 23 01 00.
                    for (int i = 0; i < hardwareID.Length; i++)
                    {
                        hardwareID[i] = Convert.ToByte((temp >> (i * 8)) & 0xFF);
                    }
                    field.CPValue = hardwareID;
                }
            }
            #region always update pro source
            {
                // When updateProSource is false, neither the programming source field nor the last
                // installed job UUID is touched.
                if (updateProSource)
                {
                    IListField programingSource = cpDoc.Root.GetField("/cp_all_t/cp_root_block/root_data/programing_source") as IListField;
                    if (programingSource != null)
                    {
                        programingSource.Value = 2;
                    }
                    JobIndicatorUtil.UpdateLastInstalledCpJobUuidIfExistsWithGeneratedUuidValue(cpDoc);
                }
            }
            #endregion

            #region initial radio protection status and set protections for the codeplug.
            // Protection is set before PackData so the password fields are part of the packed
            // bytes.
            handleRadioProtection(radio, cpDoc);
            #endregion initial radio protection status and set protections for the codeplug.

            #region write data one by one...
            // Everything edited in the document above is serialized here; later document edits do
            // not change packData.
            cpServices.PackData(ref packData, cpDoc);

            var isGemstone = CommUtil.IsGemstonePlatform(radio);
            // Little-endian radios get the packed image byte-reversed first, with the Gemstone
            // flag passed to the reverse routine.
            if (radio.ByteOrder == ByteOrder.LittleEndian)
            {
                ReverseCpByteOrderUtil.ReverseCpByteOrder(packData, isGemstone, false);
            }
            if (!isGemstone)
            {
                FDIAdapter adaptor = new FDIAdapter();
                // An Invalid byte order is rejected only on this path; Gemstone radios never reach
                // this check.
                if (radio.ByteOrder == ByteOrder.Invalid)
                {
                    throw new CCustomException(CommRC.INVALID_INPUT.ToString());
                }
                // The bool tells the splitter whether the radio is MSBFirst.
                fdiBlockList = adaptor.SplitBlock(packData, radio.ByteOrder == ByteOrder.MSBFirst);
            }
            else
            {
                // Gemstone radios take the whole packed image as one block under
                // GEMSTONE_BLOCK_ID.
                fdiBlockList = new List<KeyValuePair<ushort, byte[]>>();
                KeyValuePair<ushort, byte[]> kvp = new KeyValuePair<ushort, byte[]>(CommConstants.GEMSTONE_BLOCK_ID, packData);
                fdiBlockList.Add(kvp);
            }

            serialNum = GetSeralNum(cpDoc);
            // A null result means the document has no LLP data, which forces needToUpdateLLP to
            // false below.
            byte[] tmpLLPData = LLPHandler.BuildLLPBinFromVirtualField(cpDoc);

            foreach (AudioFile audioFile in tempAudioFilesHolder.AudioFiles())
            {
                AudioFile af = audioFile as AudioFile;
                IField tarballField = cpDoc.Root.GetField(af.AudioTarballPath);
                // The write flag is set from the data the file held before it is replaced on the
                // next line.
                if (af.AudioFileData != null)
                {
                    needToWriteAudioFile = true;
                }
                // If the tarball field is missing or its value is not a byte array, the audio data
                // becomes null.
                af.AudioFileData = AssignTarBallAudioFieldValuesToByteTables(tarballField);
            }

            // LLP is updated only when LLP bytes exist and NeedToUpdateLLP agrees.
            if (tmpLLPData == null)
            {
                needToUpdateLLP = false;
            }
            else
            {
                if (NeedToUpdateLLP(cpDoc, radio))
                {
                    needToUpdateLLP = true;
                }
                else
                {
                    needToUpdateLLP = false;
                }
            }

            llpData = tmpLLPData;
            audioFilesHolder = tempAudioFilesHolder;
            cpDoc = null;

            #endregion write data one by one...
        }
        /// <summary>
        /// Returns null for a missing field or a non-byte-array value.
        /// </summary>
        private static byte[] AssignTarBallAudioFieldValuesToByteTables(IField audioFileTarBallField)
        {
            if (audioFileTarBallField != null)
            {
                return audioFileTarBallField.CPValue as byte[];
            }
            return null;
        }

        /// <summary>
        /// Order matters: the checks for the auth state and ISEP, then AUTH_OK, then VRO mode each
        /// call Srp in turn, and in VRO mode an unauthenticated radio returns right after its Srp
        /// call.
        /// </summary>
        private static void handleRadioProtection(IRadio radio, IDLDocument cpDoc)
        {
            // Applies to every state except NOT_AUTH; bit 0 of GFG decides between SFG with 1 and
            // Srp with an empty value and 0.
            if ((radio.PwdAuthState != RadioPwdAuthState.NOT_AUTH) && CpaClass.ISEP(cpDoc))
            {
                if ((CpaClass.GFG(cpDoc) & 0x01) != 0)
                {
                    CpaClass.SFG(cpDoc, 1);
                }
                else
                {
                    CpaClass.Srp(cpDoc, "", 0);
                }
            }
            // After a successful login, a legacy password entry is cleared first, then ISEP
            // documents get the session password for this CPU ID with mode 1.
            if (radio.PwdAuthState == RadioPwdAuthState.AUTH_OK) // auth succeed
            {
                if (CpaClass.IsHaveLegacyPassword(cpDoc))
                {
                    CpaClass.Srp(cpDoc, "", 0);
                }
                if (CpaClass.ISEP(cpDoc))
                {
                    CpaClass.Srp(cpDoc, Rpm.Instance.GetSessionPassword(radio.CpuID), 1);
                }
            }

            // The rest runs only when the protection mode is VRO.
            if (SecurityOptions.RetrieveProtectionMode() == ProtectionMode.VRO)
            {
                // PartionHealthState 0 switches the document to VRO read-only access mode before
                // any password handling.
                if (radio.PartionHealthState == 0)//Active Software Partition is Bad. if this case, it will switch VRO to read-only access mode directly.
                {
                    CpaClass.VroAuMod(cpDoc);
                }

                // Nothing below happens when dfRp is null.
                if (Rpm.Instance.dfRp != null)
                {
                    // A protected radio that was not logged into gets dfRp in the document with
                    // mode 3, and the method stops here without touching the radio.
                    if (radio.PwdAuthState == RadioPwdAuthState.NOT_AUTH)// radio is protected
                    {
                        CpaClass.Srp(cpDoc, Rpm.Instance.dfRp, 3);
                        return;
                    }
                    else if (radio.PwdAuthState == RadioPwdAuthState.NOT_PROTECTED)
                    {
                        // An unprotected radio is given dfRp as its password, with null as the old
                        // password.
                        radio.SetRadioPasswd(Rpm.Instance.dfRp, null);
                    }
                    else if (radio.PwdAuthState == RadioPwdAuthState.AUTH_OK)
                    {
                        byte[] sp = Rpm.Instance.GetSessionPassword(radio.CpuID);
                        // The password is changed only when a session password exists and differs
                        // from dfRp, using the session password as the old one.
                        if (sp != null && !sp.SequenceEqual(Rpm.Instance.dfRp))
                        {
                            radio.SetRadioPasswd(Rpm.Instance.dfRp, sp);
                        }
                    }
                    // Reached for NOT_PROTECTED, AUTH_OK and any other state except NOT_AUTH.
                    CpaClass.Srp(cpDoc, Rpm.Instance.dfRp, 1);
                }
            }
        }
        /// <summary>
        /// Sends the fields filled by PrepareData to the radio; it does no preparation itself.
        /// </summary>
        public void WriteData(ProgressChangedEventHandler progHandler)
        {
            try
            {
                // The handler is attached only for this write; the finally block detaches it even
                // when the write throws.
                _radio.ProgressChanged += progHandler;

                // Makes the radio receive null instead of LLP bytes when no LLP update is wanted.
                if (_needToUpdateLLP == false)
                {
                    _llpData = null;
                }

                // A forced write also sends the document's CP version, model number and unique
                // model number; if the model lookup fails these go as empty strings.
                if (_foceWrite)
                {
                    string modelNum = String.Empty;
                    uint homeMcc;
                    uint homeMnc;
                    string uniqueModelNum = String.Empty;
                    GetDocumentModelInfo(_cpDoc, out modelNum, out homeMcc, out homeMnc, out uniqueModelNum);
                    _radio.WriteData(_fdiBlockList, _llpData, _audioFilesHolder, _serial, _cpDoc.RadioInfor.Version,
                        modelNum, uniqueModelNum, true);
                }
                else
                {
                    // A normal write sends empty version and model strings and false.
                    _radio.WriteData(_fdiBlockList, _llpData, _audioFilesHolder, _serial, String.Empty, String.Empty, String.Empty, false);
                }
            }
            finally
            {
                _radio.ProgressChanged -= progHandler;
            }
        }
        /// <summary>
        /// Fills all prepared fields from the current radio and document settings without writing.
        /// </summary>
        public void PrepareData()
        {
            PrepareData(_radio, _cpDoc, out _serial, _safetyCheck, _needUpdateProSource, out _fdiBlockList, out _llpData, out _audioFilesHolder, out _needToUpdateLLP, out _needWriteAudioFile);
        }

        /// <summary>
        /// Refuses radios whose home MCC is still encrypted or whose password login failed, then
        /// prepares and writes in one call.
        /// </summary>
        public void Run(ProgressChangedEventHandler progHandler)
        {
            if (MCCConverter.IsHomeMccEncrypted(_radio.HomeMCC) || _radio.PwdAuthState == RadioPwdAuthState.AUTH_FAILED)
            {
                throw new CCustomException(ROErrorCode.RO_CP_WRITE_UNAUTH_RADIO.ToString(), "The radio is unauthenticated.");
            }
            PrepareData(_radio, _cpDoc, out _serial, _safetyCheck, _needUpdateProSource, out _fdiBlockList, out _llpData, out _audioFilesHolder, out _needToUpdateLLP, out _needWriteAudioFile);
            // With the default _forceWriteLlp true, the LLP is written whenever LLP bytes were
            // built, whatever NeedToUpdateLLP decided.
            if (_forceWriteLlp)
            {
                _needToUpdateLLP = true;
            }
            WriteData(progHandler);
        }

        /// <summary>
        /// This overload does not check the MCC or auth state and ignores _forceWriteLlp; true for
        /// bWithoutLLP turns off the LLP write.
        /// </summary>
        public void Run(ProgressChangedEventHandler progHandler, bool bWithoutLLP)
        {
            PrepareData(_radio, _cpDoc, out _serial, _safetyCheck, _needUpdateProSource, out _fdiBlockList, out _llpData, out _audioFilesHolder, out _needToUpdateLLP, out _needWriteAudioFile);

            if (bWithoutLLP)
            {
                _needToUpdateLLP = false;
            }
            WriteData(progHandler);
        }

        /// <summary>
        /// Same as Run(handler, true): prepare, drop the LLP, write.
        /// </summary>
        internal void WriteWithoutLLP(ProgressChangedEventHandler progHandler)
        {
            PrepareData();
            _needToUpdateLLP = false;
            WriteData(progHandler);
        }

        /// <summary>
        /// Fixed cost of 1 for this operation.
        /// </summary>
        public double Cost
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Arguments by position: radio, document, safety check, update programming source, force
        /// LLP write, force write. Omitted trailing arguments keep the field defaults; a non-bool
        /// or null value in positions 3 to 6 makes the cast throw.
        /// </summary>
        public void Init(params object[] args)
        {
            if (args.Length >= 1)
            {
                _radio = args[0] as IRadio;
            }

            if (args.Length >= 2)
            {
                _cpDoc = args[1] as IDLDocument;
                // A document at MR5.6 or later but before MR5.9 is rejected here, so no operation
                // is ever built for it.
                if (FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(_cpDoc))
                {
                    throw new CCustomException(ROErrorCode.RO_CP_VERSION_CONFLICT.ToString(),
                        "can not write codeplug whose version is >=MR5.6, <MR5.9");
                }
            }

            if (args.Length >= 3)
            {
                _safetyCheck = (bool)args[2];
            }
            if (args.Length >= 4)
            {
                _needUpdateProSource = (bool)args[3];
            }
            if (args.Length >= 5)
            {
                _forceWriteLlp = (bool)args[4];
            }
            if (args.Length >= 6)
            {
                _foceWrite = (bool)args[5];
            }
        }

        /// <summary>
        /// A read-only view, so callers cannot change the list.
        /// </summary>
        public ReadOnlyCollection<object> OutPutPars
        {
            get
            {
                return _outputParams.AsReadOnly();
            }
        }

        /// <summary>
        /// Always true for this operation.
        /// </summary>
        public bool IsPureIO
        {
            get
            {
                return true;
            }
        }



        #endregion

        #region public static method

        /// <summary>
        /// 写入数据修改CodePlug后,安全性检查项与Radio的信息是否匹配
        /// </summary>
        public static bool CheckSensitiveData(IRadio radio, IDLDocument document)
        {
            // Checks run in order and each one is skipped once bSafety is false; a CP version
            // mismatch returns false at once.
            bool bSafety = true;

            //Check BR CPUID
            if (bSafety)
            {
                IField cpuIDField = document.Root.GetField("/cp_all_t/cp_root_block/root_data/cpu_id");
                // The CPU ID check is skipped when the document field is missing or empty.
                if (cpuIDField != null && !string.IsNullOrEmpty(cpuIDField.StrValue) && radio.CpuID != cpuIDField.StrValue)
                {
                    bSafety = false;
                }
            }

            //Check CP VERSION
            if (bSafety)
            {
                string radioCPVer = RadioUtilFactory.Instance.ReadRadioCPVersion(radio);
                // Skipped when the radio returns no CP version; otherwise the versions must
                // compare equal.
                if (!string.IsNullOrEmpty(radioCPVer) && CPVersion.Compare(radioCPVer, document.RadioInfor.Version) != 0)
                {
                    return false;
                }
            }

            //Check Model Num, mcc, mnc
            if (bSafety)
            {
                IField modelNumberField = document.Root.GetField("/cp_all_t/cp_root_block/root_data/model_num");
                IField homeMccfield = document.Root.GetField("/cp_all_t/cp_root_block/root_data/home_mcc");
                IField homeMNCfield = document.Root.GetField("/cp_all_t/cp_root_block/root_data/home_mnc");

                // The document's home MCC is decrypted before being compared with the radio's as a
                // string, and the MNC is also compared as a string.
                if (MCCConverter.DecrypteHomeMcc(Convert.ToUInt32(homeMccfield.CPValue)).ToString() != radio.HomeMCC.ToString()
                    || homeMNCfield.CPValue.ToString() != radio.HomeMNC.ToString())
                {
                    bSafety = false;
                }
                else if ((modelNumberField != null) && (homeMccfield != null))
                {
                    // The model is looked up from the document's model number and decrypted MCC,
                    // and its unique model number must match the radio's.
                    IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(modelNumberField.StrValue, MCCConverter.ToString(
                        MCCConverter.DecrypteHomeMcc(Convert.ToUInt32(homeMccfield.CPValue.ToString()))));
                    if (radio.ModelInfo.UniqueModelNumber != model.UniqueModelNumber)
                    {
                        bSafety = false;
                    }
                }
            }

            //Check SN
            if (bSafety && !IsControlHead(radio.ModelType))
            {
                // Control heads skip both the serial number and TEI checks.
                IField serialNumField = document.Root.GetField("/cp_all_t/cp_root_block/root_data/serial_num");
                // Non-word characters are stripped first, so a document value of "123-AB 4" is
                // compared as "123AB4".
                if (serialNumField != null && Regex.Replace(serialNumField.StrValue, "[^\\w]", "") != radio.SerialNumber)
                {
                    bSafety = false;
                }
            }

            //Check TEI
            if (bSafety && !IsControlHead(radio.ModelType))
            {
                string radioTEI = RadioUtilFactory.Instance.ReadRadioTEI(radio);
                // Checked only when the radio reports a TEI of exactly 15 characters; the
                // comparison ignores case.
                if (!string.IsNullOrEmpty(radioTEI) && radioTEI.Length == 15
                    && document.Root.GetField("/cp_all_t/cp_root_block/root_data/tetra_equip_id").StrValue.ToUpperInvariant() != radioTEI.ToUpperInvariant())
                {
                    bSafety = false;
                }
            }

            return bSafety;
        }

        /// <summary>
        /// The model type is turned into its decimal string and looked up in the "NGCH" model list.
        /// </summary>
        private static bool IsControlHead(ushort modelType)
        {
            var modelHandler = ModelHandlerFactorySingleton.GetInstance();
            return modelHandler.InModelList(modelType.ToString(),"NGCH");
        }
        private static bool NeedToUpdateLLP(IDLDocument document, IRadio radio)
        {
            // Without a language_enabled collection in the document, the LLP is always updated.
            IFieldCollection languageEnabledColl = document.Root.GetNode("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled") as IFieldCollection;
            if (languageEnabledColl == null)
            {
                return true;
            }
            // Otherwise the last entry of the collection decides; if it is false, the radio's LLP
            // availability decides.
            return (languageEnabledColl[languageEnabledColl.Count - 1] as IBoolField).Value || IsLLPAvailable(radio);
        }

        /// <summary>
        /// Any exception from the radio counts as no LLP available.
        /// </summary>
        private static bool IsLLPAvailable(IRadio radio)
        {
            try
            {
                return radio.IsLLPAvailable();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string when the field is missing or not a string field.
        /// </summary>
        public static string GetSeralNum(IDLDocument cpDoc)
        {
            IStrField sn = cpDoc.Root.GetField("/cp_all_t/cp_root_block/root_data/serial_num") as IStrField;
            string snString = String.Empty;
            if (sn != null)
            {
                snString = sn.Value;
            }
            return snString;
        }

        private static bool GetDocumentModelInfo(IDLDocument document, out string modelNum, out uint homeMCC, out uint homeMNC, out string uniqueModelNum)
        {
            IField modelNumberField = document.Root.GetField("/cp_all_t/cp_root_block/root_data/model_num");
            IField homeMccfield = document.Root.GetField("/cp_all_t/cp_root_block/root_data/home_mcc");
            IField homeMNCfield = document.Root.GetField("/cp_all_t/cp_root_block/root_data/home_mnc");
            // All three fields must exist and the model must be found; otherwise every output is
            // empty or 0 and the method returns false.
            if ((modelNumberField != null) && (homeMccfield != null) && (homeMNCfield != null))
            {
                modelNum = modelNumberField.StrValue;
                homeMCC = MCCConverter.DecrypteHomeMcc(Convert.ToUInt32(homeMccfield.CPValue.ToString()));
                // The MNC is read as a 16-bit value, so anything above 65535 makes the conversion
                // throw.
                homeMNC = Convert.ToUInt16(homeMNCfield.CPValue.ToString());

                IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(modelNum, MCCConverter.ToString(homeMCC));
                if (model != null)
                {
                    uniqueModelNum = model.UniqueModelNumber;
                    return true;
                }
            }

            modelNum = string.Empty;
            homeMCC = 0;
            homeMNC = 0;
            uniqueModelNum = string.Empty;
            return false;
        }
        #endregion
    }
}
