/*
 * Background task, serializable, that erases and rewrites radio firmware from a file, optionally
 * updates the flashstrap, and optionally turns the radio off. Init takes the file path, flashstrap
 * flag and power-off flag by position. OnDoWork chooses section weights for a ProgressProcessor to
 * match the path it takes. It then erases through EraseSoftwareRegion, advances a section after
 * each stage and writes the software. Progress events from the processor are forwarded to
 * ReportProgress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Util;
using Tetra.Functional.Constants;
using Tetra.Comm.Interfaces;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.TaskManager;
using Tetra.Comm.Utility;
using Tetra.FeatureRepository;
using Pritatro.Common.LogUtility;
using Tetra.Functional.LabView;

namespace Tetra.RadioOperation
{
	 [Serializable]
	 public class WriteSoftwareTask : AbstractRadioOpTask
	 {
         /// <summary>
         /// Relative cost per progress section in run order: erase then write.
         /// </summary>
         static readonly double[] CostTime4NormalWriteSoftware = { 5, 90 };
         /// <summary>
         /// Erase, flashstrap update, then software write.
         /// </summary>
         static readonly double[] CostTime4NormalWriteSoftwareWithFlashstrap = { 20, 30, 50 };
         /// <summary>
         /// Erase, then the sections advanced inside ForceWriteGemstonePlatformFile, which receives
         /// the whole processor.
         /// </summary>
         static readonly double[] CostTime4DatalightWriteSoftwareWithFlashstrap = { 10, 5, 10 ,10 ,60 };
		 ProgressProcessor _progress;
		 bool _powerOff;
		 bool _flashstrapSupport;
		 string _swFullPath = string.Empty;
        
		 public WriteSoftwareTask()
			 : base()
		 {
		 }
		 protected WriteSoftwareTask(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			 : base(info, context)
		 {
		 }
		
		 public override void Init(params object[] args)
		 {
			 // Missing arguments keep their defaults (empty path, false, false); an argument of
			 // the wrong type throws on the cast.
			 if (args != null && args.Length > 0)
			 {
				 if (args.Length >= 1)
				 {
					 _swFullPath = (String)args[0];
				 }
				 if (args.Length >= 2)
				 {
					 _flashstrapSupport = (Boolean)args[1];
				 }
				 if (args.Length >= 3)
				 {
					 _powerOff = (Boolean)args[2];
				 }
			 }
		 }
		
		 public override void OnDoWork(DoWorkEventArgs e)
		 {
			 // With no path nothing is erased or written, but power-off below still runs.
			 if (string.IsNullOrEmpty(_swFullPath) == false)
			 {
				 // The flashstrap route needs both the flag and a ".z19" extension in any letter
				 // case; otherwise the two-section normal route is used.
				 if (_flashstrapSupport && Path.GetExtension(_swFullPath).ToLowerInvariant() == ".z19")
				 {
					 Z19File z19 = new Z19File(_swFullPath);
					 string cpVersion = z19.CPVer;
					 //Datalight flashstrap proccess
					 if (z19.ContainsBootLoader)
					 {
						 _progress = new ProgressProcessor(CostTime4DatalightWriteSoftwareWithFlashstrap);
					 }
					 else
					 {//Normal flashstrap proccess
						 _progress = new ProgressProcessor(CostTime4NormalWriteSoftwareWithFlashstrap);
					 }
                     // Subscribed before erasing so the first section's progress reaches the task.
                     _progress.ProgressChanged += new ProgressChangedEventHandler(ProgressChangedEventHandler);
					 EraseSoftwareRegion(_radio, _swFullPath, _progress.ReportSectionProgress);
					 _progress.MoveToNextSection();
					
					 if (z19.ContainsBootLoader)
					 {
                         // Takes the processor itself, so it advances its own sections.
                         Util.ForceWriteGemstonePlatformFile(_radio, z19, _progress);
                     }
					 else
					 {
						 SoftWareName swName = new SoftWareName(_swFullPath);
						 // Model number is the first one matching the radio's hardware id and the
						 // file's platform id.
						 string modelNumber = Util.GetFirstMatchCommonModelNumber(_radio.HwID, swName.PlatformID);
						 ushort modelType = Convert.ToUInt16(ModelHandlerFactorySingleton.GetInstance().GetModel(modelNumber).ModelType);
						 RadioUtilFactory.Instance.UpdateFlashstrap(_radio, modelType, cpVersion, _progress.ReportSectionProgress);
						
						 // Advanced only in this branch; the bootloader branch leaves section
						 // moves to its helper.
						 _progress.MoveToNextSection();
					 }
					
					 RadioUtilFactory.Instance.WriteSoftware(_radio, _swFullPath, _progress.ReportSectionProgress);
                    
				 }
				 else
				 {
					 _progress = new ProgressProcessor(CostTime4NormalWriteSoftware);
                     _progress.ProgressChanged += new ProgressChangedEventHandler(ProgressChangedEventHandler);
					 EraseSoftwareRegion(_radio, _swFullPath, _progress.ReportSectionProgress);
					 _progress.MoveToNextSection();
					 RadioUtilFactory.Instance.WriteSoftware(_radio, _swFullPath, _progress.ReportSectionProgress);
                    
				 }
			 }
			 // Runs after either write route, and also when no path was given.
			 if (_powerOff)
			 {
				 RadioUtilFactory.Instance.TurnOffRadio(_radio);
			 }
		 }

        public override string DevicePort {
            get { 
                //should consider the situation on connection with BP/LP
                if (string.IsNullOrEmpty(base.DevicePort))
                {
                    
                    // Filled from the device manager on first read and stored in the base property
                    // for later reads.
                    base.DevicePort = DeviceManagerSingleton.Instance.GetDeviceInfo(CpuId).Profile.PhysicalLocation;
                }
                return base.DevicePort;
            }
        }

        void ProgressChangedEventHandler(Object sender, ProgressChangedEventArgs e)
        {
            ReportProgress(e.ProgressPercentage, e.UserState);
        }
		 
        private bool IsEngineerUpdateFw(string swFilePath)
        {
            // True when the path does not end in ".z19" or its name fails validation; e.g.
            // "fw.bin" gives true.
            return (!(swFilePath.ToLower(System.Globalization.CultureInfo.CurrentCulture).Trim().EndsWith(".z19",StringComparison.InvariantCulture))||(SoftWareName.ValidateSoftWareName(swFilePath)==null));
        }
        /// <summary>
        /// Erase firmware storage areas
        /// </summary>
        private void EraseSoftwareRegion(IRadio radio,string swFilePath,ProgressChangedEventHandler handler)
        {
            //when the z19 is changed to z20P file destroying Z19 file on radio
            if (!CommUtil.IsGemstonePlatform(_radio))
            {
                // Only the software region is passed to the erase calls.
                List<String> lstMemRegions = new List<string>();
                lstMemRegions.Add(CommConstants.MEM_REGION_SOFTWARE);
                // With bit 0 of the health state clear and the radio's CP version and model type
                // known, the radio's own values are used; otherwise they are derived from the
                // file.
                if ((radio.PartionHealthState & 1) == 0
                    && !string.IsNullOrEmpty(radio.CPVersion) && radio.ModelType != 0)//bug 1041385, when model type is not read properly,don't update FDT either.
                {//v2.7u4: new requirement for DM requirements to set FDT only after a successful CP write and add hw/platfround in 2.8u4
                    // FDT update starts only for a valid ".z19" file and a radio version that also
                    // validates.
                    if (IsEngineerUpdateFw(swFilePath) == false && !(SoftWareName.ValidateSoftWareName(radio.RadioVersion) == null))
                    {
                        radio.BeginUpdateFDT(FDTType.SchFree, radio.CPVersion, radio.ModelType, radio.RadioVersion, true);                        
                    }                  
                    RadioUtilFactory.Instance.EraseRadio(radio, lstMemRegions, handler);
                }
                else
                {//erase all software regions.
                    // Returns without erasing when the file yields no platform id, no model
                    // number, or (for non-".z19" files) no CP version.
                    SoftWareName swName;
                    string platformId = null;
                    swName=SoftWareName.ValidateSoftWareName(swFilePath);
                    if (swName!=null)
                    {
                        platformId = swName.PlatformID;
                    }
                    if (string.IsNullOrEmpty(platformId))
                    {
                        return;
                    }
                    string modelNumber = Util.GetFirstMatchCommonModelNumber(radio.HwID, platformId);
                    string cpVersion = null;
                    if (swFilePath.ToLower(System.Globalization.CultureInfo.CurrentCulture).Trim().EndsWith(".z19",StringComparison.InvariantCulture))
                    {
                        Z19File z19 = new Z19File(swFilePath);
                        cpVersion = z19.CPVer;
                    }
                    if (string.IsNullOrEmpty(modelNumber) || string.IsNullOrEmpty(cpVersion))
                    {
                        return;
                    }
                    ushort modelType = (ushort)(ModelHandlerFactorySingleton.GetInstance().GetModel(modelNumber).ModelType);
                    if (IsEngineerUpdateFw(swFilePath) == false)
                    {
                        // Uses the file's software version rather than the radio's.
                        radio.BeginUpdateFDT(FDTType.SchFree, cpVersion, modelType, swName.SWVersion, true);
                    }
                    RadioUtilFactory.Instance.EraseRadio(radio, cpVersion, modelNumber, lstMemRegions, handler);
                }
            }
        }
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override void TaskSuccessCompleteHandle()
        {
            // Since HasCodeplugWriteSection returns false here, the license reset runs only in a
            // subclass that overrides it to true.
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
            }
        }

        public override bool HasCodeplugWriteSection
        {
            get
            {
                // Software writes carry no codeplug section, which keeps TaskSuccessCompleteHandle
                // from resetting features.
                return false;
            }
        }
	 }
}
