/*
 * Carries out radio service operations by wrapping IRadio calls and the device-manager singleton.
 * It covers power-off with detach confirmation, erasing and reading flash, writing software, keys,
 * flashstraps and language or font packs, reading codeplug fields, and collecting run-time logs
 * into a zip. Most wrappers attach the caller's progress handler to radio.ProgressChanged before
 * the operation and remove it in a finally block, so a failure never leaves the handler attached.
 * Power-off paths share a static dictionary of ManualResetEvents keyed by UniqueLocation; a
 * device-changed handler, registered once, sets the matching event on detach and the power-off
 * methods wait on it. Pack methods merge headers read from the radio with headers read from a
 * software file through FPHelper, then run a platform-specific check before writing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using BELVEVEX.Base;
using BELVEVEX.CPCore;
using BELVEVEX.CPService;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SequenceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.FlashPack.FPHelper;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Proxy;
using Tetra.Comm.Utility;
using Tetra.Functional.Constants;
using Tetra.Functional.LabView;
using Tetra.Functional.Util;
using Tetra.MemoryManagement;
using Tetra.MigrationHandler;
using BELVEVEX.DL;
using FPBase = Tetra.Comm.FlashPack.FPCommonUtil.FPBase;
namespace Tetra.RadioOperation
{
	/// <summary>
	/// The only state is in the static fields below, so every instance shares the power-off detach
	/// events and the registration flag.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class RadioUtilImp : IRadioUtil
	{
		/// <summary>
		/// Selects which AT retrieval CollectLogByName runs; the enum name also becomes part of the
		/// temporary file name.
		/// </summary>
		private enum AtCommandType
		{
			CollectMobilityLog,
			CollectSDS,
			CollectCallOut
		}
		/// <summary>
		/// Number of attempts for each AT log retrieval in CollectLogByName, also passed as the
		/// retry count to FileSystem.DeleteFileSafe.
		/// </summary>
		private static int RetryCount = 3;
		/// <summary>
		/// Set the first time TurnOffRadioDo runs, so Instance_DeviceChangedPowerOffSingle is added
		/// to DeviceChangedEvent once rather than on every power-off.
		/// </summary>
		private static bool _registeredDevChangedEvent = false;
		/// <summary>
		/// Maps a radio's UniqueLocation to the event that is set when that device detaches; every
		/// access is under a lock on the dictionary itself. Later power-offs of the same location
		/// reset and reuse the entry instead of adding a new one.
		/// </summary>
		private static Dictionary<string, ManualResetEvent> detachRadioEventList = new Dictionary<string, ManualResetEvent>();
		public string ReadRadioTEI(IRadio radio)
		{
			return radio.TEI;
		}
		/// <summary>
		/// For Composite or TR radios, returns false while any other device at the same
		/// UniqueLocation but a different PhysicalLocation is not in the Normal state. A Composite
		/// radio is then powered off through its TR partner at the same UniqueLocation, which is
		/// connected fresh by CpuID. If no partner exists, or the partner isn't Normal, the result
		/// is false. Any other radio type, including TR itself, is powered off directly.
		/// </summary>
		private bool TurnOffRadioDo(IRadio radio)
		{
			IRadio radio2 = null;
			bool flag = false;
			// Subscribing here, before any power-off, puts the detach handler in place before the
			// first wait in TurnOffSingleRadio.
			if (!RadioUtilImp._registeredDevChangedEvent)
			{
				DeviceManagerSingleton.Instance.DeviceChangedEvent += new EventHandler<DeviceChangedEventArgs>(this.Instance_DeviceChangedPowerOffSingle);
				RadioUtilImp._registeredDevChangedEvent = true;
			}
			CpsDeviceInfoEventArgs deviceInfo = DeviceManagerSingleton.Instance.GetDeviceInfo(radio.CpuID);
			// Devices sharing a UniqueLocation are treated as one unit, so all the others at that
			// location must be Normal before anything is powered off.
			if (deviceInfo.Profile.RadioType == TetraRadioType.Composite || deviceInfo.Profile.RadioType == TetraRadioType.TR)
			{
				List<CpsDeviceInfoEventArgs> deviceInfoList = DeviceManagerSingleton.Instance.GetDeviceInfoList();
				List<CpsDeviceInfoEventArgs> list = deviceInfoList.FindAll((CpsDeviceInfoEventArgs it) => it.UniqueLocation == deviceInfo.UniqueLocation && it.Profile.PhysicalLocation != deviceInfo.Profile.PhysicalLocation);
				if (list != null)
				{
					foreach (CpsDeviceInfoEventArgs current in list)
					{
						if (current.State != CpsRadioState.Normal)
						{
							bool result = false;
							return result;
						}
					}
				}
			}
			if (deviceInfo.Profile.RadioType == TetraRadioType.Composite)
			{
				CpsDeviceInfoEventArgs cpsDeviceInfoEventArgs = DeviceManagerSingleton.Instance.GetDeviceInfoList().Find((CpsDeviceInfoEventArgs it) => it.UniqueLocation == deviceInfo.UniqueLocation && it.Profile.RadioType == TetraRadioType.TR);
				if (cpsDeviceInfoEventArgs != null)
				{
					if (cpsDeviceInfoEventArgs.State == CpsRadioState.Normal)
					{
						radio2 = DeviceManagerSingleton.Instance.ConnectRadio(cpsDeviceInfoEventArgs.CpuID, -1);
						flag = this.TurnOffSingleRadio(radio2);
					}
				}
				else
				{
					flag = false;
				}
			}
			else
			{
				flag = this.TurnOffSingleRadio(radio);
			}
			return flag;
		}
		/// <summary>
		/// Arms a detach event keyed by the radio's UniqueLocation before sending the power-off, so
		/// a detach that arrives during TurnOffRadio still sets the event and isn't lost. A detach
		/// seen within 30 seconds makes the result true, even when TurnOffRadio returned false or
		/// threw. Without one, the result is TurnOffRadio's own return value, or false after an
		/// exception. The radio is removed from the device manager in every case.
		/// </summary>
		private bool TurnOffSingleRadio(IRadio radio)
		{
			ManualResetEvent manualResetEvent = null;
			bool result = false;
			lock (RadioUtilImp.detachRadioEventList)
			{
				// An existing event for this location is reset, so a detach signalled by an
				// earlier power-off can't end this wait at once.
				if (RadioUtilImp.detachRadioEventList.ContainsKey(radio.Profile.UniqueLocation))
				{
					manualResetEvent = RadioUtilImp.detachRadioEventList[radio.Profile.UniqueLocation];
					manualResetEvent.Reset();
				}
				else
				{
					manualResetEvent = new ManualResetEvent(false);
					RadioUtilImp.detachRadioEventList.Add(radio.Profile.UniqueLocation, manualResetEvent);
				}
			}
			try
			{
				try
				{
					result = radio.TurnOffRadio();
				}
				catch (Exception ex)
				{
					// The exception is only logged; the detach wait below still decides the
					// result.
					CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).UserOperation("Power Off Radio throw exception:", new object[]
					{
						ex.Message
					});
				}
				// Radios whose display name contains "COM" skip the detach wait, so their result
				// is just the return value of TurnOffRadio.
				if (!radio.DisplayName.Contains("COM") && manualResetEvent.WaitOne(30000))
				{
					result = true;
				}
			}
			finally
			{
				DeviceManagerSingleton.Instance.RemoveRadioFromSystem(radio);
			}
			return result;
		}
		/// <summary>
		/// Powers off a paired set. radio3 is the passed radio when it is TR and otherwise the
		/// newly connected pair, and radio4 is the other one. If pairInfo isn't Normal, nothing is
		/// done and false is returned. radio4 is powered off on a background thread, and the
		/// current thread waits up to 10 seconds for that call to return before powering off
		/// radio3. The result becomes true when either detach event fires within its 30-second
		/// wait; the waits short-circuit, so radio3's event is checked only after radio4's wait
		/// times out, giving at most 60 seconds.
		/// </summary>
		private bool TurnOffCompositeRadio(IRadio radio, CpsDeviceInfoEventArgs pairInfo)
		{
			bool result = false;
			ManualResetEvent powerOffTrTimeOutEvent = new ManualResetEvent(false);
			IRadio radio2 = null;
			IRadio radio3 = null;
			IRadio radio4 = null;
			if (pairInfo.State != CpsRadioState.Normal)
			{
				result = false;
			}
			else
			{
				radio2 = DeviceManagerSingleton.Instance.ConnectRadio(pairInfo.CpuID, -1);
				if (radio.Profile.RadioType == TetraRadioType.TR)
				{
					radio3 = radio;
					radio4 = radio2;
				}
				else
				{
					radio3 = radio2;
					radio4 = radio;
				}
				ManualResetEvent manualResetEvent = null;
				ManualResetEvent manualResetEvent2 = null;
				lock (RadioUtilImp.detachRadioEventList)
				{
					if (radio4 != null)
					{
						if (RadioUtilImp.detachRadioEventList.ContainsKey(radio4.Profile.UniqueLocation))
						{
							manualResetEvent2 = RadioUtilImp.detachRadioEventList[radio4.Profile.UniqueLocation];
							manualResetEvent2.Reset();
						}
						else
						{
							manualResetEvent2 = new ManualResetEvent(false);
							RadioUtilImp.detachRadioEventList.Add(radio4.Profile.UniqueLocation, manualResetEvent2);
						}
					}
					if (radio3 != null)
					{
						if (RadioUtilImp.detachRadioEventList.ContainsKey(radio3.Profile.UniqueLocation))
						{
							manualResetEvent = RadioUtilImp.detachRadioEventList[radio3.Profile.UniqueLocation];
							manualResetEvent.Reset();
						}
						else
						{
							manualResetEvent = new ManualResetEvent(false);
							RadioUtilImp.detachRadioEventList.Add(radio3.Profile.UniqueLocation, manualResetEvent);
						}
					}
				}
				try
				{
					try
					{
						if (radio4 != null)
						{
							// The worker resets its culture first. An exception from TurnOffRadio
							// is swallowed, in which case the timeout event is never set and the
							// main thread waits the full 10 seconds.
							Thread thread = new Thread(delegate()
							{
								NewUtil.ResetCurrentThreadCulture();
								try
								{
									radio4.TurnOffRadio();
									powerOffTrTimeOutEvent.Set();
								}
								catch
								{
								}
							});
							thread.Start();
						}
						powerOffTrTimeOutEvent.WaitOne(10000);
						if (radio3 != null)
						{
							result = radio3.TurnOffRadio();
						}
					}
					catch (Exception ex)
					{
						CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).UserOperation("Power Off Radio throw exception:", new object[]
						{
							ex.Message
						});
					}
					if (manualResetEvent2.WaitOne(30000) || manualResetEvent.WaitOne(30000))
					{
						result = true;
					}
				}
				finally
				{
					// Both radios are removed and the pair connection released even when a
					// power-off throws.
					if (radio4 != null)
					{
						DeviceManagerSingleton.Instance.RemoveRadioFromSystem(radio4);
					}
					if (radio3 != null)
					{
						DeviceManagerSingleton.Instance.RemoveRadioFromSystem(radio3);
					}
					if (powerOffTrTimeOutEvent != null)
					{
						powerOffTrTimeOutEvent.Dispose();
						powerOffTrTimeOutEvent = null;
					}
					DeviceManagerSingleton.Instance.DisconnectRadio(radio2);
				}
			}
			return result;
		}
		/// <summary>
		/// Public entry point; the Composite and TR pairing rules live in TurnOffRadioDo.
		/// </summary>
		public bool TurnOffRadio(IRadio radio)
		{
			return this.TurnOffRadioDo(radio);
		}
		/// <summary>
		/// Uses only Detach events with at least one hardware entry, and matches only the first
		/// entry's UniqueLocation. A location nobody is waiting on is ignored.
		/// </summary>
		private void Instance_DeviceChangedPowerOffSingle(object sender, DeviceChangedEventArgs e)
		{
			if (e.AttachType == DeviceEventType.Detach)
			{
				if (e.HwInfoList.Count != 0)
				{
					lock (RadioUtilImp.detachRadioEventList)
					{
						if (RadioUtilImp.detachRadioEventList.ContainsKey(e.HwInfoList[0].Value.UniqueLocation))
						{
							RadioUtilImp.detachRadioEventList[e.HwInfoList[0].Value.UniqueLocation].Set();
						}
					}
				}
			}
		}
		/// <summary>
		/// Erases the address range given as strings, passing bForceErase through; the handler
		/// receives progress only for this call.
		/// </summary>
		public void EraseRadio(IRadio radio, string startaddress, string endaddress, ProgressChangedEventHandler handler, bool bForceErase)
		{
			try
			{
				radio.ProgressChanged += handler;
				radio.EraseFromTo(startaddress, endaddress, bForceErase);
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		/// <summary>
		/// Erases named memory-map sections. The map comes from the CP version and model number,
		/// while the flash size is queried from the radio. If no map record matches, it returns
		/// without erasing. Each section's units are erased one by one from Address to Address +
		/// Size as decimal strings, without force. For example, a unit at 65536 with size 4096
		/// erases "65536" to "69632".
		/// </summary>
		public void EraseRadio(IRadio radio, string cpVersion, string commonModelNum, List<string> sections, ProgressChangedEventHandler handler)
		{
			uint flashStartAddr = 0u;
			uint flashSize = 0u;
			RadioUtilFactory.Instance.GetEntireFlashInfo(radio, out flashStartAddr, out flashSize);
			MemMapVersionMapRecord memMapVersionMapRecord = CommUtil.GetMemMapVersionMapRecord(cpVersion, commonModelNum);
			if (memMapVersionMapRecord == null)
			{
				return;
			}
			MemMapRecord memMapConfig = CommUtil.GetMemMapConfig(memMapVersionMapRecord.MemMapID);
			foreach (string current in sections)
			{
				List<MemMapUnit> list;
				RadioUtilFactory.Instance.GetFlashAddress(memMapConfig, flashSize, radio.HwID, current, out list);
				foreach (MemMapUnit current2 in list)
				{
					this.EraseRadio(radio, current2.Address.ToString(), (current2.Address + current2.Size).ToString(), handler, false);
				}
			}
		}
		/// <summary>
		/// The radio resolves the section names itself, unlike the overload above.
		/// </summary>
		public void EraseRadio(IRadio radio, List<string> sections, ProgressChangedEventHandler handler)
		{
			try
			{
				radio.ProgressChanged += handler;
				radio.EraseRadio(sections);
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		public void CleanCorruptedFlag(IRadio radio)
		{
			radio.CleanCorruptedFlag();
		}
		/// <summary>
		/// Looks up the model through the model-handler singleton by the radio's common model
		/// number.
		/// </summary>
		public IModel ReadModelInfo(IRadio radio)
		{
			string commonModelNumber = radio.CommonModelNumber;
			return ModelHandlerFactorySingleton.GetInstance().GetModel(commonModelNumber);
		}
		/// <summary>
		/// Support is judged by FPHelper from the radio's common model number and CP version.
		/// </summary>
		public bool IsRadioSupportFP(IRadio radio)
		{
			bool result = false;
			if (FPHelper.IsRadioSupportFP(radio.CommonModelNumber, radio.CPVersion))
			{
				result = true;
			}
			return result;
		}
		public bool IsRadioSupportFP(string modelNumber, string cpVersion)
		{
			return FPHelper.IsRadioSupportFP(modelNumber, cpVersion);
		}
		/// <summary>
		/// Returns font and bitmap packs from the merged radio-plus-file header list, or an empty
		/// list when the radio doesn't support flash packs.
		/// </summary>
		public void ReadFontPacksInfo(IRadio radio, out List<PackHeader> packs)
		{
			List<PackHeader> list = null;
			packs = new List<PackHeader>();
			this.ReadAllFPInfo(radio, out list);
			foreach (PackHeader current in list)
			{
				if (current.type == fp_pack_type_t.FP_PACK_FONT || current.type == fp_pack_type_t.FP_PACK_BMP)
				{
					packs.Add(current);
				}
			}
		}
		/// <summary>
		/// Matches a pack whose description, taken from its packid, equals the default radio
		/// language, ignoring case under the invariant culture. A null or empty list gives false.
		/// </summary>
		public bool HasEnglishPack(List<PackHeader> lanPackList)
		{
			if (lanPackList != null && lanPackList.Count > 0)
			{
				foreach (PackHeader current in lanPackList)
				{
					if (string.Compare(FPBase.GetPackDescription(current.packid), CommConstants.RADIO_DEFAULT_LANGUAGE, StringComparison.InvariantCultureIgnoreCase) == 0)
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Reads language packs from the software file without a radio version. An unknown byte
		/// order or empty path gives false before any file access.
		/// </summary>
		public bool HasEnglishPack(string swPath, ByteOrder byteOrder, uint modelType, uint hwID, string hwConfigStr)
		{
			if (byteOrder == ByteOrder.UNKNOWN || string.IsNullOrEmpty(swPath))
			{
				return false;
			}
			List<PackHeader> lanPackList;
			FPHelper.ReadLanguagePacksFromFile(swPath, out lanPackList, "", byteOrder, modelType, hwID, hwConfigStr);
			return this.HasEnglishPack(lanPackList);
		}
		/// <summary>
		/// Splits the merged headers into language packs and the LLP build header. If several LLP
		/// headers appear, the last one wins; llpPack stays null when there is none.
		/// </summary>
		public void ReadLanPacksInfo(IRadio radio, out List<PackHeader> packs, out PackHeader llpPack)
		{
			List<PackHeader> list = null;
			llpPack = null;
			packs = new List<PackHeader>();
			this.ReadAllFPInfo(radio, out list);
			foreach (PackHeader current in list)
			{
				if (current.type == fp_pack_type_t.FP_BUILD_LLP)
				{
					llpPack = current;
				}
				else
				{
					if (current.type == fp_pack_type_t.FP_LANGUAGE_PACK)
					{
						packs.Add(current);
					}
				}
			}
		}
		/// <summary>
		/// Sorts every merged header into exactly one bucket: language packs, font and bitmap
		/// packs, the LLP header (last one wins), or everything else.
		/// </summary>
		public void ReadFlashPacksInfo(IRadio radio, out List<PackHeader> lanPacks, out List<PackHeader> fontPacks, out List<PackHeader> otherPacks, out PackHeader llpPack)
		{
			List<PackHeader> list = null;
			lanPacks = new List<PackHeader>();
			fontPacks = new List<PackHeader>();
			otherPacks = new List<PackHeader>();
			llpPack = null;
			this.ReadAllFPInfo(radio, out list);
			foreach (PackHeader current in list)
			{
				switch (current.type)
				{
				case fp_pack_type_t.FP_LANGUAGE_PACK:
					lanPacks.Add(current);
					break;
				case fp_pack_type_t.FP_PACK_FONT:
				case fp_pack_type_t.FP_PACK_BMP:
					fontPacks.Add(current);
					break;
				case fp_pack_type_t.FP_BUILD_LLP:
					llpPack = current;
					break;
				default:
					otherPacks.Add(current);
					break;
				}
			}
		}
		/// <summary>
		/// Like ReadLanPacksInfo but without the LLP header.
		/// </summary>
		public void ReadRadioLPInfo(IRadio radio, out List<PackHeader> packs)
		{
			List<PackHeader> list = null;
			packs = new List<PackHeader>();
			this.ReadAllFPInfo(radio, out list);
			foreach (PackHeader current in list)
			{
				if (current.type == fp_pack_type_t.FP_LANGUAGE_PACK)
				{
					packs.Add(current);
				}
			}
		}
		/// <summary>
		/// Reads only what the radio reports, with no software-file merge, unlike ReadRadioLPInfo.
		/// </summary>
		public void ReadOnlyRadioLPInfo(IRadio radio, out List<PackHeader> packs)
		{
			packs = new List<PackHeader>();
			if (!this.IsRadioSupportFP(radio))
			{
				return;
			}
			List<PackHeader> list = new List<PackHeader>();
			this.ReadFPInfoFromRadio(radio, out list);
			foreach (PackHeader current in list)
			{
				if (current.type == fp_pack_type_t.FP_LANGUAGE_PACK)
				{
					packs.Add(current);
				}
			}
		}
		/// <summary>
		/// Returns the first LLP header the radio itself reports, or null when there is none or
		/// flash packs aren't supported.
		/// </summary>
		public void ReadOnlyRadioLLPInfo(IRadio radio, out PackHeader llpPackInfo)
		{
			llpPackInfo = null;
			if (!this.IsRadioSupportFP(radio))
			{
				return;
			}
			List<PackHeader> list = new List<PackHeader>();
			this.ReadFPInfoFromRadio(radio, out list);
			foreach (PackHeader current in list)
			{
				if (current.type == fp_pack_type_t.FP_BUILD_LLP)
				{
					llpPackInfo = current;
					return;
				}
			}
		}
		/// <summary>
		/// Picks language packs from a firmware file by their descriptions. Each entry of languages
		/// is trimmed in place, so the caller's list changes too. The loop runs backward so
		/// RemoveAt doesn't shift entries not yet visited. A pack survives only if it is a language
		/// pack whose description is an exact, case-sensitive entry in languages, and survivors are
		/// marked selected. An empty name or empty language list returns an empty list without
		/// reading the file.
		/// </summary>
		public List<PackHeader> GetLPInfoFromName(ByteOrder byteOrder, string fwName, List<string> languages, string radioVersion, uint radioModelType, uint hwID, string hwConfigStr)
		{
			List<PackHeader> list = new List<PackHeader>();
			if (!string.IsNullOrEmpty(fwName) && languages != null && languages.Count != 0)
			{
				for (int i = 0; i < languages.Count; i++)
				{
					languages[i] = languages[i].Trim();
				}
				// The file is read after trimming, so the comparisons below use trimmed names.
				FPHelper.ReadLanguagePacksFromFile(fwName, out list, radioVersion, byteOrder, radioModelType, hwID, hwConfigStr);
				for (int j = list.Count - 1; j >= 0; j--)
				{
					PackHeader packHeader = list[j];
					string packDescription = FPBase.GetPackDescription(packHeader.packid);
					if (packHeader.type != fp_pack_type_t.FP_LANGUAGE_PACK || !languages.Contains(packDescription))
					{
						list.RemoveAt(j);
					}
					else
					{
						packHeader.select = true;
					}
				}
			}
			return list;
		}
		/// <summary>
		/// Copies the firmware-defined pack headers reported by the radio into an array.
		/// </summary>
		public void ReadRadioFPVerInfo(IRadio radio, out PackHeader[] fpVerInfoList)
		{
			List<PackHeader> list = new List<PackHeader>();
			radio.ReadRadioFWDefinedPackheader(out list);
			fpVerInfoList = list.ToArray();
		}
		/// <summary>
		/// Writes the chosen language packs from a firmware file, reporting section progress
		/// through the processor. The file's flash pack headers are read first; only when the file
		/// has none is the radio's current header read, so the merge then describes what is already
		/// on the radio. The merged list and the caller's choices build the list to write, and a
		/// null result writes nothing and raises no error. Before writing, Gemstone radios must
		/// pass the bitmap check and others the language-pack check; a failure throws
		/// RF_LANGPACKSAPPLYFAIL.
		/// </summary>
		public void WriteRadioLP(IRadio radio, List<PackHeader> packs, string toFwFilePathName, ProgressProcessor processor)
		{
			try
			{
				// The handler removed in finally is a new delegate, but delegates over the same
				// method and target compare equal, so removal still works.
				radio.ProgressChanged += new ProgressChangedEventHandler(processor.ReportSectionProgress);
				List<PackHeader> currentFlashPack = new List<PackHeader>();
				List<PackHeader> newSwPackList = null;
				List<PackHeader> packList = null;
				uint modelType;
				try
				{
					// A ModelType that throws is treated as model type 0 for the FPHelper calls.
					modelType = (uint)radio.ModelType;
				}
				catch (Exception)
				{
					modelType = 0u;
				}
				if (radio.ByteOrder == ByteOrder.UNKNOWN)
				{
					throw new CCustomException(CommRC.UNSUPPORTED_PLATFORM.ToString());
				}
				FPHelper.ReadFlashPacksFromFile(toFwFilePathName, out newSwPackList, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID, radio.HwConfigString);
				if (newSwPackList.Count == 0)
				{
					radio.ReadRadioPackHeader(out currentFlashPack);
				}
				// Steps the processor to the next section once the packs are read, so the write
				// reports progress in that section.
				processor.MoveToNextSection();
				FPHelper.MergePackHeaders(currentFlashPack, newSwPackList, out packList);
				List<PackHeader> list = FPHelper.ConstructPackList(packs, packList);
				if (list != null)
				{
					if (CommUtil.IsGemstonePlatform(radio))
					{
						if (!FPHelper.CanWriteGemstoneBMPFP(radio, list, packList, toFwFilePathName, radio.RadioVersion))
						{
							throw new CCustomException(ROErrorCode.RF_LANGPACKSAPPLYFAIL.ToString());
						}
					}
					else
					{
						if (!FPHelper.CanWriteLanguagePacks(radio, list, packList, toFwFilePathName, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID))
						{
							throw new CCustomException(ROErrorCode.RF_LANGPACKSAPPLYFAIL.ToString());
						}
					}
					radio.WriteLanguagePacks(list, toFwFilePathName);
				}
			}
			finally
			{
				radio.ProgressChanged -= new ProgressChangedEventHandler(processor.ReportSectionProgress);
			}
		}
		/// <summary>
		/// Same flow as the ProgressProcessor overload, with the caller's handler and no section
		/// step.
		/// </summary>
		public void WriteRadioLP(IRadio radio, List<PackHeader> packs, string toFwFilePathName, ProgressChangedEventHandler handler)
		{
			try
			{
				radio.ProgressChanged += handler;
				List<PackHeader> currentFlashPack = new List<PackHeader>();
				List<PackHeader> newSwPackList = null;
				List<PackHeader> packList = null;
				uint modelType;
				try
				{
					modelType = (uint)radio.ModelType;
				}
				catch (Exception)
				{
					modelType = 0u;
				}
				if (radio.ByteOrder == ByteOrder.UNKNOWN)
				{
					throw new CCustomException(CommRC.UNSUPPORTED_PLATFORM.ToString());
				}
				FPHelper.ReadFlashPacksFromFile(toFwFilePathName, out newSwPackList, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID, radio.HwConfigString);
				if (newSwPackList.Count == 0)
				{
					radio.ReadRadioPackHeader(out currentFlashPack);
				}
				FPHelper.MergePackHeaders(currentFlashPack, newSwPackList, out packList);
				List<PackHeader> list = FPHelper.ConstructPackList(packs, packList);
				if (list != null)
				{
					if (CommUtil.IsGemstonePlatform(radio))
					{
						if (!FPHelper.CanWriteGemstoneBMPFP(radio, list, packList, toFwFilePathName, radio.RadioVersion))
						{
							throw new CCustomException(ROErrorCode.RF_LANGPACKSAPPLYFAIL.ToString());
						}
					}
					else
					{
						if (!FPHelper.CanWriteLanguagePacks(radio, list, packList, toFwFilePathName, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID))
						{
							throw new CCustomException(ROErrorCode.RF_LANGPACKSAPPLYFAIL.ToString());
						}
					}
					radio.WriteLanguagePacks(list, toFwFilePathName);
				}
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		/// <summary>
		/// Validates language packs against a stored radio description rather than packs read from
		/// a radio. The software path is the radio's default firmware if that file exists,
		/// otherwise one resolved from the radio version. The LLP header, when present, joins both
		/// the chosen list and the full list so the check includes it. A live radio is opened by
		/// CPUID only for the check and released by the using block. A failed check throws
		/// ROMA_LPAPPLY_FAIL.
		/// </summary>
		public void ValidateLP(RadioInfoBase radioBase, List<PackHeader> packs)
		{
			if (radioBase == null)
			{
				throw new CCustomException(ROErrorCode.ROMA_LPAPPLY_FAIL.ToString(), "Some key parameters are NULL!");
			}
			List<PackHeader> allPacks = radioBase.GetAllPacks();
			uint modelType;
			try
			{
				modelType = (uint)radioBase.ModelType;
			}
			catch (Exception)
			{
				modelType = 0u;
			}
			List<PackHeader> list = FPHelper.ConstructPackList(packs, allPacks);
			string text = string.Empty;
			if (File.Exists(radioBase.RadioDefaultFWPath))
			{
				text = radioBase.RadioDefaultFWPath;
			}
			else
			{
				text = FPHelper.GetSwPathViaSwName(radioBase.RadioVersion);
			}
			PackHeader pLLP = radioBase.GetLLP();
			if (pLLP != null)
			{
				list.Add(pLLP);
				allPacks.Add(pLLP);
			}
			if (list != null)
			{
				string cPUID = radioBase.CPUID;
				CpsDeviceInfoEventArgs deviceInfo = DeviceManagerSingleton.Instance.GetDeviceInfo(cPUID);
				// Gemstone is decided from the model matching the device manager's common model
				// number for this CPUID, not from radioBase.
				if (CommUtil.IsGemstonePlatform(ModelHandlerFactorySingleton.GetInstance().GetModel(deviceInfo.CommonModelNumber)))
				{
					using (SmartRadioAllocator smartRadioAllocator = new SmartRadioAllocator(radioBase.CPUID, -1))
					{
						if (!FPHelper.CanWriteGemstoneBMPFP(smartRadioAllocator.Radio, list, allPacks, text, radioBase.RadioVersion))
						{
							throw new CCustomException(ROErrorCode.ROMA_LPAPPLY_FAIL.ToString(), "Language packs validation failed!");
						}
						return;
					}
				}
				using (SmartRadioAllocator smartRadioAllocator2 = new SmartRadioAllocator(radioBase.CPUID, -1))
				{
					if (!FPHelper.CanWriteLanguagePacks(smartRadioAllocator2.Radio, list, allPacks, text, radioBase.RadioVersion, smartRadioAllocator2.Radio.ByteOrder, modelType, smartRadioAllocator2.Radio.HwID))
					{
						throw new CCustomException(ROErrorCode.ROMA_LPAPPLY_FAIL.ToString(), "Language packs validation failed!");
					}
				}
			}
		}
		/// <summary>
		/// Validates against a connected radio. Language packs are read from the software path
		/// resolved from the radio version, and when that file yields none, the radio's current
		/// headers are used instead. An unknown byte order throws before the file is read. pLLP,
		/// when given, is added to both lists as in the other overload.
		/// </summary>
		public void ValidateLP(IRadio radio, List<PackHeader> packs, PackHeader pLLP)
		{
			List<PackHeader> currentFlashPack = new List<PackHeader>();
			List<PackHeader> newSwPackList = null;
			List<PackHeader> packList = null;
			uint modelType;
			try
			{
				modelType = (uint)radio.ModelType;
			}
			catch (Exception)
			{
				modelType = 0u;
			}
			string swName = FPHelper.GetSwPathViaSwName(radio.RadioVersion);
			if (radio.ByteOrder == ByteOrder.UNKNOWN)
			{
				throw new CCustomException(CommRC.UNSUPPORTED_PLATFORM.ToString());
			}
			FPHelper.ReadLanguagePacksFromFile(swName, out newSwPackList, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID, radio.HwConfigString);
			if (newSwPackList.Count == 0)
			{
				radio.ReadRadioPackHeader(out currentFlashPack);
			}
			FPHelper.MergePackHeaders(currentFlashPack, newSwPackList, out packList);
			List<PackHeader> list = FPHelper.ConstructPackList(packs, packList);
			if (pLLP != null)
			{
				list.Add(pLLP);
				packList.Add(pLLP);
			}
			if (list != null)
			{
				if (CommUtil.IsGemstonePlatform(radio))
				{
					if (!FPHelper.CanWriteGemstoneBMPFP(radio, list, packList, swName, radio.RadioVersion))
					{
						throw new CCustomException(ROErrorCode.ROMA_LPAPPLY_FAIL.ToString(), "Language packs validation failed!");
					}
					return;
				}
				else
				{
					if (!FPHelper.CanWriteLanguagePacks(radio, list, packList, swName, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID))
					{
						throw new CCustomException(ROErrorCode.ROMA_LPAPPLY_FAIL.ToString(), "Language packs validation failed!");
					}
				}
			}
		}
		/// <summary>
		/// Reads 14 bytes from offset 0 of the FDI root block and keeps the bytes before the first
		/// zero, each cast straight to a char. For example, bytes 52 31 2E 32 00 give "R1.2".
		/// Without a zero byte, all 14 bytes are used.
		/// </summary>
		public string ReadRadioSWVersionFromCP(IRadio radio)
		{
			byte[] array = radio.ReadCPData(CommConstants.FDI_ROOT_BLOCK_ID.ToString(), 0u, 14);
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				byte b = array[i];
				if (b == 0)
				{
					break;
				}
				stringBuilder.Append((char)b);
			}
			return stringBuilder.ToString();
		}
		public string ReadRadioCPVersion(IRadio radio)
		{
			string result = string.Empty;
			result = radio.CPVersion;
			return result;
		}
		/// <summary>
		/// Lists the .z19 files in swPath that carry the radio's software version. The version is
		/// read from the codeplug once, on the first file: dots become spaces, all whitespace is
		/// removed and the result is upper-cased, so "r1.2 a" becomes "R12A". A file matches when
		/// its upper-cased base name parses as a SoftWareName with the same release type, platform
		/// ID and pure version string. If the radio's own version doesn't parse, the loop stops and
		/// the list is empty. Any exception other than CCustomException is wrapped as
		/// GENERIC_FAILURE.
		/// </summary>
		public List<string> GetRadioSWInfoSet(IRadio radio, string swPath)
		{
			List<string> list = new List<string>();
			string text = string.Empty;
			try
			{
				StringCollection stringCollection = FileSystem.SearchDirectory(swPath, "*.z19", false);
				if (stringCollection != null)
				{
					foreach (string current in stringCollection)
					{
						if (string.IsNullOrEmpty(text))
						{
							text = this.ReadRadioSWVersionFromCP(radio);
							text = text.Replace('.', ' ');
							text = Regex.Replace(text, "\\s", "");
							text = text.ToUpperInvariant();
						}
						SoftWareName softWareName = SoftWareName.ValidateSoftWareName(text);
						if (softWareName == null)
						{
							break;
						}
						SoftWareName softWareName2 = SoftWareName.ValidateSoftWareName(Path.GetFileNameWithoutExtension(current).ToUpperInvariant());
						if (softWareName2 != null && softWareName.ReleaseType == softWareName2.ReleaseType && softWareName.PlatformID == softWareName2.PlatformID && softWareName.PureVersionStr == softWareName2.PureVersionStr)
						{
							list.Add(current);
						}
					}
				}
			}
			catch (CCustomException ex)
			{
				LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME).Error(ex, "Radio Operation Error");
				throw;
			}
			catch (Exception ex2)
			{
				throw new CCustomException(CommRC.GENERIC_FAILURE.ToString(), "Generic exception", ex2);
			}
			return list;
		}
		public void WriteSoftware(IRadio radio, string swFilePath, ProgressChangedEventHandler handler)
		{
			try
			{
				radio.ProgressChanged += handler;
				radio.WriteSoftware(swFilePath);
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		/// <summary>
		/// Writes a firmware image chosen by its lower-cased extension. For .z19 the firmware
		/// S-record inside the container is used; for .s19 and .srec the file itself is loaded. In
		/// both cases raw NAND data is written with WriteNandData on Gemstone radios only and
		/// rejected with NOT_SUPPORT_ERROR elsewhere, while other data is written as a memory
		/// image. Any other extension writes nothing and raises no error.
		/// </summary>
		public void WriteFlashImage(IRadio radio, string swFilePath, ProgressChangedEventHandler handler)
		{
			try
			{
				NandRecord nandRecord = new NandRecord();
				radio.ProgressChanged += handler;
				string extension = Path.GetExtension(swFilePath);
				extension = extension.ToLower(CultureInfo.CurrentCulture);
				if (extension == ".z19")
				{
					SRecord firmwareRecord = new Z19File(swFilePath).FirmwareRecord;
					if (firmwareRecord != null)
					{
						if (nandRecord.IsNandRawData(firmwareRecord))
						{
							if (CommUtil.IsGemstonePlatform(radio))
							{
								radio.WriteNandData(swFilePath);
							}
							else
							{
								throw new CCustomException(CommRC.NOT_SUPPORT_ERROR.ToString(), "Not supported exception");
							}
						}
						else
						{
							MemoryImage image = firmwareRecord.Image;
							radio.WriteImage(image);
						}
					}
					else
					{
						throw new CCustomException(CommRC.PARAMETER_ERROR.ToString(), "No proper s19 in z19 file");
					}
				}
				else
				{
					if (extension == ".s19" || extension == ".srec")
					{
						if (string.IsNullOrEmpty(swFilePath))
						{
							throw new CCustomException(CommRC.PROG_SEQUENCE_NULL_ERROR.ToString(), "software path is null");
						}
						if (nandRecord.IsNandRawData(swFilePath))
						{
							if (CommUtil.IsGemstonePlatform(radio))
							{
								radio.WriteNandData(swFilePath);
							}
							else
							{
								throw new CCustomException(CommRC.NOT_SUPPORT_ERROR.ToString(), "Not supported exception");
							}
						}
						else
						{
							SRecord sRecord = new SRecord();
							if (sRecord.LoadFromFile(swFilePath))
							{
								sRecord.Image.CompactUnits();
								radio.WriteImage(sRecord.Image);
							}
							else
							{
								LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME).Error("Invalid image file {0}!", new object[]
								{
									swFilePath
								});
								// A file that fails to load is logged by path before the error is
								// thrown.
								throw new CCustomException(CommRC.INVALID_SW_FILE_ERROR.ToString(), "Invalid image file!");
							}
						}
					}
				}
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		public MemoryImage ReadKeys(IRadio radio, ProgressChangedEventHandler handler)
		{
			MemoryImage result;
			try
			{
				radio.ProgressChanged += handler;
				result = radio.ReadKeys();
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
			return result;
		}
		/// <summary>
		/// A null or empty key image is skipped, so the call then only attaches and removes the
		/// handler.
		/// </summary>
		public void WriteKeys(IRadio radio, MemoryImage keyImage, ProgressChangedEventHandler handler)
		{
			try
			{
				radio.ProgressChanged += handler;
				if (keyImage != null && keyImage.Count != 0)
				{
					radio.WriteKeys(keyImage);
				}
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		public void EraseKeys(IRadio radio, ProgressChangedEventHandler handler)
		{
			try
			{
				radio.ProgressChanged += handler;
				radio.EraseKeys();
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		/// <summary>
		/// Resolves the flashstrap in two steps. A raw name is built from the CP version, the
		/// radio's model number and its hardware config sections. The pack manager's flashstrap
		/// metadata for that name is then fetched, and its first entry is the name passed to the
		/// radio. An empty raw name, empty metadata or an empty first entry throws.
		/// </summary>
		public void UpdateFlashstrap(IRadio radio, ushort modelType, string cpVersion, ProgressChangedEventHandler handler)
		{
			try
			{
				radio.ProgressChanged += handler;
				string text = CommUtil.GetFlashstrapFileName(cpVersion, radio.CommonModelNumber, radio.HwConfigSections);
				if (string.IsNullOrEmpty(text))
				{
					throw new CCustomException(CommRC.PROG_SEQUENCE_NULL_ERROR.ToString(), "raw flashstrapName is empty");
				}
				string[] metadata = PackManagerSingleton.Instance.GetMetadata(MetadataType.FLASHSTRAP, string.Empty, text, string.Empty, string.Empty, string.Empty);
				if (metadata.Length < 1)
				{
					throw new CCustomException(CommRC.GENERIC_FAILURE.ToString(), "Invalid flashstrap metadata");
				}
				text = metadata[0];
				if (string.IsNullOrEmpty(text))
				{
					throw new CCustomException(CommRC.PROG_SEQUENCE_NULL_ERROR.ToString(), "flashstrapName is empty");
				}
				radio.UpdateFlashstrap(text);
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		public void MigrateFDT(IRadio radio, ushort srcModelType, ushort dstModelType, string srcCPVer, string dstCPVer)
		{
			radio.MigrateFDT(srcModelType, dstModelType, srcCPVer, dstCPVer);
		}
		public string ReadRadioSN(IRadio radio)
		{
			return radio.SerialNumber;
		}
		/// <summary>
		/// Reads the ISSI field from the codeplug root data and reverses its bytes before
		/// BitConverter.ToUInt32, which uses the host byte order. On a little-endian host, field
		/// bytes 00 00 01 02 become 02 01 00 00 and yield 258. The field must supply at least four
		/// bytes.
		/// </summary>
		public string ReadRadioISSI(IRadio radio)
		{
			byte[] array = this.ReadRadioCPFeild(radio, "/cp_all_t/cp_root_block/root_data/issi");
			Array.Reverse(array);
			return BitConverter.ToUInt32(array, 0).ToString();
		}
		/// <summary>
		/// Returns new units copied from the radio's memory map for a zone. The codeplug zone needs
		/// exactly one CP section unit; the entire zone is one unit from GetEntireFlashInfo; the
		/// software zone is every FW section unit. A missing section throws INVALID_MAP_ZONE, and
		/// any other zone throws NOT_SUPPORT_ERROR.
		/// </summary>
		public void GetFlashAddress(IRadio radio, string selZone, out List<MemMapUnit> memMapSet)
		{
			memMapSet = new List<MemMapUnit>();
			if (selZone == CommConstants.MEM_REGION_CODEPLUG)
			{
				if (radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION] == null || radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION].Count != 1)
				{
					throw new CCustomException(CommRC.INVALID_MAP_ZONE.ToString());
				}
				MemMapUnit memMapUnit = new MemMapUnit();
				memMapUnit.Address = radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION][0].Address;
				memMapUnit.Size = radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION][0].Size;
				memMapSet.Add(memMapUnit);
				return;
			}
			else
			{
				if (selZone == CommConstants.MEM_REGION_ENTIRE)
				{
					uint startAddr = 0u;
					uint size = 0u;
					this.GetEntireFlashInfo(radio, out startAddr, out size);
					MemMapUnit memMapUnit = new MemMapUnit();
					memMapUnit.Address = startAddr;
					memMapUnit.Size = size;
					memMapSet.Add(memMapUnit);
					return;
				}
				if (selZone == CommConstants.MEM_REGION_SOFTWARE)
				{
					if (radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_FW_SECTION] == null)
					{
						throw new CCustomException(CommRC.INVALID_MAP_ZONE.ToString());
					}
					for (int i = 0; i < radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_FW_SECTION].Count; i++)
					{
						MemMapUnit memMapUnit = new MemMapUnit();
						memMapUnit.Address = radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_FW_SECTION][i].Address;
						memMapUnit.Size = radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_FW_SECTION][i].Size;
						memMapSet.Add(memMapUnit);
					}
					return;
				}
				throw new CCustomException(CommRC.NOT_SUPPORT_ERROR.ToString(), "Not Support Zone");
			}
		}
		/// <summary>
		/// The start address comes from the CPU type record for the radio's HwID, and the size from
		/// the flash type record for the vendor and flash IDs the radio reports. A missing CPU
		/// record throws INVALID_MAP_ZONE.
		/// </summary>
		public void GetEntireFlashInfo(IRadio radio, out uint startAddr, out uint size)
		{
			startAddr = 0u;
			size = 0u;
			FlashTypeRecord flashTypeRecord = null;
			CPUTypeRecord cpuTypeConfig = CommUtil.GetCpuTypeConfig(radio.HwID);
			if (cpuTypeConfig == null)
			{
				throw new CCustomException(CommRC.INVALID_MAP_ZONE.ToString());
			}
			startAddr = cpuTypeConfig.StartAddress;
			uint vendorID = 0u;
			uint flashID = 0u;
			radio.GetFlashType(out vendorID, out flashID);
			flashTypeRecord = CommUtil.GetRadioFlashTypeConfig(vendorID, flashID);
			size = flashTypeRecord.Size;
		}
		/// <summary>
		/// Covers the same zones as the radio overload, but from a memory-map record, so no radio
		/// is needed. The entire zone starts at the CPU start address for hwID and uses the
		/// caller's flashSize.
		/// </summary>
		public void GetFlashAddress(MemMapRecord memMap, uint flashSize, uint hwID, string selZone, out List<MemMapUnit> memMapSet)
		{
			memMapSet = new List<MemMapUnit>();
			if (selZone == CommConstants.MEM_REGION_CODEPLUG)
			{
				if (memMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION] == null || memMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION].Count != 1)
				{
					throw new CCustomException(CommRC.INVALID_MAP_ZONE.ToString());
				}
				MemMapUnit memMapUnit = new MemMapUnit();
				memMapUnit.Address = memMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION][0].Address;
				memMapUnit.Size = memMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION][0].Size;
				memMapSet.Add(memMapUnit);
				return;
			}
			else
			{
				if (selZone == CommConstants.MEM_REGION_ENTIRE)
				{
					CPUTypeRecord cpuTypeConfig = CommUtil.GetCpuTypeConfig(hwID);
					if (cpuTypeConfig == null)
					{
						throw new CCustomException(CommRC.INVALID_MAP_ZONE.ToString());
					}
					MemMapUnit memMapUnit = new MemMapUnit();
					memMapUnit.Address = cpuTypeConfig.StartAddress;
					memMapUnit.Size = flashSize;
					memMapSet.Add(memMapUnit);
					return;
				}
				if (selZone == CommConstants.MEM_REGION_SOFTWARE)
				{
					if (memMap.MapDefinition[CommConstants.MEM_MAP_FW_SECTION] == null)
					{
						throw new CCustomException(CommRC.INVALID_MAP_ZONE.ToString());
					}
					for (int i = 0; i < memMap.MapDefinition[CommConstants.MEM_MAP_FW_SECTION].Count; i++)
					{
						MemMapUnit memMapUnit = new MemMapUnit();
						memMapUnit.Address = memMap.MapDefinition[CommConstants.MEM_MAP_FW_SECTION][i].Address;
						memMapUnit.Size = memMap.MapDefinition[CommConstants.MEM_MAP_FW_SECTION][i].Size;
						memMapSet.Add(memMapUnit);
					}
					return;
				}
				throw new CCustomException(CommRC.NOT_SUPPORT_ERROR.ToString(), "Not Support Zone");
			}
		}
		/// <summary>
		/// Delegates with 28 as srecordDataBytes.
		/// </summary>
		public void FlashReport(IRadio radio, string selZone, string fileToExport, uint startAddr, uint endAddr, ProgressChangedEventHandler handler)
		{
			this.FlashReport(radio, selZone, fileToExport, startAddr, endAddr, 28u, handler);
		}
		/// <summary>
		/// Reads a flash region and saves it as an S-record file. The zone picks the range: the
		/// single codeplug unit, the whole flash, or an inclusive caller range whose size is end
		/// minus start plus one. For example, start 4096 and end 8191 read 4096 bytes. The NAND raw
		/// zone uses the same range rule but writes its file directly through ReadNandData, on
		/// Gemstone radios only, and returns early.
		/// </summary>
		public void FlashReport(IRadio radio, string selZone, string fileToExport, uint startAddr, uint endAddr, uint srecordDataBytes, ProgressChangedEventHandler handler)
		{
			uint readAddr = 0u;
			uint readSize = 0u;
			try
			{
				radio.ProgressChanged += handler;
				CPUTypeRecord cpuTypeConfig = CommUtil.GetCpuTypeConfig(radio.HwID);
				if (selZone == CommConstants.MEM_REGION_CODEPLUG)
				{
					List<MemMapUnit> list = radio.MemoryMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION];
					if (list == null || list.Count != 1)
					{
						throw new CCustomException(CommRC.INVALID_MAP_ZONE.ToString());
					}
					MemMapUnit memMapUnit = list[0];
					readAddr = memMapUnit.Address;
					readSize = memMapUnit.Size;
				}
				else
				{
					if (selZone == CommConstants.MEM_REGION_ENTIRE)
					{
						uint vendorID = 0u;
						uint flashSize = 0u;
						readAddr = cpuTypeConfig.StartAddress;
						radio.GetFlashType(out vendorID, out flashSize);
						readSize = CommUtil.GetRadioFlashTypeConfig(vendorID, flashSize).Size;
					}
					else
					{
						if (selZone == CommConstants.MEM_REGION_FLASH_RANGE)
						{
							// End must be strictly greater than start, so equal addresses are
							// rejected.
							if (endAddr <= startAddr)
							{
								throw new CCustomException(CommRC.INCONSISTENT_START_END_ADDRESS.ToString());
							}
							readSize = endAddr - startAddr + 1u;
							readAddr = startAddr;
						}
						else
						{
							if (selZone == CommConstants.MEM_REGION_NAND_RAW_DATA)
							{
								if (endAddr <= startAddr)
								{
									throw new CCustomException(CommRC.INCONSISTENT_START_END_ADDRESS.ToString());
								}
								readSize = endAddr - startAddr + 1u;
								readAddr = startAddr;
								if (CommUtil.IsGemstonePlatform(radio))
								{
									radio.ReadNandData(readAddr.ToString(), readSize, fileToExport);
									return;
								}
								throw new CCustomException(CommRC.NOT_SUPPORT_ERROR.ToString(), "Not supported exception");
							}
						}
					}
				}
				// The address is passed to ReadImage as a decimal string.
				MemoryImage image = radio.ReadImage(readAddr.ToString(), readSize);
				SRecord sRecord = new SRecord();
				// The S-record header records the byte order: LSB CPUs are tagged with EBO_INTEL
				// and all others with EBO_PRITATRO.
				string extraInfo = "^s=Flash Report^o=";
				if (cpuTypeConfig.ByteOrder == ByteOrder.LSB)
				{
					extraInfo += string.Format("{0:D}", CommConstants.EBO_INTEL);
				}
				else
				{
					extraInfo += string.Format("{0:D}", CommConstants.EBO_PRITATRO);
				}
				sRecord.LoadFromImage(image, extraInfo, (int)srecordDataBytes);
				sRecord.WriteToS19(fileToExport);
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		/// <summary>
		/// Runs the radio's FDT test command. Any exception is swallowed, so strResult, which
		/// starts as "Task not executed", is the caller's only report of the outcome.
		/// </summary>
		public void TestFdtCmd(IRadio radio, TestFDTCmdInfo fdtInfo, ProgressChangedEventHandler handler, out string strResult)
		{
			strResult = "Task not executed";
			try
			{
				radio.TestFdtCmd(fdtInfo, handler, out strResult);
			}
			catch (Exception)
			{
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		/// <summary>
		/// Passes an empty time-ticks string to the device manager.
		/// </summary>
		public bool CreateUartRadio(string portName)
		{
			return DeviceManagerSingleton.Instance.CreateUARTRadio(portName, string.Empty);
		}
		public bool CreateUartRadio(string portName, string timeTicksStr)
		{
			return DeviceManagerSingleton.Instance.CreateUARTRadio(portName, timeTicksStr);
		}
		public bool CreateDummyRPRadio(string location)
		{
			return DeviceManagerSingleton.Instance.CreateDummyRPRadio(location);
		}
		/// <summary>
		/// Computes a field's offset within its depth-2 data structure in the codeplug for
		/// cpVerion. Walking upward, it adds the offset of every ancestor below depth 2 to the
		/// field's own offset; the depth-2 node's own offset isn't added. For example, a field at 4
		/// inside a record at 16 inside the structure gives 20. Fields shallower than depth 2, or
		/// under a node named "header", throw FIELD_LESS_THAN_2_LEVEL; running out of parents
		/// throws FIELD_SUCCESTOR_NOT_FOUND.
		/// </summary>
		private int GetFieldOffset(string fieldFullPath, string cpVerion, out int bitLength)
		{
			bitLength = 0;
			ICodeplug codeplug = CodeplugPoolSingleton.Instance.GetCodeplug(cpVerion, null);
			if (codeplug == null)
			{
				throw new CCustomException(ROErrorCode.CP_VERSION_NOT_FOUND.ToString(), cpVerion);
			}
			ICpField cpField = codeplug.CpElementTable.GetRecord(fieldFullPath) as ICpField;
			if (cpField == null)
			{
				throw new CCustomException(ROErrorCode.FULLPATH_NOT_FOUND.ToString(), fieldFullPath);
			}
			if (RadioOperationHelper.GetNodeDepth(cpField) < 2)
			{
				throw new CCustomException(ROErrorCode.FIELD_LESS_THAN_2_LEVEL.ToString(), fieldFullPath);
			}
			ICpTreeNode cpTreeNode = cpField.ParentTreeNode;
			int offset = cpField.Offset;
			while (!this.IsDataStruct(cpTreeNode) && cpTreeNode != null)
			{
				if (cpTreeNode.StringId == "header")
				{
					throw new CCustomException(ROErrorCode.FIELD_LESS_THAN_2_LEVEL.ToString(), fieldFullPath);
				}
				offset += cpTreeNode.Offset;
				cpTreeNode = cpTreeNode.ParentTreeNode;
			}
			if (cpTreeNode == null)
			{
				throw new CCustomException(ROErrorCode.FIELD_SUCCESTOR_NOT_FOUND.ToString(), fieldFullPath);
			}
			bitLength = cpField.BitLength;
			return offset;
		}
		/// <summary>
		/// Reads a codeplug field from the radio's FDI root block at the offset from
		/// GetFieldOffset. The bit length is cut down to whole bytes, so 32 bits read 4 bytes and
		/// 12 bits read 1.
		/// </summary>
		private byte[] ReadRadioCPFeild(IRadio radio, string fieldFullPath)
		{
			string cPVersion = radio.CPVersion;
			string commonModelNumber = radio.CommonModelNumber;
			int bitLength;
			int fieldOffset = this.GetFieldOffset(fieldFullPath, cPVersion, out bitLength);
			bitLength /= 8;
			return radio.ReadCPData(CommConstants.FDI_ROOT_BLOCK_ID.ToString(), (uint)fieldOffset, (ushort)bitLength);
		}
		/// <summary>
		/// The data-structure level is taken as depth 2 of the codeplug tree.
		/// </summary>
		private bool IsDataStruct(ICpTreeNode treeNode)
		{
			return RadioOperationHelper.GetNodeDepth(treeNode) == 2;
		}
		/// <summary>
		/// Merges the radio's pack headers with those read from the software side for the same
		/// radio. Returns an empty list without touching the radio when flash packs aren't
		/// supported.
		/// </summary>
		private void ReadAllFPInfo(IRadio radio, out List<PackHeader> packs)
		{
			packs = new List<PackHeader>();
			if (!this.IsRadioSupportFP(radio))
			{
				return;
			}
			List<PackHeader> mergePacks = null;
			List<PackHeader> list = null;
			List<PackHeader> radioPacks = null;
			packs = new List<PackHeader>();
			this.ReadFPInfoFromRadio(radio, out radioPacks);
			this.ReadFPInfoFromFile(radio, out list);
			FPHelper.MergePackHeaders(radioPacks, list, out mergePacks);
			packs = mergePacks;
		}
		/// <summary>
		/// When flash packs aren't supported, packs ends up null rather than empty; every caller in
		/// this class checks support first.
		/// </summary>
		private void ReadFPInfoFromRadio(IRadio radio, out List<PackHeader> packs)
		{
			List<PackHeader> list = null;
			packs = new List<PackHeader>();
			if (this.IsRadioSupportFP(radio))
			{
				radio.ReadRadioPackHeader(out list);
			}
			packs = list;
		}
		/// <summary>
		/// Reads language packs using an empty file path plus the radio version and hardware
		/// details. An unknown byte order throws, and packs stays empty when flash packs aren't
		/// supported.
		/// </summary>
		private void ReadFPInfoFromFile(IRadio radio, out List<PackHeader> packs)
		{
			List<PackHeader> list = null;
			packs = new List<PackHeader>();
			uint modelType;
			try
			{
				modelType = (uint)radio.ModelType;
			}
			catch (Exception)
			{
				modelType = 0u;
			}
			if (this.IsRadioSupportFP(radio))
			{
				if (radio.ByteOrder == ByteOrder.UNKNOWN)
				{
					throw new CCustomException(CommRC.UNSUPPORTED_PLATFORM.ToString());
				}
				FPHelper.ReadLanguagePacksFromFile(string.Empty, out list, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID, radio.HwConfigString);
				packs = list;
			}
		}
		/// <summary>
		/// Requires the radio to be in MassStorage mode, checked before the handler is attached.
		/// </summary>
		public void CollectPicture(IRadio radio, string folderPath, string destFile, bool bDelete, out int fileCount, ProgressChangedEventHandler handler)
		{
			try
			{
				if (radio.Profile.DeviceMode != DeviceMode.MassStorage)
				{
					throw new CCustomException(CommRC.DEVICE_MODE_ERROR.ToString());
				}
				radio.ProgressChanged += handler;
				radio.CollectPicturesFromRadio(folderPath, destFile, bDelete, out fileCount);
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		/// <summary>
		/// Same MassStorage requirement as CollectPicture, checked before the handler is attached.
		/// </summary>
		public void PushPictureToRadio(IRadio radio, string destFolder, string sourceFile, bool bReplace, ProgressChangedEventHandler handler)
		{
			try
			{
				if (radio.Profile.DeviceMode != DeviceMode.MassStorage)
				{
					throw new CCustomException(CommRC.DEVICE_MODE_ERROR.ToString());
				}
				radio.ProgressChanged += handler;
				radio.PushPicturesToRadio(destFolder, sourceFile, bReplace);
			}
			finally
			{
				radio.ProgressChanged -= handler;
			}
		}
		/// <summary>
		/// Runs the same read, merge and validate steps as WriteRadioLP but returns the merged and
		/// constructed lists instead of writing. Unlike WriteRadioLP, it doesn't reject an unknown
		/// byte order, and a failed non-Gemstone check throws with only a message. When
		/// ConstructPackList returns null, constructPacks is null and no check runs.
		/// </summary>
		public void ConstructRadioPacks(IRadio radio, List<PackHeader> packs, ref string toFwFilePathName, out List<PackHeader> allPacks, out List<PackHeader> constructPacks)
		{
			List<PackHeader> list = new List<PackHeader>();
			List<PackHeader> filePacks = null;
			allPacks = null;
			uint modelType;
			try
			{
				modelType = (uint)radio.ModelType;
			}
			catch (Exception)
			{
				modelType = 0u;
			}
			FPHelper.ReadFlashPacksFromFile(toFwFilePathName, out filePacks, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID, radio.HwConfigString);
			if (filePacks.Count == 0)
			{
				radio.ReadRadioPackHeader(out list);
			}
			FPHelper.MergePackHeaders(list, filePacks, out allPacks);
			constructPacks = FPHelper.ConstructPackList(packs, allPacks);
			if (constructPacks != null)
			{
				if (CommUtil.IsGemstonePlatform(radio))
				{
					if (!FPHelper.CanWriteGemstoneBMPFP(radio, constructPacks, allPacks, toFwFilePathName, radio.RadioVersion))
					{
						throw new CCustomException(ROErrorCode.RF_LANGPACKSAPPLYFAIL.ToString());
					}
				}
				else
				{
					if (!FPHelper.CanWriteLanguagePacks(radio, constructPacks, allPacks, toFwFilePathName, radio.RadioVersion, radio.ByteOrder, modelType, radio.HwID))
					{
						throw new CCustomException("Language packs validation failed!");
					}
				}
			}
		}
		/// <summary>
		/// Does the UpdateFlashstrap name lookup without a radio: a raw name from the CP version,
		/// model number and hardware config sections, then the first flashstrap metadata entry,
		/// with the same three empty-value errors.
		/// </summary>
		public string GetFlashStrapFileName(string cpVersion, string modelNumber, IList<HwConfigSection> hwConfigSectionList)
		{
			string text = CommUtil.GetFlashstrapFileName(cpVersion, modelNumber, hwConfigSectionList);
			if (string.IsNullOrEmpty(text))
			{
				throw new CCustomException(CommRC.PROG_SEQUENCE_NULL_ERROR.ToString(), "raw flashstrapName is empty");
			}
			string[] metadata = PackManagerSingleton.Instance.GetMetadata(MetadataType.FLASHSTRAP, string.Empty, text, string.Empty, string.Empty, string.Empty);
			if (metadata.Length < 1)
			{
				throw new CCustomException(CommRC.GENERIC_FAILURE.ToString(), "Invalid flashstrap metadata");
			}
			text = metadata[0];
			if (string.IsNullOrEmpty(text))
			{
				throw new CCustomException(CommRC.PROG_SEQUENCE_NULL_ERROR.ToString(), "flashstrapName is empty");
			}
			return text;
		}
		/// <summary>
		/// Collects the mobility log, SDS messages and callout messages, in that order, into the
		/// zip at logFilePath. The radio must be a RadioHL whose extended device info reports
		/// Normal mode. If any collection fails, the zip is deleted with retries and the exception
		/// rethrown, so earlier parts aren't left behind.
		/// </summary>
		public void CollectRunTimeLog(IRadio radio, string logFilePath)
		{
			RadioHL radioHL = radio as RadioHL;
			if (!(radio is RadioHL))
			{
				throw new NotSupportedException("The _radio is not a RadioHL object");
			}
			if (radioHL.ReadExtendedDeviceInfo().DeviceMode != DeviceMode.Normal)
			{
				throw new NotSupportedException("CollectRunTimeLog shall be executed under Normal Mode");
			}
			string zipFileFolder = Path.GetDirectoryName(logFilePath);
			try
			{
				this.CollectLogByName(radio, zipFileFolder, logFilePath, RadioUtilImp.AtCommandType.CollectMobilityLog);
				this.CollectLogByName(radio, zipFileFolder, logFilePath, RadioUtilImp.AtCommandType.CollectSDS);
				this.CollectLogByName(radio, zipFileFolder, logFilePath, RadioUtilImp.AtCommandType.CollectCallOut);
			}
			catch (Exception)
			{
				FileSystem.DeleteFileSafe(logFilePath, RadioUtilImp.RetryCount);
				throw;
			}
		}
		/// <summary>
		/// Fetches one AT log in up to RetryCount tries and stops at the first SUCCESS. It waits 0,
		/// 1 and 2 seconds before the first, second and third tries. Every try is logged, and data
		/// that came back with a failure code is logged as UTF-8 text. If no try succeeds, it
		/// throws RUNTIME_LOG_COLLECTION_FAILED.
		/// </summary>
		private void CollectLogByName(IRadio radio, string zipFileFolder, string zipFilePath, RadioUtilImp.AtCommandType commandType)
		{
			RadioHL radioHL = radio as RadioHL;
			if (radioHL == null)
			{
				throw new NotSupportedException("The _radio is not a RadioHL object");
			}
			byte[] array = null;
			CommRC commRC = CommRC.GENERIC_FAILURE;
			string text;
			for (int num = 0; num < RadioUtilImp.RetryCount && !commRC.Equals(CommRC.SUCCESS); num++)
			{
				// num is 0 on the first try, so that try starts at once.
				Thread.Sleep(1000 * num);
				switch (commandType)
				{
				case RadioUtilImp.AtCommandType.CollectMobilityLog:
					commRC = radioHL.ATRetrieveMobilityLog(out array);
					break;
				case RadioUtilImp.AtCommandType.CollectSDS:
					commRC = radioHL.ATRetrieveSDSMsg(out array);
					break;
				case RadioUtilImp.AtCommandType.CollectCallOut:
					commRC = radioHL.ATRetrieveCalloutMsg(out array);
					break;
				default:
					throw new NotSupportedException("The AT CommandType is not supported");
				}
				LogManager.GetLogger("TaskManager_Logger").UserOperation("{0} attempt of collecting {1} from radio TEI {2}. Error code returned from radio is: {3}", new object[]
				{
					num + 1,
					commandType.ToString(),
					radioHL.TEI,
					commRC
				});
				if (array != null && !commRC.Equals(CommRC.SUCCESS))
				{
					LogManager.GetLogger("TaskManager_Logger").UserOperation("Received data for radio TEI {0} is: {1}", new object[]
					{
						radioHL.TEI,
						Encoding.UTF8.GetString(array)
					});
				}
			}
			if (!commRC.Equals(CommRC.SUCCESS))
			{
				throw new CCustomException(ROErrorCode.RUNTIME_LOG_COLLECTION_FAILED.ToString(), string.Format("Collecting data for {0} failed.", commandType.ToString()));
			}
			// The temporary file sits next to the zip and is named from the zip's base name plus
			// the command. For example, logs.zip and CollectSDS give logsCollectSDS.bin.
			text = Path.Combine(zipFileFolder, string.Format("{0}{1}{2}", Path.GetFileNameWithoutExtension(zipFilePath), commandType.ToString(), ".bin"));
			// Creating the folder first lets a log path in a new folder work.
			FileSystem.CreateDirectoryIfNotExist(zipFileFolder);
			// FileMode.CreateNew throws on an existing file, so a leftover from an earlier run is
			// deleted first.
			if (File.Exists(text))
			{
				FileSystem.DeleteFileSafe(text, RadioUtilImp.RetryCount);
			}
			using (FileStream fileStream = new FileStream(text, FileMode.CreateNew))
			{
				using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
				{
					binaryWriter.Write(array);
				}
			}
			// The first log creates the zip and later ones append to it; each entry is named after
			// the temporary file without its .bin extension.
			if (!File.Exists(zipFilePath))
			{
				using (ZipCreater zipCreater = new ZipCreater())
				{
					zipCreater.Open(zipFilePath);
					zipCreater.Add(text, Path.GetFileNameWithoutExtension(text));
				}
			}
			else
			{
				using (ZipAppender zipAppender = new ZipAppender())
				{
					zipAppender.Open(zipFilePath);
					zipAppender.AddFile(text, Path.GetFileNameWithoutExtension(text));
				}
			}
			// The temporary file is removed once its contents are in the zip.
			FileSystem.DeleteFileSafe(text, RadioUtilImp.RetryCount);
		}
	}
}
