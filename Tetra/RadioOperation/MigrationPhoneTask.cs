/*
 * Runs a codeplug migration of a connected radio as a background task. Init stores the target
 * codeplug version, model type, firmware path, firmware version, languages and power-off flag.
 * OnDoWork then reads the radio's codeplug, migrates it to the target model and version, and backs
 * the result up to a .cpe file. It then hands the result and the firmware path to
 * MigrationHelper.RefreshRadio. Progress from every stage flows through one ProgressProcessor to
 * ReportProgress, and at the end the radio is either turned off or has its device info reset.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.IO;
using System.ComponentModel;

using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.UiCommon;
using BELVEVEX.ResourceManager;

using Tetra.Comm.Interfaces;
using Tetra.Comm.Proxy;
using Tetra.Comm.Utility;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.Functional.LabView;
using Tetra.FeatureRepository;
using Pritatro.CommonTool.GUI.Controls;
using Tetra.UserOptions;
using Tetra.RadioOperation.AtomOperation;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.MemoryManagement.Runner;
using Tetra.MemoryManagement;
using Tetra.MigrationHandler;
using Tetra.SdsOtap.GatewayManager;

namespace Tetra.RadioOperation
{
	[Serializable]
	public class MigrationPhoneTask : AbstractRadioOpTask
	{
		private bool _powerOff;

		/// <summary>
		/// OnDoWork hands exactly one of these arrays to ProgressProcessor. It chooses by whether
		/// the target model is on the Gemstone platform, whether its firmware file is split, and
		/// what Util.IsFrodoAndNeedToProgramBL2Twice returns for the radio.
		/// </summary>
		private static readonly double[] CostTime4Operation = { 5, 5, 60 };
		private static readonly double[] CostTime4GemstonePlatformOperation = { 5, 5, 10, 50 };
		private static readonly double[] CostTime4DataLightPortableOperation = { 5, 5, 10, 10, 2, 2, 2, 2, 2, 2, 2, 2, 2, 70 };
		private static readonly double[] CostTime4DataLightMobileOperation = { 5, 5, 5, 5, 5, 5, 70 };
		private ProgressProcessor _progressProcessor;
		private string _dstCPVer = string.Empty;
		private string _dstModelType = string.Empty;
		private string _fwPathName = string.Empty;
		private string _dstFwVer = string.Empty;
		private string _languages = string.Empty;

		public MigrationPhoneTask()
		{
		}

	    protected MigrationPhoneTask(SerializationInfo info, StreamingContext context) : base(info, context)
	    {
	    }

		/// <summary>
		/// Arguments are positional: codeplug version, model type, firmware path, firmware version,
		/// ';'-separated languages and a bool power-off flag. Trailing arguments may be left out
		/// and keep their defaults (empty string or false). The sixth argument is taken only when
		/// it is a bool.
		/// </summary>
		public override void Init(params object[] args)
		{
			if (args.Length >= 1)
			{
				_dstCPVer = args[0].ToString();
			}

			if (args.Length >= 2)
			{
				_dstModelType = args[1].ToString();
			}

			if (args.Length >= 3)
			{
				_fwPathName = args[2].ToString();
			}

			if (args.Length >= 4)
			{
				_dstFwVer = args[3].ToString();
			}

			if (args.Length >= 5)
			{
				_languages = args[4].ToString();
			}
			
			if (args.Length >= 6 && args[5] is bool)
			{
				_powerOff = (bool)args[5];
			}
		}
            
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override void OnDoWork(DoWorkEventArgs e)
		{
			IDLDocument doc = null;
		    IDLDocument targetDoc = null;
            try
            {
               bool updateKeys;
               bool updateFlashstrap;
               // An empty or non-numeric model type makes Convert.ToUInt16 throw FormatException
               // here, which the outer catch logs and rethrows.
               IModel dstModel = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToUInt16(_dstModelType));

               if (dstModel != null && CommUtil.IsGemstonePlatform(dstModel))
               {
                   if (!MigrationHelper.IsGemstonePlatFileSplitted(_fwPathName, _radio))
                   {
                       _progressProcessor = new ProgressProcessor(CostTime4GemstonePlatformOperation);
                   }
                   else if (Util.IsFrodoAndNeedToProgramBL2Twice(_radio))
                   {
                       _progressProcessor = new ProgressProcessor(CostTime4DataLightMobileOperation);
                   }
                   else
                   {
                       _progressProcessor = new ProgressProcessor(CostTime4DataLightPortableOperation);
                   }
               }
               else
               {
                   _progressProcessor = new ProgressProcessor(CostTime4Operation);
               }

                // Subscribed before any work, so the section progress of every stage, including
                // what RefreshRadio reports through the same processor, is forwarded to
                // ReportProgress.
                _progressProcessor.ProgressChanged += ProgressChangedEventHandler;

                #region ReadCPAtomOp

                ReadCPAtomOp op = new ReadCPAtomOp(_radio, true);

                op.ReadCPImage(_progressProcessor.ReportSectionProgress);

                // The runner is keyed on the radio's CpuID and the RdBackup|ReadCp flags. The
                // codeplug document is built only after WaitForResources returns, with a
                // keep-alive sender scoped over that work.
                using (
                    TaskRunner runner = new TaskRunner(
                        _radio?.CpuID, 
                        OperationType.RdBackup | OperationType.ReadCp, 
                        SchedulerSingleton.Instance))
				{
				    using (new KeepAliveMessageSender(_radio))
				    {
				        runner.WaitForResources();

				        try
				        {
				            op.CreateCPDocByImage();

				            doc = op.OutPutPars[0] as IDLDocument;
				            if (SecurityOptions.RetrieveProtectionMode() == ProtectionMode.ExtendedProtection)
				            {
				                CpaClass.VroAuMod(doc);
				            }

				            op = null;
				            _progressProcessor.MoveToNextSection();

				            #region Migrate CP

				            ushort srcModelType = _radio.ModelType;
				            ushort dstModelType = Convert.ToUInt16(_dstModelType);

				            string srcCpVer = _radio.CPVersion;
				            string dstCpVer = _dstCPVer;
				            
				            // The finally below compares the returned document with doc before
				            // disposing anything.
				            targetDoc = MigrationHandlerFactory.CreateHandler().MigrationCodeplug(doc, _dstCPVer, _dstModelType);

				            IStrField dstAppField = targetDoc.Root.GetField("/cp_all_t/cp_root_block/root_data/application_image") as IStrField;
				            // Derives the application image name from the firmware file. The
				            // upper-cased file name loses '.Z19' or '.S19', is trimmed, and gets
				            // dots inserted at index 3 and then 7, so ABCDEFGHIJ.S19 becomes
				            // ABC.DEF.GHIJ. Fewer than six characters left after stripping make
				            // Insert throw.
				            dstAppField.Value = Path.GetFileName(_fwPathName).ToUpperInvariant().Replace(".Z19", "").Replace(".S19", "").Trim().Insert(3, ".").Insert(7, ".");

					        // For a non-split file the two flags are the negation of
					        // Util.NeedUpdateKeys and Util.NeedUpdateFlashstrap for the source and
					        // target model and version. For a split file both flags are forced to
					        // true.
					        if (!MigrationHelper.IsGemstonePlatFileSplitted(_fwPathName, _radio))
					        {
					            updateKeys = !Util.NeedUpdateKeys(srcModelType, srcCpVer, dstModelType, dstCpVer);
					            updateFlashstrap = !Util.NeedUpdateFlashstrap(srcModelType, srcCpVer, dstModelType, dstCpVer,
					                _radio.HwConfigSections);
                            }
					        else
					        {
                                updateKeys = true;
                                updateFlashstrap = true;
					        }
                            _progressProcessor.MoveToNextSection();

				            // A non-empty result is appended to Warning after a localized heading
				            // line, and the migration carries on.
				            string invalidGuiPaths = Util.GenerateInvalidGuiPaths(targetDoc);
				            if (!String.IsNullOrEmpty(invalidGuiPaths))
				            {
				                Warning += ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_warnMsg_destcpinvalid") + "\r\n";
				                Warning += invalidGuiPaths;
				            }

                            #endregion
				        }
				        catch
				        {
				            throw;
				        }
				        finally
				        {
				            // Only the source document is released here, and only when it is not
				            // the same instance as targetDoc. targetDoc is still needed for backup
				            // and refresh, and the later finally disposes it.
				            if (doc != targetDoc && doc != null)
				            {
				                doc.Dispose();
				                doc = null;
				            }
				        }
				    }
				}

                #endregion

                #region RefreshRadio

                try
                {
                    bool e2eChanged = false;

                    SoftWareName src = SoftWareName.ValidateSoftWareName(_radio.RadioVersion);
                    SoftWareName dst = SoftWareName.ValidateSoftWareName(Path.GetFileNameWithoutExtension(_fwPathName));

                    // && binds tighter than ||, so the flag is set only when the current E2EType
                    // is "2" or "3" and the target's differs. For example, "2" to "3" sets it,
                    // while "1" to "2" does not.
                    if (src.E2EType == "2" && dst.E2EType != "2" || src.E2EType == "3" && dst.E2EType != "3")
                    {
                        e2eChanged = true;
                    }

				    // The migrated codeplug is saved before any password handling or refresh
				    // touches the radio.
				    BackupCodeplug(targetDoc, _radio.SerialNumber, _radio.CpuID);

                    // Process special password when password enabled.
                    bool isSpecialSucc = false;
                    // Enabled takes the flag from the bit with value 2 of CpaClass.GFG and the
                    // password from CpaClass.Gup. WaitForChange sets the session password on the
                    // radio, resets its device info and always sets the flag. Any other state
                    // leaves the flag false, so nothing is restored later.
                    byte[] storedSpecialPass = null;
                    // Only when program in enable password state, uesr can select special password type;
                    if (_radio.PwdAuthState == RadioPwdAuthState.Enabled)
                    {
                        isSpecialSucc = (CpaClass.GFG(targetDoc) & 2) != 0;
                        storedSpecialPass = CpaClass.Gup(_radio.ARP);
                    }
                    else if (_radio.PwdAuthState == RadioPwdAuthState.WaitForChange)
                    {
                        storedSpecialPass = Rpm.Instance.GetSessionPassword(_radio.CpuID);
                        _radio.SetRadioPasswd(null, storedSpecialPass);
                        DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, false);
                        isSpecialSucc = true;
                    }

                    // RefreshRadio receives the radio by ref; whatever it leaves there becomes
                    // _radio, which the power-off, reset and cleanup steps then use.
                    IRadio radio = _radio;
                    // An empty language string yields a list holding one empty entry.
                    MigrationHelper.RefreshRadio(ref radio, targetDoc, _dstModelType, _dstCPVer, _fwPathName,
                        new List<string>(_languages.Split(';')),
                        updateKeys, updateFlashstrap, e2eChanged, _progressProcessor);
                    _radio = radio;

                    // The stored password is written back only when the refresh leaves the state
                    // at ChangeSuccess, and never under extended protection.
                    if (isSpecialSucc && SecurityOptions.RetrieveProtectionMode() != ProtectionMode.ExtendedProtection)
                    {
                        if (_radio.PwdAuthState == RadioPwdAuthState.ChangeSuccess)
                        {
                            _radio.SetRadioPasswd(storedSpecialPass, null);
                        }
                    }
				}
				finally
				{
				    if (targetDoc != null)
				    {
				        targetDoc.Dispose();
				        targetDoc = null;
				    }
				}

                #endregion

                // Exactly one of power-off or device info reset runs.
                if (_powerOff)
                {
                    RadioUtilFactory.Instance.TurnOffRadio(_radio);
                }
                else
                {
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
                }
            }
			catch
			{
				// Logs the task parameters, then rethrows the original exception.
				LogManager.GetLogger("TaskManager_Logger").Error("MigrationPhoneTask faile: _dstCPVer [{0}],_dstModelType [{1}], _fwPathName [{2}],_languages [{3}]",_dstCPVer, _dstModelType , _fwPathName , _languages);
				throw;
			}
            finally
            {
                // Runs on success and failure alike, after both documents have been disposed.
                NewUtil.CleanUpTaskSyn(_radio);
            }

		}

        /// <summary>
        /// Only the base data is written; the fields set by Init are not added here.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

		public override void TaskSuccessCompleteHandle()
		{
			// HasCodeplugWriteSection is always true here, so the radio's pending feature status
			// is reset whenever the current role is Admin.
			if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
			{
				TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
			}
		}

		public override bool HasCodeplugWriteSection
		{
			get { return true; }
		}

		private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
		{
            ReportProgress(e.ProgressPercentage, e.UserState);
        }

		private void BackupCodeplug(IDLDocument doc, string serNum,string cpuId)
		{
			if (!Directory.Exists(DirectoriesOptions.DefaultCpBakDir))
			{
				Directory.CreateDirectory(DirectoriesOptions.DefaultCpBakDir);
			}
            // Takes the third dot-separated part of the image name set during migration, so
            // ABC.DEF.GHIJ gives GHIJ; a name with fewer than two dots throws. The file becomes
            // <backup dir><serial>_<RadioInfor.Version>_<part>_<cpuId>.cpe.
            string fwRt = (doc.Root.GetField("/cp_all_t/cp_root_block/root_data/application_image") as IStrField).StrValue.Split('.')[2];
            doc.ArchFilePath = DirectoriesOptions.DefaultCpBakDir + serNum + "_" + doc.RadioInfor.Version + "_" + fwRt + "_" + cpuId + ".cpe";
            FileSaveUtility.Run(doc, doc.ArchFilePath, true, false);
		}
	}
}
