/*
 * Holds the settings for a flash-report operation on one radio: the memory zone picked in the GUI,
 * the start and end address of that zone, and the file to export to. OnInitialize runs the base
 * setup, loads the codeplug and entire-region address pairs for the radio's CPUID, fills the zone
 * options and selects the CP area. The address getters are derived from the selected zone: the CP
 * and entire zones use the loaded pairs, and any other zone uses the addresses the user entered.
 * Applicable and ErrMsg report readiness from the init exception and the export file name, and
 * setters raise change notifications for bound controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Controller;
using BELVEVEX.DL;
using BELVEVEX.FileHandler;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.TaskManager;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.CommonTool.GUI.Controls;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Constants;
using Tetra.MemoryManagement;
using Tetra.Comm.Proxy;
using System.Collections.Concurrent;
using Tetra.Comm.Utility;

namespace Tetra.RadioOperation
{
	public class FlashReportRadioInfo : RadioInfoBase
	{
		private string _selectedZone = string.Empty;
		private List<string> _optionRegions;
		private string _selStartAdress = string.Empty;
		private string _selEndAdress = string.Empty;
		private string _fileNameToExport = string.Empty;
		private bool _isGemstoneRadio = false;
		private bool _isDepot = true;

		public FlashReportRadioInfo()
		{

		}

		protected override void OnInitialize()
		{
			try
			{
				base.OnInitialize();
			}
			catch (Exception ex)
			{
				// Only a CCustomException with ST9930 propagates; any other failure from the base
				// setup is swallowed here, so the address and option setup below still runs.
				if (ex is CCustomException)
				{	// set as inapplicable radio if Erro ST9930
					if ((ex as CCustomException).ErrorID == Tetra.RadioOperation.ROErrorCode.ST9930.ToString())
					{
						throw;
					}
				}
			}

			// Must run before SelectedZone is set, because the address getters read CpAddress and
			// EntireRegionAddress.
			UpdateAddressInfo();

			// init options
			List<string> listOption = new List<string>();
			IModel pModel = ModelHandlerFactorySingleton.GetInstance().GetModel(ModelType);
			if (pModel != null)
			{
				// The option list below ends up the same for either value of this flag: CP area,
				// entire region and specified region.
				_isGemstoneRadio = CommUtil.IsGemstonePlatform(pModel);
			}

			if (!_isGemstoneRadio)
			{
				listOption.Add(CpAreaGuiStr);
				listOption.Add(EntireRegionGuiStr);
				listOption.Add(SpecificRegionGuiStr);
			}
			else
			{
				listOption.Add(CpAreaGuiStr);
				listOption.Add(EntireRegionGuiStr);
				listOption.Add(SpecificRegionGuiStr);
			}

			Options = listOption;
            // Going through the setter clears both addresses, so they are derived again for the CP
            // zone.
            SelectedZone = CpAreaGuiStr;
		}

		public override bool Applicable
		{
			protected set
			{
				base.Applicable = value;
			}
			get
			{
				if (this.InitException != null)
				{
					if (this.InitException is CCustomException )
					{
						// Checks ST9930 and ST9940 on InitException; any other init error still
						// leaves readiness to the export file name check below.
						if ((this.InitException as CCustomException).ErrorID == ROErrorCode.ST9930.ToString()
							|| (this.InitException as CCustomException).ErrorID 
							== ROErrorCode.ST9940.ToString())
						{	// 9930-No config information is found in XML file
							// 9940-Applicable Failed
							return false;
						}
					}
				}
				// With no blocking init error, the operation is ready only once an export file
				// name is set.
				return !string.IsNullOrEmpty(FileNameToExport);
			}
		}

		public override string ErrMsg
		{
			get
			{
				if (this.InitException != null)
				{
					if (this.InitException is CCustomException)
					{
						string strErrMsg = CustomExceptionHandler.ComposeErrorMessage(this.InitException as CCustomException);
						// An ST0000 prefix is stripped, so "ST0000text" is shown as "text".
						if (strErrMsg.StartsWith("ST0000", StringComparison.Ordinal))
						{
							return strErrMsg.Substring("ST0000".Length);
						}
						else
						{
							return strErrMsg;
						}
					}
					else
					{
						return this.InitException.Message;
					}
				}
				else
				{
					// With no init error, an operation without an export file shows no message
					// rather than the ready text.
					if (!Applicable)
					{
						return string.Empty;
					}
					return ReadyMsg;
				}
			}
		}


        public bool IsDepot
        {
            get { return _isDepot; }
            set { _isDepot = value; }
        }
        
		public string StartAddress
		{
			get
			{
				if (String.IsNullOrEmpty(_selStartAdress))
				{
					// An empty value becomes "0x00000000", the X8 format of zero.
					_selStartAdress = String.Format("0x{0:X8}", 0);
				}
				// The getter overwrites the field without raising a change; only for the specified
				// region does a user-entered value survive.
				if (this.MappedSelectedZone == CommConstants.MEM_REGION_CODEPLUG)
				{
					_selStartAdress = CpAddress.Key;
				}
				else if (this.MappedSelectedZone == CommConstants.MEM_REGION_ENTIRE)
				{
					_selStartAdress = EntireRegionAddress.Key;
				}
				return _selStartAdress;
			}
			set
			{
				// Equal values return early, so no change notification is raised.
				if (_selStartAdress == value)
				{
					return;
				}
				_selStartAdress = value;
				OnPropertyChanged("StartAddress");
			}
		}

		public string EndAddress
		{
			get
			{
				if (String.IsNullOrEmpty(_selEndAdress))
				{
					_selEndAdress = String.Format("0x{0:X8}", 0);
				}
				// The end address is the Value of the loaded pair, matching the start address
				// taken from its Key.
				if (MappedSelectedZone == CommConstants.MEM_REGION_CODEPLUG)
				{
					_selEndAdress = CpAddress.Value;
				}
				else if (this.MappedSelectedZone == CommConstants.MEM_REGION_ENTIRE)
				{
					_selEndAdress = EntireRegionAddress.Value;
				}
				return _selEndAdress; 
			}
			set
			{
				if (_selEndAdress == value)
				{
					return;
				}
				_selEndAdress = value;
				OnPropertyChanged("EndAddress");
			}
		}
		
		public string SelectedZone
		{
			get
			{
				return _selectedZone;
			}
			set
			{
				if (_selectedZone == value)
				{
					return;
				}
				_selectedZone = value;

                // Clearing both addresses makes their getters fall back to "0x00000000" or the
                // fixed pair of the new zone.
                StartAddress = string.Empty;
                EndAddress = string.Empty;

				OnPropertyChanged("SelectedZone");
			}
		}

		public string MappedSelectedZone
		{
			get
			{
				return MapGuiStrToInternalStr(SelectedZone);
			}
		}

		public List<string> Options
		{
			get
			{
				return _optionRegions;
			}
			set
			{
				_optionRegions = value;
				OnPropertyChanged("Options");
				// SelectedZone is also notified so the selector shows its selection again against
				// the new list.
				OnPropertyChanged("SelectedZone");
			}
		}

		public string FileNameToExport
		{
			get { return _fileNameToExport; }
			set
			{
				if (_fileNameToExport != value)
				{
					_fileNameToExport = value;
					OnPropertyChanged("FileNameToExport");
				}
			}
		}


		void UpdateAddressInfo()
		{
			List<KeyValuePair<string, string>> cpAddrList = null;
			List<KeyValuePair<string, string>> nvmAddrList = null;
			List<KeyValuePair<string, string>> entireAddrList = null;
			// true is passed as the second argument; the nvm list is fetched but not kept.
			Util.GetAddrInfo(CPUID, true, out cpAddrList, out nvmAddrList, out entireAddrList);
			// Only the first pair of each list is used; if a list is empty, the property keeps its
			// default pair, whose Key and Value are null.
			if (cpAddrList.Count > 0)
			{
				CpAddress = cpAddrList[0];
			}

			if (entireAddrList.Count > 0)
			{
				EntireRegionAddress = entireAddrList[0];
			}
		}

		KeyValuePair<string, string> CpAddress
		{
			get;
			set;
		}

		KeyValuePair<string, string> EntireRegionAddress
		{
			get;
			set;
		}

		/// <summary>
		/// The memory region name (CommConstants.MEM_REGION_*) of a region shown in the zone
		/// selector; an unknown text counts as a specified address range.
		/// </summary>
		static string MapGuiStrToInternalStr(string guiStr)
		{
			if (guiStr == CpAreaGuiStr)
			{
				return CommConstants.MEM_REGION_CODEPLUG;
			}
			if (guiStr == EntireRegionGuiStr)
			{
				return CommConstants.MEM_REGION_ENTIRE;
			}
			if (guiStr == NandRawDataGuiStr)
			{
				return CommConstants.MEM_REGION_NAND_RAW_DATA;
			}
			// SpecificRegionGuiStr is not checked above, so the specified region option reaches
			// this line.
			return CommConstants.MEM_REGION_FLASH_RANGE;
		}

		static string CpAreaGuiStr
		{
			get
			{
				// The text is read from the language resource on every call, so the zone
				// comparisons use the current language strings.
				return 
					ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_FlashRegion_CP_Name");
			}
		}

		static string EntireRegionGuiStr
		{
			get
			{
				return ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_FlashRegion_Entire_Name");
			}
		}

		static internal string NandRawDataGuiStr
		{
			get
			{
				return
					ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_FlashRegion_Raw_Data_Name");
			}
		}

		static internal string SpecificRegionGuiStr
		{
			get
			{
				return ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_FlashRegion_SpecifiedRegion_Name");
			}
		}
	}
}
