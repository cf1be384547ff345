/*
 * Exports the active codeplug document, or one given by a command-line caller, as an S19 file.
 * RunWithParameters settles a Cp_INFO layout: it either takes the caller's, builds one with
 * InitCPInfo, or lets the user edit it in FlashAddressDialog. It then packs the document through
 * ICPServices and wraps the bytes in a memory image. Models with a CP header get one contiguous
 * unit with a header in front, and other models go through FDI block packing. A signature string
 * is added, and the result is written to the chosen file. _cpDoc is set at the start of
 * RunWithParameters and is read by both generators, so they must run after it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BELVEVEX.Controller;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SequenceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using Tetra.Functional.LabView;
using Tetra.Functional.Util;
using Tetra.RadioOperation;
using Tetra.UserOptions;
using BELVEVEX.CPService.Interface;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
#endregion

namespace Tetra.Functional.Basic
{
    // menu command to export codeplug to s19 file
    public class ExportS19Cmd : AbstractMenuCommand
    {
        #region Variables

        private const string _s19filter = "s19 files (*.s19) | *.s19";
        private IDLDocument _cpDoc;
        #endregion //#Variables

        #region command line interface
        /// <summary>
        /// Set only by RunWithCommandLine. When true, RunWithParameters skips the option-driven
        /// address dialog and the phone_oper_mode change.
        /// </summary>
        private bool IsFromCommandLine;
        public void RunWithCommandLine(IDLDocument cpDoc, int blockNum, int blockSize, string saveFileName)
        {
            // Builds the layout with isFlash true and then overrides the block geometry. Negative
            // blockNum or blockSize wrap to large uint values.
            Cp_INFO cpInfo = InitCPInfo(cpDoc, true);

            cpInfo.blockNumber = (uint)blockNum;
            cpInfo.blockSize = (uint)blockSize;
            IsFromCommandLine = true;
            // Passing a non-null cpInfo also bypasses the reset of info for headerless models
            // further down.
            RunWithParameters(cpDoc, cpInfo, saveFileName);
        }
        #endregion

        public override void Run()
        {
            // Commits the right view's pending value before the image unpack and the export.
            IDLDocument cpDoc = BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            (BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.RightView as ISubView).CommitValue();

            LabUtility.UnPackCodeplugImageToDocument();

            RunWithParameters(cpDoc, null, String.Empty);
        }

        public void RunWithParameters(IDLDocument cpDoc, Cp_INFO cpInfo, string saveFileName)
        {
            bool isShowCPAddrDialog = false;
            _cpDoc = cpDoc;
            Cp_INFO info = null;

            if (cpInfo == null)
            {
                info = InitCPInfo(_cpDoc, false);
            }
            else
            {
                info = cpInfo;
            }

            if (!IsFromCommandLine)
            {
                // The option must equal the exact string "True", which is what bool.ToString
                // gives. The dialog appears only when no layout was supplied, and cancelling it
                // ends the export with nothing written.
                if (OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_ENGINEERING_SECTION", "OPT_CP_ADDR_DIALOG") == true.ToString() && cpInfo == null)
                {
                    isShowCPAddrDialog = true;
                    using (FlashAddressDialog dialog = new FlashAddressDialog(info))
                    {
                        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }

                        info = dialog.CpInfo;
                    }
                }

                IModel modelDefinition = ModelHandlerFactorySingleton.GetInstance().GetModel(info.UniqueModeNumber);
                // The document is changed in place here, so the new phone_oper_mode is part of the
                // packed bytes.
                if (modelDefinition != null && CommUtil.IsFrodoOrCyclopsRadio(modelDefinition))
                {
                    _cpDoc.Root.GetField("/cp_all_t/cp_tune_block/tune_data/phone_oper_mode").SetFieldValue((int)PHONE_OPER_MODE_T.FDL_CP_DMR_SWITCH_TO_SITE_HOME);
                }
            }

            // For a headerless model with no dialog and no caller layout, everything InitCPInfo
            // read (address, size, fdiVersion, byteOrder, isFlash) is discarded. A fresh
            // non-flash, non-Intel layout takes its place. Its address is 0, so the next step
            // gives it CP_STATIC_ADDRESS, and its signature carries ^t=0^o=3.
            if (!info.hasCPHeader && !isShowCPAddrDialog && cpInfo == null)
            {
                info = new Cp_INFO();
                info.isFlash = false;
                info.isIntelByteOrder = false;
            }

            // A zero address means none was set, and it falls back to the fixed codeplug address.
            if (info.address == 0)
            {
                info.address = CommConstants.CP_STATIC_ADDRESS;
            }

            SRecord s19 = GenerateSRecord(info);
            if (s19 == null)
            {
                return;
            }

            // An empty name opens a save dialog prefilled from FileNameGenerator. Cancelling
            // returns without writing.
            if (String.IsNullOrEmpty(saveFileName))
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.FileName = new FileNameGenerator(_cpDoc).FileNameWithoutExt;
                    saveFileDialog.Filter = _s19filter;
                    if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    saveFileName = saveFileDialog.FileName;
                }
            }

            s19.WriteToS19(saveFileName);
        }

        public override bool IsEnabled
        {
            get
            {
                // All three conditions must hold. The short-circuit keeps GetDocument from being
                // called when there is no active window.
                return BELVEVEX.Base.WorkbenchSingleton.Workbench.ChildWindows.Length > 0 &&
                        BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow != null &&
                        BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument;
            }
        }

        /// <summary>
        /// Throws CCustomException when cpDoc is null or its model number has no model definition.
        /// hasCPHeader comes from IsGemstonePlatform, and the memory parameters come from
        /// GetCPParameters through ref outputs. isIntelByteOrder becomes true only for
        /// ByteOrderIntel.
        /// </summary>
        public static Cp_INFO InitCPInfo(IDLDocument cpDoc, bool isFlash)
        {
            Cp_INFO iCp = new Cp_INFO();
            iCp.isFlash = false;
            iCp.isIntelByteOrder = false;

            if (cpDoc == null)
            {
                throw new CCustomException(CommRC.CPLUGIN_BIN_INVALID.ToString(), "cp document is null!");
            }

            IModel dlModel = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(cpDoc.RadioInfor.Model));
            if (dlModel == null)
            {
                throw new CCustomException(CommRC.CPLUGIN_BIN_INVALID.ToString(), "model is empty");
            }

            iCp.hasCPHeader = CommUtil.IsGemstonePlatform(dlModel);
            iCp.extModeNumber = dlModel.ModelType;
            iCp.cpVersion = cpDoc.RadioInfor.Version;
            iCp.modelType = cpDoc.RadioInfor.Model;
            iCp.UniqueModeNumber = dlModel.UniqueModelNumber;

            uint address = 0;              
            uint size = 0;  
            FDIVersion fdiVersion = 0;
            ByteOrder byteOrder = 0;

            CommMetadataFactory.Instance.GetCPParameters(iCp.cpVersion, iCp.UniqueModeNumber, 
                                                         ref address, ref size, 
                                                         ref fdiVersion, ref byteOrder);
            iCp.address = address;
            iCp.size = size;
            iCp.fdiVersion = fdiVersion;
            iCp.byteOrder = byteOrder;
            // This overwrites the false set at the top, so the flag always ends up as the caller's
            // argument.
            iCp.isFlash = isFlash;

            if (iCp.byteOrder == ByteOrder.ByteOrderIntel)
            {
                iCp.isIntelByteOrder = true;
            }

            return iCp;
        }

        private SRecord GenerateSRecord(Cp_INFO info)
        {
            // Gemstone platform has CP header
            if (info.hasCPHeader)
            {
                return GenerateGemstoneSRecord(info);
            }
            else
            {
                return GenerateLegacySRecord(info);
            }
        }

        /// <summary>
        /// Packs the document, and reverses its byte order in place first when the layout is Intel.
        /// Flash layouts are split into blocks by FDIAdapter, with true passed for
        /// ByteOrderPritatro. Non-flash layouts become one block tagged GEMSTONE_BLOCK_ID.
        /// FDIUtilImpl.Pack then lays the blocks out from info.address using blockSize and
        /// blockNumber.
        /// </summary>
        private SRecord GenerateLegacySRecord(Cp_INFO info)
        {
            byte[] DLBytesPlain = null;

            using (ICPServices cpService = BELVEVEX.CPService.CPServiceFactory.CreateCPServices(_cpDoc.RadioInfor.Version, _cpDoc.RadioInfor.Model))
            {
                cpService.PackData(ref DLBytesPlain, _cpDoc);
            }

            if (info.isIntelByteOrder)
            {
                ReverseCpByteOrderUtil.ReverseCpByteOrder(DLBytesPlain, false, false);
            }

            List<System.Collections.Generic.KeyValuePair<UInt16, byte[]>> blockList = null;
            if (info.isFlash)
            {
                blockList = new FDIAdapter().SplitBlock(DLBytesPlain,
                                                       (info.byteOrder == ByteOrder.ByteOrderPritatro) ? true : false);
            }
            else
            {
                blockList = new List<KeyValuePair<ushort, byte[]>>();
                KeyValuePair<ushort, byte[]> temp = new KeyValuePair<UInt16, byte[]>(CommConstants.GEMSTONE_BLOCK_ID, DLBytesPlain);
                blockList.Add(temp);
            }

            MemoryImage memoryImage = FDIUtilImpl.Pack(
                   blockList,
                   (uint)DLBytesPlain.Length,
                   info.address,
                   info.blockSize,
                   info.blockNumber,
                   info.fdiVersion,
                   info.byteOrder);

            if (OptionsDatabaseSingleton.Instance.GetValue(ServiceOptions.OPTIONS_SERVICE_SECTION,
                                                           ServiceOptions.OPT_FDI_IMAGE_BUILD_CONTROL) == true.ToString())
            {
                // When the build-control option is "True" and ValidateFreeSpace returns zero or
                // more, a warning is shown. The export still continues.
                if (FDIUtilImpl.ValidateFreeSpace() >= 0)
                {
                    CMsgDialog dialog = new CMsgDialog("__frmDefaultWorkbench_TopMenu_File_ExportS19_FDI_Percentage_Warning");
                    dialog.Show(BELVEVEX.Base.WorkbenchSingleton.Workbench as IWin32Window, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }

            SRecord s19 = new SRecord();
            s19.LoadFromImage(memoryImage, GenerateSignature(info), 28);
            return s19;
        }

        /// <summary>
        /// The header is built from the packed length, and the payload is then reversed with (true,
        /// false) whatever the byte order. The header goes in front: with an H-byte header and an
        /// N-byte payload, bytes holds H+N bytes and the payload starts at offset H. The whole
        /// buffer becomes one flash unit at info.address, passed as a decimal string.
        /// </summary>
        private SRecord GenerateGemstoneSRecord(Cp_INFO info)
        {
            byte[] DLBytesPlain = null;

            using (ICPServices cpService = BELVEVEX.CPService.CPServiceFactory.CreateCPServices(_cpDoc.RadioInfor.Version, _cpDoc.RadioInfor.Model))
            {
                cpService.PackData(ref DLBytesPlain, _cpDoc);
            }

            byte[] cpheader = CommUtil.InitGemstoneCPHead((uint)DLBytesPlain.Length, (ushort)info.extModeNumber, info.cpVersion);

            ReverseCpByteOrderUtil.ReverseCpByteOrder(DLBytesPlain, true, false);

            byte[] bytes = new byte[cpheader.Length + DLBytesPlain.Length];
            Array.Copy(cpheader, bytes, cpheader.Length);
            Array.Copy(DLBytesPlain, 0, bytes, cpheader.Length, DLBytesPlain.Length);

            MemoryImage memoryImage = new MemoryImage();
            FlashMemoryUnit unit = new FlashMemoryUnit();
            unit.ChargeUnit(info.address.ToString(), bytes, 0, 1);
            memoryImage.AddItem(unit);

            SRecord s19 = new SRecord();
            s19.LoadFromImage(memoryImage, GenerateSignature(info), 28);
            return s19;
        }

        /// <summary>
        /// Builds the S19 signature from the layout. For example, a flash, Intel, Ver5 layout gives
        /// "^s=CPS CP^t=1^o=0^v=5". Any fdiVersion other than Ver5 writes ^v=2.
        /// </summary>
        private string GenerateSignature(Cp_INFO info)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("^s=CPS CP");
            sb.Append("^t=").Append(info.isFlash ? 1 : 0);
            sb.Append("^o=").Append(info.isIntelByteOrder ? 0 : 3);
            sb.Append("^v=").Append(info.fdiVersion == FDIVersion.Ver5 ? 5 : 2);

            return sb.ToString();
        }
    }
}
