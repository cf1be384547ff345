/*
 * Shows a dockable window with one RadioPanel tile per connected radio, split into a programmable
 * zone and a non-programmable zone. The programmable zone holds boot-mode radios whose hardware ID
 * has a config entry. The non-programmable zone holds everything else, including devices known
 * only from raw plug-and-play events. On the first Shown event the window loads the devices and
 * tasks that already exist, then subscribes to device-manager and task-manager events, which are
 * handled under the shared obj lock. Each tile's grid cell comes from a slot number, with column =
 * slot / rows and row = slot % rows; programmable slots are kept per port in portDic and persisted
 * in options, and non-programmable slots are kept per physical location in
 * _nonprogrammableDisplayDic. Resizes recompute each zone's rows and columns, and a 3-second
 * WinForms timer drops flashstrap tiles whose detach messages have aged past
 * DELAY_DETACH_TIME_SECONDS.
 */
#region using
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using Pritatro.Common.LogUtility;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.TaskManager;
using BELVEVEX.Tetra.PackManager;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Proxy;
using Tetra.Comm.Utility;
using Tetra.Functional.Util;
using Tetra.MigrationHandler;
using Tetra.UserOptions;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Constants;
using Tetra.Functional.LabView;
using BELVEVEX.ConfigManager;
using BELVEVEX.ResourceManager;
using CommonUtil = Pritatro.Common.Communication.CommonUtil;
#endregion

namespace Tetra.RadioOperation
{
	/// <summary>
	/// Right-docked content window. The two panel dictionaries are static so that
	/// TryToFindExistingRadioPanel can query them without an instance; the layout counters, slot
	/// maps and panel cache belong to the instance.
	/// </summary>
	public  class RadioWindow : DockContent
	{	 
        #region Utils

        /// <summary>
        /// Looks the logger up by name on every access instead of caching it, so each log call goes
        /// through LogManager.
        /// </summary>
        private Pritatro.Common.LogUtility.ILog Logger
        {
            get
            {
                return Pritatro.Common.LogUtility.LogManager.GetLogger("TaskManager_Logger");
            }
        }

		/// <summary>
		/// Tile size in pixels. The layout math treats each cell as the tile size plus
		/// RADIO_PANEL_BORDER_HEIGHT, so a column or row takes 72 pixels.
		/// </summary>
		public static readonly int RADIO_PANEL_WIDTH = 70;
		public static readonly int RADIO_PANEL_HEIGHT = 70;
		/// <summary>
		/// Border thickness, used in both directions: added to the width and height per cell, and
		/// once more for the outer edge of a zone.
		/// </summary>
		public static readonly int RADIO_PANEL_BORDER_HEIGHT = 2;
		/// <summary>
		/// Width of the split container's splitter, subtracted before counting columns and added
		/// back when sizing the container.
		/// </summary>
		public static readonly int SPLITTERCONTAINER_SPLITTER_WIDTH = 4;
		/// <summary>
		/// Strip reserved at the bottom of the window; RelayoutPanel subtracts it from the height
		/// before counting rows.
		/// </summary>
		public static readonly int RADIO_PANEL_BUTTOM_HEIGHT = 20;

		/// <summary>
		/// Minimum age in seconds of a flashstrap detach message before OnTimedEvent removes its
		/// tile; a reattach inside this time clears the message and keeps the tile.
		/// </summary>
		private readonly double DELAY_DETACH_TIME_SECONDS = 15.0;        
		private BELVEVEXHelpProviderCps helpProvider;

		/// <summary>
		/// Lock held by the load, the device and task handlers, the relayout and the timer, so
		/// these never interleave; the per-dictionary locks are taken inside it.
		/// </summary>
		private object obj = new object();

		//to be compatible with the legacy, we use the dictionary as the programmable radio container	
		private static Dictionary<string, RadioPanel> _programmableRadioPanelDic = new Dictionary<string, RadioPanel>();
		//when a radio is entering programming mode, we store the orignal panel info in this dictionary
		//which is used in the GUI assuring status
		//so that we can get right RadioPanel object at the radio is disconnected 
		private Dictionary<string, RadioPanel> panelCache = new Dictionary<string, RadioPanel>();        

		//for non-programmable radio container
		private static Dictionary<string, RadioPanel> _nonprogrammableRadioPanelDic = new Dictionary<string, RadioPanel>();
		/// <summary>
		/// Maps a physical location to its slot in the non-programmable zone. Slots are freed when
		/// a tile is removed, and the remaining slots are compacted by ReAllocateDisplayPriority
		/// when the row count changes.
		/// </summary>
		private Dictionary<string, int> _nonprogrammableDisplayDic = new Dictionary<string, int>();

		/// <summary>
		/// Values written to OPT_RADIOWINDOW_DOCK so the dock state can be restored the next time
		/// the window loads.
		/// </summary>
		private readonly string OPT_STR_DOCK_RIGHT_AUTOHIDE = "DockRightAutoHide";
		private readonly string OPT_STR_DOCK_RIGHT= "DockRight";

		/// <summary>
		/// Exclusive upper bound on slot numbers that GetDisplayPriority hands out for the
		/// non-programmable zone (0 to 126).
		/// </summary>
		private readonly int MAX_ICON_NUMBER = 127;

		/// <summary>
		/// Maps a port string, with '&amp;' replaced by '_', to a programmable-zone slot. When the
		/// remember option is on it is loaded from and saved to options, so a radio on the same
		/// port gets the same cell in later sessions. Entries are never released.
		/// </summary>
		private Dictionary<string, int> portDic = new Dictionary<string, int>();
		/// <summary>
		/// These counters mirror each table layout's RowStyles and ColumnStyles counts.
		/// RelayoutSubZone sets the row counters to at least 1, and the Add methods divide by them,
		/// so a relayout must have run before any tile is placed.
		/// </summary>
		private int programmableZoneRowCounter = 0;
		private int programmableZoneColumnCounter = 0;
		private int nonprogrammableZoneRowCounter = 0;
		private int nonprogrammableZoneColumnCounter = 0;
		/// <summary>
		/// Set once by IniNonprogrammableZone. While it is false, RelayoutPanel collapses the
		/// second split panel and gives the whole width to the programmable zone.
		/// </summary>
		private bool _nonProgrammableRadioZoneInitialized = false;
		/// <summary>
		/// Guards the body of RadioWindow_Load so that later Shown events do not add subscriptions
		/// or panels a second time.
		/// </summary>
		private bool _firstLoading = true;
		/// <summary>
		/// Drives OnTimedEvent, which reaps delayed flashstrap detaches.
		/// </summary>
		private System.Windows.Forms.Timer _timer;
		#endregion

		#region ctor & dtor & initialization
		/// <summary>
		/// Builds the designer controls and takes the icon and title from the language resources.
		/// It hooks Shown for the deferred load and loads portDic. Finally it clears the designer's
		/// percentage row and column styles so the style counts match the zero counters.
		/// </summary>
		public RadioWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Registers this window's help keyword with a new help provider; the field has no
			// initializer, so this runs on construction.
			if(null == helpProvider)
			{
				helpProvider = new BELVEVEXHelpProviderCps();
				this.helpProvider.SetHelpKeyword(this, "app0025001");						
			}							

			Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
			this.Icon = icon;

			Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_RadioWindow_Title");

			// Hides the close button so the window stays available; the designer also sets
			// CloseButton to false.
			CloseButtonVisible = false;

			_firstLoading = true;		            
			// The device and task population happens on the first Shown rather than here;
			// _firstLoading stops it from repeating on later Shown events.
			this.Shown += new EventHandler(RadioWindow_Load);

            // Loaded before any radio is placed, so GetDevLocationToShow reuses the stored slots
            // instead of handing out new ones.
            LoadPortDic();		
			// Emptying these collections makes ColumnStyles.Count equal to the zero column
			// counters, which RelayoutSubZone checks before it adds styles.
			tableLayoutProgrammableRadioZone.RowStyles.Clear();
			tableLayoutProgrammableRadioZone.ColumnStyles.Clear();			
			tableLayoutNonprogrammableRadioZone.RowStyles.Clear();
			tableLayoutNonprogrammableRadioZone.ColumnStyles.Clear();
		}

		/// <summary>
		/// Restores the dock state, sets up the zones and the first layout, then fills in the tiles
		/// for known devices and tasks before it subscribes to change events. The order matters:
		/// the layout sets the row counters that panel placement divides by, and the subscriptions
		/// come last inside the lock.
		/// </summary>
		private void RadioWindow_Load(object sender, EventArgs e)
		{			
			if(_firstLoading)
			{
				// Only the exact auto-hide string restores auto-hide; any other stored value,
				// including a missing one, docks to the right.
				if((String)OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_RADIOWINDOW_SECTION","OPT_RADIOWINDOW_DOCK")==this.OPT_STR_DOCK_RIGHT_AUTOHIDE)
				{					
					DockState = DockState.DockRightAutoHide;
				}
				else
				{
					DockState = DockState.DockRight;
				}

				// Subscribed after the restore above, so setting DockState here does not write the
				// same value back to options.
				DockStateChanged += new EventHandler(RadioWindow_DockStateChanged);		
				

				// If any known device is in Normal or Service mode, the non-programmable zone is
				// shown before the first layout. The loop breaks on the first match because the
				// initialization runs only once.
				foreach(CpsDeviceInfoEventArgs cpsDevInfo in DeviceManagerSingleton.Instance.GetDeviceInfoList())
				{
					if(cpsDevInfo.DeviceMode == CommonUtil.DeviceMode.Normal ||
						cpsDevInfo.DeviceMode == CommonUtil.DeviceMode.Service)
					{
                        IniNonprogrammableZone();
                        break;
					}
				}

				this.SizeChanged += new EventHandler(RadioWindow_SizeChanged);
				// Called directly so that rows and columns fit the current client size before any
				// panel is placed. It does nothing if the size is zero.
				RadioWindow_SizeChanged(null,null);

				try
				{
					// Loads the existing devices and tasks and subscribes inside one obj lock.
					// Handlers raised on other threads meanwhile wait until the snapshot is in
					// place, so an event cannot be applied before the initial pass.
					lock(obj)
					{
						foreach(CpsDeviceInfoEventArgs cpsDev in DeviceManagerSingleton.Instance.GetDeviceInfoList())
						{										
							// Passes no task; tasks are matched to their panels in the loop below.
							this.AddToRadioPanel(cpsDev.Profile,cpsDev.CpuID,null);
						}

						foreach(ITask task in TaskManagerSingleton.TaskManager.Tasks)
						{
							// Replays tasks created before the subscription through the same
							// handler, so each one registers with its panel and gets the
							// completion cleanup.
							this.TaskManager_TaskCreated(task);					
						}	
						DeviceManagerSingleton.Instance.DeviceChangedEvent += new EventHandler<DeviceChangedEventArgs>(Instance_DeviceChanged);
						DeviceManagerSingleton.Instance.DeviceInfoUpdateEvent += new EventHandler<DeviceInfoUpdateEventArgs>(Instance_DeviceInfoUpdateEvent);
						TaskManagerSingleton.TaskManager.TaskCreated += new TaskCreatedEventHandler(TaskManager_TaskCreated);					
						DeviceManagerSingleton.Instance.OriginalDevChanged += new EventHandler<DeviceChangedEventArgs>(Instance_OriginalDevChanged);
					}
				}					
				catch(Exception exp)
				{
					this.Logger.Error(exp, "error in radiowindow load");
				}

				((Form)WorkbenchSingleton.Workbench).MdiChildActivate += new EventHandler(RadioWindow_MdiChildActivate);
				
			}
			_firstLoading = false;						
            // Ticks every SCAN_DELAY_FLASHSTRAP_MSG_INTERVAL (3000 ms) on the UI thread to reap
            // delayed flashstrap detaches.
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = SCAN_DELAY_FLASHSTRAP_MSG_INTERVAL;
            _timer.Tick += new EventHandler(OnTimedEvent);
			_timer.Start();
		}

        /// <summary>
        /// When a document window becomes active, reads the cpu_id field from its document root and
        /// focuses the programmable panel with that id. Documents without the field, with an empty
        /// value, or with no matching panel are ignored, and exceptions are only logged.
        /// </summary>
        private void RadioWindow_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
                    // The path is looked up in the active document's field tree; GetField
                    // returning null means that document has no cpu id.
                    IField cpuIdField = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().Root.GetField("/cp_all_t/cp_root_block/root_data/cpu_id");
                    if (cpuIdField != null && !string.IsNullOrEmpty(cpuIdField.StrValue))
                    {
                        RadioPanel panel = null;
                        lock (_programmableRadioPanelDic)
                        {
                            _programmableRadioPanelDic.TryGetValue(cpuIdField.StrValue, out panel);
                        }

                        if (panel != null)
                        {
                            panel.SetFocus();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "mdi child active error");
            }
        }

		/// <summary>
		/// Persists the dock state whenever it changes to DockRight or DockRightAutoHide; other
		/// states are not written, so the last of these two is kept.
		/// </summary>
		private void RadioWindow_DockStateChanged(object sender, EventArgs e)
		{
			if(this.DockState == DockState.DockRightAutoHide)
			{
				OptionsDatabaseSingleton.Instance.SetValue("OPTIONS_RADIOWINDOW_SECTION",
					"OPT_RADIOWINDOW_DOCK",this.OPT_STR_DOCK_RIGHT_AUTOHIDE);
				OptionsDatabaseSingleton.Instance.Save();
			}
			else if(this.DockState == DockState.DockRight)
			{
				OptionsDatabaseSingleton.Instance.SetValue("OPTIONS_RADIOWINDOW_SECTION",
					"OPT_RADIOWINDOW_DOCK",this.OPT_STR_DOCK_RIGHT);
				OptionsDatabaseSingleton.Instance.Save();
			}
		}


		/// <summary>
		/// Relayouts only when the client size actually changes, and skips zero dimensions.
		/// lastHeight and lastWidth therefore always hold the last non-zero size, which
		/// IniNonprogrammableZone reuses.
		/// </summary>
		private void RadioWindow_SizeChanged(object sender, EventArgs e)
		{
			Size sz = this.ClientSize;

			if(sz.Height == 0 || sz.Width == 0)
			{
				return;
			}

			// Stored before RelayoutPanel runs, so that IniNonprogrammableZone, if reached from
			// inside the relayout path, sees the new size.
			if(sz.Height != lastHeight || sz.Width != lastWidth)
			{
				//remember the last size first
				lastHeight = sz.Height;
				lastWidth = sz.Width;
				RelayoutPanel(sz.Height,sz.Width);
			}
		}

		#endregion

		#region event handler
		/// <summary>
		/// Connects a new task to its radio's tile. An existing panel just registers to the task.
		/// Otherwise a tile is built from the device manager's record and the task is passed on, so
		/// SafeAllocateAndAddToTableLayout registers it. Exceptions are logged, not rethrown.
		/// </summary>
		private void TaskManager_TaskCreated(ITask task)
		{
			try
			{
				lock(obj)
				{
					//try to check if a corresponding RadioPanel exists, firstly
					RadioPanel panel = TryToFindExistingRadioPanel(task.CpuId);

					if( null != panel )
					{						
						//the radio maybe is in programming status(reporgram or backuprestore)
						//we just need to register to the task
						panel.RegisterToTask(task);
					}
					else
					{
                        // A null record means the device manager no longer knows this cpu id; no
                        // tile is created, but the completion handler below is still attached.
                        CpsDeviceInfoEventArgs devInfoArg = DeviceManagerSingleton.Instance.GetDeviceInfo(task.CpuId);
                        if (devInfoArg != null)
                        {
                            AddToRadioPanel(devInfoArg.Profile, devInfoArg.CpuID, task);
                        }
					}

					//we remove the RadioPanel after the ITask runs completely
					task.RunWorkerCompleted += delegate(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
					{
                        // panelCache is also changed by AddToProgrammableRadioPanel and
                        // RemoveProgrammableRadioPanel. Dropping the entry once the task ends
                        // stops a later reconnect from reusing a panel parked while it was
                        // programming.
                        lock (panelCache)
						{
							if (panelCache.ContainsKey(task.CpuId))
							{
                                panelCache.Remove(task.CpuId);							
							}
						}
					};
				}
			}
			catch(Exception exp)
			{
				this.Logger.Error(exp, "Catch exception when taskcreated");
			}
		}


		/// <summary>
		/// Applies device-manager attach and detach events. An event whose first entry has an empty
		/// key is ignored entirely. On attach with several entries, a PID 9006 pair in Normal or
		/// Service mode adds only its CTRH entry. Other entries are added until one with PID 9011
		/// stops the loop. On detach every keyed entry is removed from both zones.
		/// </summary>
		private void Instance_DeviceChanged(object sender, DeviceChangedEventArgs e)
		{
			try
			{
				if (e.HwInfoList != null && e.HwInfoList.Count > 0)
				{
					// Only the first key is checked here; later empty keys are skipped inside the
					// loops.
					if (String.IsNullOrEmpty(e.HwInfoList[0].Key))
					{
						return;
					}

					lock (obj)
					{
						if (e.AttachType == DeviceEventType.Attached)
						{
							// Example: two entries, the first PID 9006 non-CTRH and the second PID
							// 9006 CTRH, both in Normal mode. The first is skipped, the second is
							// added and the loop ends, so a single tile appears.
							if (e.HwInfoList.Count > 1)
							{
								for (int i = 0; i < e.HwInfoList.Count; i++)
								{
									if (String.IsNullOrEmpty(e.HwInfoList[i].Key))
									{
										continue;
									}

									if (MTM800EInNormalMode(e.HwInfoList[i].Value))
									{
										if (e.HwInfoList[i].Value.RadioType == CommonUtil.TetraRadioType.CTRH)
										{
											this.AddToRadioPanel(e.HwInfoList[i].Value, e.HwInfoList[i].Key, null);
                                            break;
										}
									}
									else
									{
										this.AddToRadioPanel(e.HwInfoList[i].Value, e.HwInfoList[i].Key, null);

                                        // There will be two Flashstrap radios present when New USB driver is installed,old USB driver is not uninstalled, 
                                        // and user enteringto Dynamic mode with a PID from the mandatory list.
                                        // This defect shows we should stop loop when a flashstrap radio is added to radiowindow UI, 
                                        // actually, all other radiopanels will be removed when a flashstrap radio is added.
                                        // so we can shhortcut the logic and stop loop here
                                        if (e.HwInfoList[i].Value.PID.Equals("9011", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            break;
                                        }
									}

								}
							}
							else if (e.HwInfoList.Count == 1)
							{
								// A single entry is added without the empty-key check that the
								// loop applies; the check on the first key above already covers
								// it.
								this.AddToRadioPanel(e.HwInfoList[0].Value, e.HwInfoList[0].Key, null);
							}
						}
						else if (e.AttachType == DeviceEventType.Detached)
						{
							// Detach events do not say which zone the radio was in, so each key
							// goes through RemoveRadioPanel, and a miss in either zone does
							// nothing.
							for (int i = 0; i < e.HwInfoList.Count; i++)
							{
								//we only need care about the whole radio detached event
								//in case of MTM800E, when the transceiver detaches, 
								//whole device is also detached
								if (String.IsNullOrEmpty(e.HwInfoList[i].Key))
								{
									continue;
								}
								this.RemoveRadioPanel(e.HwInfoList[i].Key);
							}
						}
					}
				}
			}
			catch(Exception exp)
			{
				this.Logger.Error(exp, "Catch exception when device changed");
			}
		}


		/// <summary>
		/// Refreshes the tile of a radio whose details changed. Events with an empty cpu id, or for
		/// a radio with no tile, are dropped. The new info is rebuilt from the device manager's
		/// current record rather than from the event payload.
		/// </summary>
		private void Instance_DeviceInfoUpdateEvent(object sender, DeviceInfoUpdateEventArgs e)
		{
			try
			{
				if (String.IsNullOrEmpty(e.cpsDeviceInfo.CpuID))
				{
					return;
				}

				lock(obj)
				{
					//try to check if a corresponding RadioPanel exists, firstly
					RadioPanel rp = TryToFindExistingRadioPanel(e.cpsDeviceInfo.CpuID);

					if (null == rp)
					{
						return;
					}

					// Using Updated device info to update the radio window icon
					CpsDeviceInfoEventArgs arg = DeviceManagerSingleton.Instance.GetDeviceInfo(e.cpsDeviceInfo.CpuID);
					// GetPanelInfor returns null when the device manager has no record for the id,
					// which ends the update without touching the panel.
					RadioPanelInfor rpInf = GetPanelInfor(arg);

					if (rpInf == null)
					{
						return;
					}

					this.UpdateRadioPanel(rpInf, arg, rp);
				}
			}
			catch(Exception exp)
			{
				this.Logger.Error(exp, "Catch exception when device info updated");
			}
		}


        /// <summary>
        /// Handles raw plug-and-play events before they reach the device-level handling. If any
        /// entry's synthesized cpu id is blocked by SwitchModeInfo, the whole event is dropped.
        /// Otherwise attach and detach go to their handlers. Null arguments are ignored and
        /// exceptions are logged.
        /// </summary>
        private void Instance_OriginalDevChanged(object sender, DeviceChangedEventArgs args)
        {
            try
            {
                if (args == null)
                {
                    return;
                }


                // If we receive the original PnP message that comes from the baudrate transition action,
                // we will not handle the PnP message to get smooth switch mode experience.
                // Intercept the original PnP messages here if they are related to flashstrap radio and the arrangement for switching mode is active
                if (args.HwInfoList != null)
                {
                    foreach (KeyValuePair<string, IHwProfile> hwProfile in args.HwInfoList)
                    {
                        // The blocking check uses GenerateFakeCpuId on the physical location,
                        // which is the same key that flashstrap tiles use in
                        // _nonprogrammableRadioPanelDic.
                        if (SwitchModeInfo.Instance.CheckIfBlockFlashstrapPnPMsg(CommUtil.GenerateFakeCpuId(hwProfile.Value.PhysicalLocation)))
                        {
                            return;
                        }
                    }
                }


                if (args.AttachType == DeviceEventType.Attached)
                {
                    HandleOriginalDevAttached(args);
                }
                else if(args.AttachType == DeviceEventType.Detached)
                {
                    HandleOriginalDevDetached(args);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Catch exception when handle original PnP messasges");
            }
        }

		#endregion

		#region private helper functions
        /// <summary>
        /// Builds tile info from a device record and leaves HwIdIsValid at the RadioPanelInfor
        /// default. The update path then copies the panel's own value over it through
        /// SynConstantValue. Returns null for a null record.
        /// </summary>
        private RadioPanelInfor GetPanelInfor(CpsDeviceInfoEventArgs devInfoArgs)
        {
            if (devInfoArgs == null)
			{
				return null;
			}

            RadioPanelInfor rpInfor = new RadioPanelInfor();
            DoRemainedJobs(rpInfor, devInfoArgs);

            return rpInfor;		
        }

		/// <summary>
		/// Same as the overload above, but sets HwIdIsValid before the fields are filled, for tiles
		/// being created.
		/// </summary>
		private RadioPanelInfor GetPanelInfor(CpsDeviceInfoEventArgs devInfoArgs, bool hwIdIsValid)
		{
			if (devInfoArgs == null)
			{
				return null;
			}

            RadioPanelInfor rpInfor = new RadioPanelInfor();
			rpInfor.HwIdIsValid = hwIdIsValid;
            DoRemainedJobs(rpInfor, devInfoArgs);

            return rpInfor;		
		}

        /// <summary>
        /// Builds tile info from a raw hardware profile alone, for devices the device manager does
        /// not describe. The cpu id is synthesized from the physical location, the display name is
        /// "USB" plus the port from USBInstInfo, the mode is forced to FLASHSTRAP, and identity and
        /// authentication fields are blank or zero.
        /// </summary>
        private RadioPanelInfor BuildFlashstrapDevPanelInfor(IHwProfile hwProfile)
        {
            RadioPanelInfor infor = new RadioPanelInfor();
            infor.HwIdIsValid = false;
            infor.ModelName = string.Empty;
            infor.ModelType = -1;
            // This synthesized id is the key that RemoveFlashstrapRadioFromNonprogrammableZone,
            // OnTimedEvent and AddToNonprogrammableRadioPanel use to find the flashstrap tile for
            // a location.
            infor.CPUID = CommUtil.GenerateFakeCpuId(hwProfile.PhysicalLocation);
            infor.CPVersion = string.Empty;
            infor.RadioDisplayName = "USB" + USBInstInfo.Instance.GetPort(hwProfile.UniqueLocation);
            infor.PortStr = hwProfile.Path;

            infor.RadioVersion = string.Empty;
            infor.SerialNumber = string.Empty;
            infor.TEI = string.Empty;
            infor.PartionHealthState = 0;
            infor.IsCodeplugAuthenticationEnabled = false;
            infor.HomeMcc = 0;
            infor.PwdAuthState = CommonUtil.RadioPwdAuthState.Unknown;
            infor.ProtectScope = 0;
            infor.BatteryLevel = 0;
            infor.PWStatus = CommonUtil.PowerSupplyStatus.Line;			    //We don't know if it is battery operated
            infor.RadioType = hwProfile.RadioType;
            infor.RadioPID = hwProfile.PID;
            infor.RadioMode = CommonUtil.DeviceMode.FLASHSTRAP;
            infor.HwId = 0;
            infor.PhysicalLocation = hwProfile.PhysicalLocation;
            infor.UniqueLocation = hwProfile.UniqueLocation;
            infor.FamilyMember = GetRadioFamilyMember(infor.RadioType, infor.RadioPID);
            infor.IsMobilePartner = false;
            infor.IsPrimeTransceiver = false;

            return infor;
        }

        /// <summary>
        /// Fills the shared fields of the tile info from a device record. BOOTMODE copies the
        /// identity, partition and authentication fields and looks up the model. Normal and Service
        /// blank those fields but copy battery and power status. Any other mode leaves them at
        /// their defaults. Radio type, PID, mode, location, family and transceiver flags are then
        /// set for every mode.
        /// </summary>
        private void DoRemainedJobs(RadioPanelInfor infor, CpsDeviceInfoEventArgs devInfoArgs)
        {
			if (devInfoArgs.DeviceMode == CommonUtil.DeviceMode.BOOTMODE)
			{
				try
				{
					// Model lookup failures are swallowed, which leaves ModelName and ModelType at
					// their defaults while the other boot-mode fields are still copied.
					IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(devInfoArgs.CommonModelNumber);
					if (model != null)
					{
                        infor.ModelName = model.MarketingName;
                        infor.ModelType = model.ModelType;
					}
				}
				catch
				{
				}
                infor.CPUID = devInfoArgs.CpuID;
                infor.CPVersion = devInfoArgs.CPVersion;
                infor.RadioDisplayName = devInfoArgs.DisplayName;
                infor.RadioVersion = devInfoArgs.RadioVersion;
                infor.SerialNumber = devInfoArgs.SerialNumber;
                infor.TEI = devInfoArgs.TEI;
                infor.PartionHealthState = devInfoArgs.PartionHealthState;
                infor.PortStr = devInfoArgs.Location;
                infor.IsCodeplugAuthenticationEnabled = devInfoArgs.IsCodeplugAuthenticationEnabled;
                infor.HomeMcc = devInfoArgs.HomeMCC;
                // The protect scope is the first byte of ARP, or 0 when ARP is null.
                infor.ProtectScope = devInfoArgs.ARP == null ? (byte)0 : devInfoArgs.ARP[0];
                infor.PwdAuthState = devInfoArgs.PwdAuthState;
                infor.HwId = devInfoArgs.HwID;
			}
			else if (devInfoArgs.DeviceMode == CommonUtil.DeviceMode.Normal ||
				devInfoArgs.DeviceMode == CommonUtil.DeviceMode.Service)
			{
				infor.ModelName = String.Empty;
				infor.ModelType = -1;
				infor.CPUID = devInfoArgs.CpuID;
				infor.CPVersion = String.Empty;
				infor.RadioDisplayName = devInfoArgs.DisplayName;
				infor.RadioVersion = String.Empty;
				infor.SerialNumber = String.Empty;
				infor.TEI = String.Empty;
				infor.PartionHealthState = 0;
				infor.PortStr = devInfoArgs.Location;
				infor.IsCodeplugAuthenticationEnabled = false;
				infor.HomeMcc = 0;
				infor.ProtectScope = 0;
                infor.PwdAuthState = CommonUtil.RadioPwdAuthState.Unknown;
				infor.HwId = 0;
                infor.BatteryLevel = devInfoArgs.BatteryLevel;
                infor.PWStatus = devInfoArgs.PowerStatus;
			}

            infor.RadioType = devInfoArgs.Profile.RadioType;
            infor.RadioPID = devInfoArgs.Profile.PID;
			infor.RadioMode = devInfoArgs.DeviceMode;
            infor.PhysicalLocation = devInfoArgs.Profile.PhysicalLocation;
			infor.FamilyMember = GetRadioFamilyMember(infor.RadioType,infor.RadioPID);
            // IsMobilePartner is true for a PID 9006 radio in BOOTMODE, unless it is a CTRH whose
            // active radio type is PairedTrans.
            infor.IsMobilePartner = MTM800EInProgMode(devInfoArgs);
            infor.IsPrimeTransceiver = IsPrimeTransceiver(devInfoArgs);

			// A prime transceiver's display name gets a leading '*', so "Radio1" is shown as
			// "*Radio1"; this runs after the mode branches, so it applies in every mode.
			if (infor.IsPrimeTransceiver)
			{
                infor.RadioDisplayName = "*" + infor.RadioDisplayName;			//show star mark on the display name
			}
			infor.UniqueLocation = devInfoArgs.UniqueLocation;
		}

        /// <summary>
        /// New a panel to add to the programmableRadioPanelDic and table layout
        /// </summary>
        /// <param name="portStr"></param>
        /// <param name="cpuid"></param>
        /// <param name="task"></param>
        private void AddToProgrammableRadioPanel(string portStr, string cpuid, ITask task, bool hwIdIsValid)
        {
            // Remove the radio panel for flashstrap radio from the nonprogrammable zone
            RemoveFlashstrapRadioFromNonprogrammableZone(CommUtil.GenerateFakeCpuId(portStr));

            // Very important: Clear up the detaching messages in message manager
            FlashstrapPnPMsgMgr.Instance.RemoveFlashstrapDetachMessage(portStr);

            // If the cpu id already has a programmable tile, nothing more happens. The flashstrap
            // tile and the pending detach message for this location were already cleared above,
            // even in that case.
            lock (_programmableRadioPanelDic)
            {
                if (_programmableRadioPanelDic.ContainsKey(cpuid))
                {
                    return;
                }
            }

            // Slides the window out of auto-hide, if nothing else is showing, so the new tile is
            // visible.
            PopupWindow();

            // Port string we got from the devInfo, replace the '&' which makes BELVEVEX's dabaabase tearing-down.
            string tempPortStr = portStr.Replace('&', '_');
            // Set the column and row.
            int zoneShowNum = GetDevLocationToShow(tempPortStr);

            // Slots fill the grid column by column. For example, with 3 rows, slot 7 goes to
            // column 7 / 3 = 2, row 7 % 3 = 1.
            int column = zoneShowNum / programmableZoneRowCounter;

            int row = zoneShowNum % programmableZoneRowCounter;

            //increase the panel if necessary
            if (column > programmableZoneColumnCounter - 1)
            {
                // Grows the grid when the slot lies past the last column. For example, with 2
                // columns and a slot that needs column 3, ColumnCount becomes 4, two styles are
                // added and the counter becomes 4, which keeps the style count check in
                // RelayoutSubZone true.
                tableLayoutProgrammableRadioZone.ColumnCount = column + 1;
                for (int i = 0; i < column + 1 - programmableZoneColumnCounter; i++)
                {
                    tableLayoutProgrammableRadioZone.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, RADIO_PANEL_WIDTH));
                }
                programmableZoneColumnCounter = column + 1;
            }

            //create a mew RadioPanel
            CpsDeviceInfoEventArgs devEventArgs = DeviceManagerSingleton.Instance.GetDeviceInfo(cpuid);
            // Null when the device manager has no record for the cpu id, in which case no tile is
            // added; any columns added above remain.
            RadioPanelInfor rpInfor = GetPanelInfor(devEventArgs, hwIdIsValid);
            if (rpInfor == null)
            {
                return;
            }

            // A radio version containing '{' is refused: the user sees a dialog listing the
            // radio's details and no tile is created.
            if (rpInfor.RadioVersion.Contains("{"))
            {
                new CMsgDialog(rpInfor.RadioDisplayName + "\r\n" + rpInfor.ModelName + "\r\n" + rpInfor.SerialNumber + "\r\n" + rpInfor.TEI + "\r\n" + rpInfor.CPVersion + " radio version contains invalid character, cannot be shown!")
                    .Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Both the position and the display priority take the slot; RelayoutSubZone places
            // tiles from DisplayPriority.
            rpInfor.Pos = zoneShowNum;
            rpInfor.DisplayPriority = zoneShowNum;
            RadioPanel rp = null;

            // A panel parked while programming is reused only if it comes back on the same
            // location. Otherwise the parked entry is dropped and a new panel is built.
            lock (panelCache)
            {
                if (panelCache.ContainsKey(cpuid))
                {
                    if (panelCache[cpuid].RadInfo.PortStr == devEventArgs.Location)
                    {
                        rp = panelCache[cpuid];
                    }
                    else
                    {
                        panelCache.Remove(cpuid);
                    }
                }
            }

            // A reused panel keeps its existing RadInfo, because SafeAllocateAndAddToTableLayout
            // runs Init with rpInfor only for a newly created panel.
            SafeAllocateAndAddToTableLayout(rp, rpInfor, _programmableRadioPanelDic, tableLayoutProgrammableRadioZone, cpuid, task, row, column);
        }

        /// <summary>
        /// Adds a tile to the non-programmable zone. Nothing is added if a programmable or
        /// non-programmable tile already sits at the same physical location. If a FLASHSTRAP tile
        /// exists under the location's synthesized id and the call comes from a device-manager
        /// event (hwProfile null), that tile is re-keyed and refreshed in place. Otherwise a new
        /// tile is built, from the raw profile when one is given or else from the device record.
        /// </summary>
        private void AddToNonprogrammableRadioPanel(string portStr, string cpuid, ITask task, bool hwIdIsValid, IHwProfile hwProfile)
        {
            // Very important: Clear up the detaching messages in message manager
            FlashstrapPnPMsgMgr.Instance.RemoveFlashstrapDetachMessage(portStr);

            lock (_programmableRadioPanelDic)
            {
                foreach (string tmpCpuId in _programmableRadioPanelDic.Keys)
                {
                    RadioPanel existingPanel = _programmableRadioPanelDic[tmpCpuId];
                    // Locations are compared case-insensitively, so a programmable tile on the
                    // same location blocks a second tile for the same radio.
                    if (existingPanel.RadInfo.PhysicalLocation.Equals(portStr, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                }
            }


            lock (_nonprogrammableRadioPanelDic)
            {
                RadioPanel rp = null;

                // The radioPanelDic uses the FakeCpuid as the key becaus our flashstrap radio do not have SA handshake right now.
                _nonprogrammableRadioPanelDic.TryGetValue(CommUtil.GenerateFakeCpuId(portStr), out rp);

                if (rp == null)
                {
                    foreach (string tmpCpuId in _nonprogrammableRadioPanelDic.Keys)
                    {
                        RadioPanel existingPanel = _nonprogrammableRadioPanelDic[tmpCpuId];
                        if (existingPanel.RadInfo.PhysicalLocation.Equals(portStr, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // Example: a radio first appears through a raw event as a flashstrap tile
                    // under its synthesized id. When the device manager then reports it with a
                    // real cpu id, this branch moves the tile to the new key and refreshes it
                    // without creating a second one.
                    if (rp.RadInfo.RadioMode == CommonUtil.DeviceMode.FLASHSTRAP && hwProfile == null)
                    {
                        UpdateExistingNonProgrammablePanel(rp, cpuid, hwIdIsValid);
                    }
                    return;
                }
            }


            PopupWindow();

            // Reuses the slot already recorded for this location, or takes the lowest free slot
            // below MAX_ICON_NUMBER.
            int zoneShowNum = GetDisplayPriority(_nonprogrammableDisplayDic, portStr);

            CpsDeviceInfoEventArgs devEventArgs = DeviceManagerSingleton.Instance.GetDeviceInfo(cpuid);

            // Same column-first placement as the programmable zone, using the non-programmable row
            // counter.
            int column = zoneShowNum / nonprogrammableZoneRowCounter;

            int row = zoneShowNum % nonprogrammableZoneRowCounter;

            //increase the panel if necessary
            if (column > nonprogrammableZoneColumnCounter - 1)
            {
                tableLayoutNonprogrammableRadioZone.ColumnCount = column + 1;
                for (int i = 0; i < column + 1 - nonprogrammableZoneColumnCounter; i++)
                {
                    tableLayoutNonprogrammableRadioZone.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, RADIO_PANEL_WIDTH));
                }
                nonprogrammableZoneColumnCounter = column + 1;
            }

            //create a mew RadioPanel
            RadioPanelInfor rpInfor = null;
            if (hwProfile != null)
            {
                rpInfor = BuildFlashstrapDevPanelInfor(hwProfile);
            }
            else
            {
                rpInfor = GetPanelInfor(devEventArgs, hwIdIsValid);
            }

            if (rpInfor == null)
            {
                return;
            }

            rpInfor.Pos = zoneShowNum;
            rpInfor.DisplayPriority = zoneShowNum;
            // The non-programmable zone always creates a new panel; panelCache is used only by the
            // programmable zone.
            SafeAllocateAndAddToTableLayout(null, rpInfor, _nonprogrammableRadioPanelDic, tableLayoutNonprogrammableRadioZone, cpuid, task, row, column);
        }

        /// <summary>
        /// Sends a device to the programmable zone only when it is in BOOTMODE and its hardware ID
        /// has a config entry. Every other device, including a boot-mode radio with an unknown
        /// hardware ID, goes to the non-programmable zone after that zone has been initialized. A
        /// null profile is ignored.
        /// </summary>
        private void AddToRadioPanel(IHwProfile hwProfile, string cpuid, ITask task)
        {
            if (hwProfile == null)
            {
                return;
            }

            bool hwIdIsValid = IsHardwareIdValide(hwProfile.HwID);

            if ((hwProfile.DeviceMode == CommonUtil.DeviceMode.BOOTMODE && hwIdIsValid))
            {
                AddToProgrammableRadioPanel(hwProfile.PhysicalLocation, cpuid, task, hwIdIsValid);
            }
            else
            {
                IniNonprogrammableZone();
                AddToNonprogrammableRadioPanel(hwProfile.PhysicalLocation, cpuid, task, hwIdIsValid, null);
            }
        }

        /// <summary>
        /// Remove corresponding panel from programmableRadioPanelDic and table layout
        /// </summary>
        /// <param name="cpuid"></param>
        private void RemoveProgrammableRadioPanel(string cpuid)
        {
            // Looked up under the dictionary lock; an empty cpu id or a miss does nothing.
            RadioPanel rp = null;

            if (String.IsNullOrEmpty(cpuid))
            {
                return;
            }

            lock (_programmableRadioPanelDic)
            {
                _programmableRadioPanelDic.TryGetValue(cpuid, out rp);

                if (rp != null)
                {
                    tableLayoutProgrammableRadioZone.Controls.Remove(rp);
                    PopupWindow();
                    _programmableRadioPanelDic.Remove(cpuid);

                    // A tile removed while its radio is Programing is parked in panelCache
                    // undisposed, so a reconnect on the same location can reuse it. The task's
                    // completion handler removes it from the cache again.
                    if (rp.GetPanelState() == PanelState.Programing)
                    {
                        //no need to dispose it now, and we keep the PortStr of the RadioPanel Obj for
                        //releasing the gui assure event called because of the current radio
                        lock(panelCache){
                            panelCache[cpuid] = rp;
                        }
                    }
                    else
                    {
                        rp.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Removes a non-programmable tile and frees its display slot first, so the next
        /// GetDisplayPriority can hand that slot out again. The panel is then taken off the layout
        /// and out of the dictionary and disposed.
        /// </summary>
        private void RemoveNonprogrammableRadio(string cpuid)
        {
            RadioPanel rp = null;

            if (String.IsNullOrEmpty(cpuid))
            {
                return;
            }

            lock (_nonprogrammableRadioPanelDic)
            {
                _nonprogrammableRadioPanelDic.TryGetValue(cpuid, out rp);

                if (rp != null)
                {
                    DeleteDisplayPriorityRecord(_nonprogrammableDisplayDic, rp.RadInfo.PhysicalLocation);
                    tableLayoutNonprogrammableRadioZone.Controls.Remove(rp);
                    PopupWindow();
                    _nonprogrammableRadioPanelDic.Remove(cpuid);
                    rp.Dispose();
                }
            }
        }

        /// <summary>
        /// Remove the corresponding panel in the programmableRadioPanelDic and non programmableRadioPanelDic, no matter whether the radio is programmable
        /// Please use this function carefully, normally, we should distinguish to use RemoveProgrammableRadioPanel or RemoveNonprogrammableRadio function
        /// </summary>
        /// <param name="cpuid"></param>
        private void RemoveRadioPanel(string cpuid)
        {
            // Each remove ignores a cpu id that its zone does not hold, so calling both is
            // harmless.
            RemoveProgrammableRadioPanel(cpuid);
            RemoveNonprogrammableRadio(cpuid);
        }

        /// <summary>
        /// Removes the tile under this key only if it is still in FLASHSTRAP mode. A tile that has
        /// already been refreshed into another mode stays, which keeps a radio that changed mode on
        /// screen.
        /// </summary>
        private void RemoveFlashstrapRadioFromNonprogrammableZone(string cpuid)
        {
            RadioPanel rp = null;

            if (String.IsNullOrEmpty(cpuid))
            {
                return;
            }

            lock (_nonprogrammableRadioPanelDic)
            {
                _nonprogrammableRadioPanelDic.TryGetValue(cpuid, out rp);

                if (rp != null &&
                    rp.RadInfo.RadioMode == CommonUtil.DeviceMode.FLASHSTRAP)
                {
                    DeleteDisplayPriorityRecord(_nonprogrammableDisplayDic, rp.RadInfo.PhysicalLocation);
                    tableLayoutNonprogrammableRadioZone.Controls.Remove(rp);
                    PopupWindow();
                    _nonprogrammableRadioPanelDic.Remove(cpuid);
                    rp.Dispose();
                }
            }
        }
		
		/// <summary>
		/// Fits one zone's grid to the given size: rows = (height - 2) / 72 and columns = (width -
		/// 2) / 72, each at least 1. Styles are added or removed to match, and the counters are
		/// updated through ref. If the row count changed, the slots are compacted (only when a
		/// display dictionary is passed) and every panel is re-placed column by column. For
		/// example, height 200 and width 150 give 198 / 72 = 2 rows and 148 / 72 = 2 columns.
		/// </summary>
		private void RelayoutSubZone(int height, int width, MyTableLayoutPanel tableLayout, Dictionary<string, RadioPanel> panelDic, Dictionary<string, int> disaplyDic, ref int rowCount, ref int columnCount)
		{
			if(null == tableLayout || null == panelDic)
			{
				return;
			}

			// Layout is suspended while styles and cells change, and resumed once at the end, to
			// avoid intermediate layout passes.
			tableLayout.SuspendLayout();

			int row = (height - RADIO_PANEL_BORDER_HEIGHT) / (RADIO_PANEL_HEIGHT + RADIO_PANEL_BORDER_HEIGHT);

            // A zone too small for one tile still keeps one row, so the divisions by the row
            // counter elsewhere never see zero.
            if (row == 0)
            {
                row = 1;
            }

			int columns = (width - RADIO_PANEL_BORDER_HEIGHT) / (RADIO_PANEL_WIDTH + RADIO_PANEL_BORDER_HEIGHT);

            if (columns == 0)
            {
                columns = 1;
            }

			tableLayout.RowCount = row;
			tableLayout.ColumnCount = columns;

			bool updatePanelGUIPosition = false;

			// Row styles are added or removed only for the difference, so existing styles stay in
			// place; a change in either direction marks the panels for re-placement.
			if(row > rowCount)
			{			
				for(int i = 0; i < row - rowCount; i++)
				{
                    tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, RADIO_PANEL_HEIGHT));
				}

				updatePanelGUIPosition = true;
			}
			else if(row < rowCount)
			{
				int oriRow = rowCount;
                for (int i = 0; i < oriRow - row; i++)
				{
					tableLayout.RowStyles.RemoveAt(tableLayout.RowStyles.Count-1);
				}

				updatePanelGUIPosition = true;
			}

			// The column counter must match the column styles. Any code that changes ColumnStyles
			// must update the counter, or this throws and the relayout stops.
			if(columnCount != tableLayout.ColumnStyles.Count)
			{
				throw new CCustomException("Bad NEWS!!");
			}

                if (columns > columnCount)
                {
                    for (int i = 0; i < columns - columnCount; i++)
                    {
                        tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, RADIO_PANEL_WIDTH));
                    }
                }
                else if (columns < columnCount)
                {
                    for (int i = 0; i < columnCount - columns; i++)
                    {
                        tableLayout.ColumnStyles.RemoveAt(tableLayout.ColumnStyles.Count - 1);
                    }
                }

			// The counters are written back through ref, so the caller's fields follow the new
			// grid.
			rowCount = row;
			columnCount = columns;

			if(columnCount != tableLayout.ColumnStyles.Count)
			{
				throw new CCustomException("Bad NEWS!!");
			}

			//relayout the panels
			if(updatePanelGUIPosition)
			{
				if(null != disaplyDic)
				{
					ReAllocateDisplayPriority(disaplyDic, panelDic);
				}                

                // The panels are copied out under the dictionary lock, and the placement loop
                // below works on the copy.
                RadioPanel[] rpInfor = new RadioPanel[0];

                lock(panelDic)
                {
                    rpInfor = new RadioPanel[panelDic.Count];
                    panelDic.Values.CopyTo(rpInfor, 0);
                }

                foreach (RadioPanel rInfor in rpInfor)
                {
                    // For example, DisplayPriority 5 with 2 rows goes to column 2, row 1. If only
                    // 2 columns exist, the grid grows to 3, so a tile can push the zone wider than
                    // the width allows.
                    int columnTmp = rInfor.RadInfo.DisplayPriority / row;
                    int rowTmp = rInfor.RadInfo.DisplayPriority % row;

                    //increase the panel if necessary
                    if (columnTmp > columnCount - 1)
                    {
                        tableLayout.ColumnCount = columnTmp + 1;
                        for (int i = 0; i < columnTmp + 1 - columnCount; i++)
                        {
                            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, RADIO_PANEL_WIDTH));
                        }
                        columnCount = columnTmp + 1;
                    }

                    tableLayout.SetColumn(rInfor, columnTmp);
                    tableLayout.SetRow(rInfor, rowTmp);
                }
            }

            tableLayout.ResumeLayout();
        }

		/// <summary>
		/// The programmable zone passes no display dictionary, so its portDic slots are never
		/// compacted and gaps stay where radios were removed.
		/// </summary>
		private void RelayoutProgrammableRadioPanel(int height, int width)
		{
			this.RelayoutSubZone(height, width, this.tableLayoutProgrammableRadioZone, _programmableRadioPanelDic, null, ref programmableZoneRowCounter, ref programmableZoneColumnCounter);
		}

		private void RelayoutNonprogrammableRadioPanel(int height, int width)
		{
			this.RelayoutSubZone(height, width, this.tableLayoutNonprogrammableRadioZone, _nonprogrammableRadioPanelDic, this._nonprogrammableDisplayDic, ref nonprogrammableZoneRowCounter, ref nonprogrammableZoneColumnCounter);
		}


		/// <summary>
		/// Lays out both zones for the window size. With the non-programmable zone shown, the
		/// fitted column count is split, with the odd column going to the programmable zone. The
		/// splitter is set at the programmable width, each zone is relayouted with the bottom strip
		/// removed, and panel1 and panel2 take up the leftover height and width.
		/// </summary>
		private void RelayoutPanel(int height, int width)
		{		
			this.SuspendLayout();
			this.radioZoneSplitContainer.SuspendLayout();
			
			int adjustedWidth = 0;
			
			lock(obj)
			{
				if(this._nonProgrammableRadioZoneInitialized == true)
				{
					int proramableColumNum = 0;
					int nonProgramableColumNum = 0;
					this.radioZoneSplitContainer.Panel2Collapsed = false;
					int totalColumNum = GetTotalColumNum(width,out adjustedWidth);
                    // For example, width 300 gives (300 - 4 - 4) / 72 = 4 columns, 2 per zone,
                    // each 2 * 72 + 2 = 146 pixels. Width 380 gives 5 columns, so the programmable
                    // zone gets 3 * 72 + 2 = 218 pixels and the other zone 146.
                    if (totalColumNum % 2 == 0)
					{
                        proramableColumNum = totalColumNum / 2 * (RADIO_PANEL_BORDER_HEIGHT + RADIO_PANEL_WIDTH) + RADIO_PANEL_BORDER_HEIGHT;
                        nonProgramableColumNum = totalColumNum / 2 * (RADIO_PANEL_BORDER_HEIGHT + RADIO_PANEL_WIDTH) + RADIO_PANEL_BORDER_HEIGHT;					
					}
					else
					{
                        proramableColumNum = (totalColumNum / 2 + 1) * (RADIO_PANEL_BORDER_HEIGHT + RADIO_PANEL_WIDTH) + RADIO_PANEL_BORDER_HEIGHT;
                        nonProgramableColumNum = totalColumNum / 2 * (RADIO_PANEL_BORDER_HEIGHT + RADIO_PANEL_WIDTH) + RADIO_PANEL_BORDER_HEIGHT;
					}
					// Container width is both zone widths plus the splitter, for example 146 + 4 +
					// 146 = 296 for four columns.
					radioZoneSplitContainer.Size = new Size(proramableColumNum + RadioWindow.SPLITTERCONTAINER_SPLITTER_WIDTH + nonProgramableColumNum,radioZoneSplitContainer.Size.Height);

					RelayoutProgrammableRadioPanel(height - RADIO_PANEL_BUTTOM_HEIGHT,proramableColumNum);
					// Set after the programmable relayout, so the first split panel is exactly as
					// wide as its columns.
					this.radioZoneSplitContainer.SplitterDistance = proramableColumNum;
					RelayoutNonprogrammableRadioPanel(height - RADIO_PANEL_BUTTOM_HEIGHT,nonProgramableColumNum);

					// The bottom filler takes whatever height the programmable rows leave. For
					// example, window height 200 gives (180 - 2) / 72 = 2 rows, so panel1 is 200 -
					// 144 - 2 = 54 pixels high.
					this.panel1.Height = height - programmableZoneRowCounter * (RADIO_PANEL_HEIGHT + RADIO_PANEL_BORDER_HEIGHT) - RADIO_PANEL_BORDER_HEIGHT;
					// The right filler takes the width left over. adjustedWidth can exceed the
					// real width when GetTotalColumNum forced two columns.
					this.panel2.Width = adjustedWidth - (proramableColumNum + RadioWindow.SPLITTERCONTAINER_SPLITTER_WIDTH + nonProgramableColumNum);
				}
				else
				{
					// With only the programmable zone, the second split panel is collapsed and the
					// full width goes to the programmable grid.
					this.radioZoneSplitContainer.Panel2Collapsed = true;					
					RelayoutProgrammableRadioPanel(height - RADIO_PANEL_BUTTOM_HEIGHT,width);

					this.panel1.Height = height - programmableZoneRowCounter * (RADIO_PANEL_HEIGHT + RADIO_PANEL_BORDER_HEIGHT) - RADIO_PANEL_BORDER_HEIGHT;
					this.panel2.Width = width - programmableZoneColumnCounter * (RADIO_PANEL_WIDTH + RADIO_PANEL_BORDER_HEIGHT) - RADIO_PANEL_BORDER_HEIGHT;
				}
			}

			this.radioZoneSplitContainer.ResumeLayout();
			this.ResumeLayout();			
		}

		/// <summary>
		/// Refreshes a programmable tile from new info. The old and new authentication fields are
		/// compared before RadInfo is replaced, since the comparison is not possible afterwards.
		/// The description is always refreshed. The partition alert changes only when the health
		/// moves between zero and non-zero.
		/// </summary>
		private void UpdateRadioPanelForProgrammableRadio(RadioPanelInfor info, CpsDeviceInfoEventArgs devEventArgs, RadioPanel rp)
		{
			bool isHomeMccChanged = false;
			bool isCodeplugAuthEnabledChanged = false;
			bool isRadioPwdAuthStateChanged = false;
            bool isProtectScopeChanged = false;

			// Read from the old info before it is replaced below, so the pending indicator follows
			// the state the panel had before the update.
			bool isHavingPendingFeatures = rp.RadInfo.HavePendingFeatures;

			if (rp.RadInfo.HomeMcc != info.HomeMcc)
			{
				isHomeMccChanged = true;
			}

			if (rp.RadInfo.IsCodeplugAuthenticationEnabled != info.IsCodeplugAuthenticationEnabled)
			{
				isCodeplugAuthEnabledChanged = true;
			}

            if (rp.RadInfo.PwdAuthState != info.PwdAuthState)
            {
                isRadioPwdAuthStateChanged = true;
            }

            if (rp.RadInfo.ProtectScope != info.ProtectScope)
            {
                isProtectScopeChanged = true;
            }

			// According to the service diagnose request , no matter whether the timer is running, when partition health state changes,
			// we need to update the panel description 
			rp.RadInfo = info;
			rp.UpdateDescription();
            
			//this event handler is also used to update the alert of the radio's partition health state
			//in case the end-user uses M-cps to modify the partition health state
			if(devEventArgs.PartionHealthState == 0 && rp.LastPartitionHealth != 0)
			{
				// The health went from non-zero back to zero: the new value is recorded and the
				// panel shows recovered. For example, last health 3 and new health 0.
				rp.LastPartitionHealth = devEventArgs.PartionHealthState;
                rp.UpdateRecoveredPanel();
			}
			else if(devEventArgs.PartionHealthState != 0 && rp.LastPartitionHealth == 0)
			{	
				// The health went from zero to non-zero: the panel shows the bad state. A change
				// from one non-zero value to another changes neither LastPartitionHealth nor the
				// panel.
				rp.LastPartitionHealth = devEventArgs.PartionHealthState;
				rp.UpdateBadPanel();
			}

			// If any of the authentication change takes place, update the panel
			if (isHomeMccChanged || isCodeplugAuthEnabledChanged || isProtectScopeChanged || isRadioPwdAuthStateChanged)
			{
				// Any one of the four authentication-related changes is enough to redraw the
				// authentication part of the panel.
				rp.UpdateAuthenticatePanel();
			}

			if (isHavingPendingFeatures)
			{
				rp.UpdatePendingIndicator();
			}
		}

		/// <summary>
		/// A non-programmable tile is refreshed only when power status or battery level changed,
		/// and the image is then reloaded. Changes in any other field are ignored until one of
		/// these two changes.
		/// </summary>
		private void UpdateRadioPanelForNonprogrammableRadio(RadioPanelInfor info, RadioPanel rp)
		{
            if (rp.RadInfo.PWStatus != info.PWStatus || rp.RadInfo.BatteryLevel != info.BatteryLevel)
            {
                rp.RadInfo = info;
                rp.UpdateDescription();
                rp.LoadImage();
            }
		}


		/// <summary>
		/// SynConstantValue runs first, so the freshly built info keeps the panel's hardware-ID
		/// validity, position and display priority and the tile does not move. IsProgrammable on
		/// the new info decides which refresh applies.
		/// </summary>
		private void UpdateRadioPanel(RadioPanelInfor info, CpsDeviceInfoEventArgs devEventArgs, RadioPanel rp)
		{
			if (info == null || devEventArgs == null || rp == null)
			{
				return;
			}

			SynConstantValue(info, rp);

			if (info.IsProgrammable)
			{
				UpdateRadioPanelForProgrammableRadio(info, devEventArgs, rp);
			}
			else
			{
				UpdateRadioPanelForNonprogrammableRadio(info, rp);
			}
		}
        #endregion       
		

        #region Public interface of query a RadioPanel

		/// <summary>
		/// Looks in the programmable zone first and then in the non-programmable zone. Returns null
		/// for an empty id or when neither zone has it. It is static, so code outside this window
		/// can query the shared dictionaries.
		/// </summary>
		public static RadioPanel TryToFindExistingRadioPanel(string cpuId)
		{
			RadioPanel rp = null;
			if (!string.IsNullOrEmpty(cpuId))
			{
				lock (_programmableRadioPanelDic)
				{
					_programmableRadioPanelDic.TryGetValue(cpuId, out rp);
				}

				if (null == rp)
				{
					lock (_nonprogrammableRadioPanelDic)
					{
						_nonprogrammableRadioPanelDic.TryGetValue(cpuId, out rp);
					}
				}
			}

			return rp;
		}		

		#endregion

		/// <summary>
		/// Counts the columns that fit after the splitter and two outer borders. If fewer than two
		/// fit, it reports the width needed for two columns plus the 14-pixel scroll bar instead.
		/// For example, width 100 gives (100 - 8) / 72 = 1, so adjustedWidth becomes 2 * 72 + 2 + 4
		/// + 14 = 164 and the count becomes (164 - 8) / 72 = 2.
		/// </summary>
		private int GetTotalColumNum(int width,out int adjustedWidth)
		{
			adjustedWidth = width;
            int totalColumNum = (width - SPLITTERCONTAINER_SPLITTER_WIDTH - 2 * RADIO_PANEL_BORDER_HEIGHT) / (RADIO_PANEL_BORDER_HEIGHT + RADIO_PANEL_WIDTH);

			if(0 >= totalColumNum - 1)
			{
                adjustedWidth = 2 * (RADIO_PANEL_WIDTH + RADIO_PANEL_BORDER_HEIGHT) + RADIO_PANEL_BORDER_HEIGHT + SPLITTERCONTAINER_SPLITTER_WIDTH + 14 /*the width of the roll bar*/;                                                                                                                                                            

				totalColumNum = (adjustedWidth - SPLITTERCONTAINER_SPLITTER_WIDTH - 2 * RADIO_PANEL_BORDER_HEIGHT) / (RADIO_PANEL_BORDER_HEIGHT + RADIO_PANEL_WIDTH);
			}

			return totalColumNum;
		}

		/// <summary>
		/// Returns true only when CommUtil.GetHwIDConfig finds a config for the ID. A
		/// CCustomException counts as invalid; other exceptions reach the caller.
		/// </summary>
		private bool IsHardwareIdValide(uint hwID)
		{
			bool hwIdIsValid = false;
			try
			{
				//MTM5400 IO-CLAMP filter check 
				if (CommUtil.GetHwIDConfig(hwID) != null)
				{
					hwIdIsValid = true;
				}
			}
			catch (CCustomException)
			{
				hwIdIsValid = false;
			}
			return hwIdIsValid;
		}

		/// <summary>
		/// Shows the non-programmable zone the first time it is needed; the flag is set first, so
		/// later calls do nothing. The window pops out sized for the total column count, at least
		/// 2, and is relayouted with the last known size to split it into two zones.
		/// </summary>
		private void IniNonprogrammableZone()
		{
			if(_nonProgrammableRadioZoneInitialized == false)
			{
				_nonProgrammableRadioZoneInitialized = true;				

				//populate the non-programmable radio layout control
				int adjustedWidth = 0;
				int totalColumNum = GetTotalColumNum(this.ClientSize.Width,out adjustedWidth);
                PopupWindow(totalColumNum);

				RelayoutPanel(lastHeight,lastWidth);                                
			}
		}

        /// <summary>
        /// Moves a flashstrap tile from its old key to the real cpu id and rebuilds its info from
        /// the device record, while SynConstantValue keeps its slot and cell. It runs inside
        /// AddToNonprogrammableRadioPanel's lock on _nonprogrammableRadioPanelDic. If the device
        /// record is missing, the key still moves but the tile's info is unchanged.
        /// </summary>
        private void UpdateExistingNonProgrammablePanel(RadioPanel rp, string cpuid, bool hwIdIsValid)
        {
            if (!cpuid.Equals(rp.RadInfo.CPUID, StringComparison.InvariantCultureIgnoreCase))
            {
                _nonprogrammableRadioPanelDic.Remove(rp.RadInfo.CPUID);
                _nonprogrammableRadioPanelDic.Add(cpuid, rp);
            }

            CpsDeviceInfoEventArgs devInfoArgs = DeviceManagerSingleton.Instance.GetDeviceInfo(cpuid);
            RadioPanelInfor rpInfor = null;
            rpInfor = GetPanelInfor(devInfoArgs, hwIdIsValid);

            if (rpInfor == null)
            {
                return;
            }

            SynConstantValue(rpInfor, rp);

            rp.RadInfo = rpInfor;
            rp.UpdateDescription();
            rp.LoadImage();
        }


        /// <summary>
        /// Asks the message manager for profiles whose detach messages are at least
        /// DELAY_DETACH_TIME_SECONDS old. Each tile found under the profile's synthesized id that
        /// is still in FLASHSTRAP mode is taken off the layout and out of the dictionary. Tiles
        /// already re-keyed to a real cpu id are not found here.
        /// </summary>
        private void OnTimedEvent(Object source, EventArgs e)
        {
            lock (obj)
            {
                List<IHwProfile> removeList = FlashstrapPnPMsgMgr.Instance.GetRemoveList(DELAY_DETACH_TIME_SECONDS);

                if (removeList != null)
                {
                    lock (_nonprogrammableRadioPanelDic)
                    {
                        foreach (IHwProfile hwProfile in removeList)
                        {
                            RadioPanel rp = null;

                            string cpuId = CommUtil.GenerateFakeCpuId(hwProfile.PhysicalLocation);

                            _nonprogrammableRadioPanelDic.TryGetValue(cpuId, out rp);

                            if (null != rp)
                            {
                                if (rp.RadInfo.RadioMode == CommonUtil.DeviceMode.FLASHSTRAP)
                                {
                                    tableLayoutNonprogrammableRadioZone.Controls.Remove(rp);
                                    PopupWindow();
                                    _nonprogrammableRadioPanelDic.Remove(cpuId);
                                }
                            }
                        }
                    }
                }
            }
        }

		#region private data members
		/// <summary>
		/// Last non-zero client size applied by RadioWindow_SizeChanged; IniNonprogrammableZone
		/// relayouts with these values.
		/// </summary>
		private int lastHeight;
		private int lastWidth;		

		/// <summary>
		/// Sanity control related
		/// </summary>
		private static int SCAN_DELAY_FLASHSTRAP_MSG_INTERVAL = 3000;
		#endregion

		#region UI - stuff
		/// <summary>
		/// Returns the slot recorded for a position, or records and returns the lowest value from 0
		/// to 126 that no position uses yet. For example, with slots {0, 1, 3} in use, a new
		/// position gets 2. Returns -1 for a null dictionary or an empty position.
		/// </summary>
		private int GetDisplayPriority(Dictionary<string,int> radioDisplayZoneDic,string positionStr)
		{
			if(null == radioDisplayZoneDic || string.IsNullOrEmpty(positionStr))
			{
				return -1;
			}

			int showNumber = 0;
			lock(radioDisplayZoneDic)
			{
				//check if we recored this before
				if(radioDisplayZoneDic.ContainsKey(positionStr))
				{
					showNumber = radioDisplayZoneDic[positionStr];
				}
				else
				{					
					for(int i = 0; i < MAX_ICON_NUMBER; i++)
					{
						if(!radioDisplayZoneDic.ContainsValue(i))
						{
							showNumber = i;							
							radioDisplayZoneDic.Add(positionStr,i);							
							break;
						}
					}
				}
			}

			return showNumber;
		}

		/// <summary>
		/// Frees a position's slot so the lowest-free search in GetDisplayPriority can reuse it; an
		/// unknown position is ignored.
		/// </summary>
		private void DeleteDisplayPriorityRecord(Dictionary<string, int> radioDisplayZoneDic, string positionStr)
		{
			if (null == radioDisplayZoneDic || string.IsNullOrEmpty(positionStr))
			{
				return;
			}

			lock (radioDisplayZoneDic)
			{
				if (radioDisplayZoneDic.ContainsKey(positionStr))
				{
					radioDisplayZoneDic.Remove(positionStr);
				}
			}
		}

		/// <summary>
		/// Same scheme as GetDisplayPriority for the programmable zone, with 100 slots (0 to 99).
		/// Each newly assigned slot is saved to options at once through SavePortDic. Returns -1 for
		/// an empty port string.
		/// </summary>
		private int GetDevLocationToShow(string portStr)
		{			
			int showNumber = -1;
			if(!string.IsNullOrEmpty(portStr))
			{
				lock(portDic)
				{
					//check if we recored this before
					if(portDic.ContainsKey(portStr))
					{
						showNumber = portDic[portStr];
					}
					else
					{
						//top the limit
						for(int i = 0; i < 100 ; i++)
						{
							if(!portDic.ContainsValue(i))
							{
								showNumber = i;								
								portDic.Add(portStr,i);
								SavePortDic();
								break;
							}
						}
					}
				}
			}
			return showNumber;
		}

		/// <summary>
		/// Creates the panel when none is passed, adds it to the dictionary, registers any task,
		/// and puts it in the given grid cell. It then widens the docked window and shows the
		/// panel's tip. On any exception it removes the dictionary entry and the control, disposes
		/// the panel and rethrows, so the caller's handler logs the error.
		/// </summary>
		private void SafeAllocateAndAddToTableLayout(RadioPanel panel,
			RadioPanelInfor infor,
			Dictionary<string, RadioPanel> radioPanelDic,
			MyTableLayoutPanel tabelLayout,
			string cpuid,
			ITask task,
			int row,
			int col)
		{
			if(null == infor || null == radioPanelDic || null == tabelLayout)
			{
				return;
			}
			try
			{
				if (panel == null)
				{
					//new it firstly
					panel = new RadioPanel();														
					panel.Init(infor);
					//load image
					panel.LoadImage();
				}

                // Add it to program zone dictionary before added to its parent, or rebuilding paint event will remove it from UI
				lock(radioPanelDic)
				{
					// Added under the key the caller passes, which is the real cpu id rather than
					// the synthesized flashstrap id.
					radioPanelDic.Add(cpuid,panel);

					if(null != task)
					{
						panel.RegisterToTask(task);
					}                    

					//add it to the tabel layout
					tabelLayout.SuspendLayout();
					tabelLayout.Controls.Add(panel);

					//set the column and row					
					tabelLayout.SetColumn(panel,col);
					tabelLayout.SetRow(panel,row);

					tabelLayout.ResumeLayout();

                    // Widens the dock or auto-hide width so that every current column fits; it
                    // never shrinks it.
                    ExpandPopupWindow();
                    panel.ShowTip();
				}
			}
			catch
			{
				//we should remove them from the dic
				lock(radioPanelDic)
				{
					if(radioPanelDic.ContainsKey(cpuid))
					{
						radioPanelDic.Remove(cpuid);
					}

					//we should also remove it from the layout
					if(null != panel && tabelLayout.Controls.Contains(panel))
					{
						tabelLayout.Controls.Remove(panel);
					}
				}

				//we need to dispose the control
				if(null != panel)
				{
					panel.Dispose();
				}

				// A bare throw keeps the original stack for the logging handler up the call chain.
				throw;
			}
		}

		/// <summary>
		/// Copies the hardware-ID validity, position and display priority from the panel's current
		/// info into new info, so a refresh does not reset them. Null arguments do nothing.
		/// </summary>
		private void SynConstantValue(RadioPanelInfor panelInfor, RadioPanel panel)
		{
			if (panelInfor == null || panel == null)
			{
				return;
			}

			panelInfor.HwIdIsValid = panel.RadInfo.HwIdIsValid;
			panelInfor.Pos = panel.RadInfo.Pos;
			panelInfor.DisplayPriority = panel.RadInfo.DisplayPriority;
		}

		/// <summary>
		/// True for PID 9006 in Normal or Service mode; Instance_DeviceChanged then adds only the
		/// CTRH entry of such a device.
		/// </summary>
		private bool MTM800EInNormalMode(IHwProfile profile)
		{
			return profile.PID.Equals("9006", StringComparison.InvariantCultureIgnoreCase) &&
				(profile.DeviceMode == CommonUtil.DeviceMode.Normal || profile.DeviceMode == CommonUtil.DeviceMode.Service);
		}

		/// <summary>
		/// True for PID 9006 in BOOTMODE, except for a CTRH whose active radio type is PairedTrans;
		/// the result is stored as IsMobilePartner.
		/// </summary>
		private bool MTM800EInProgMode(CpsDeviceInfoEventArgs args)
		{
            // When transceiver detaches, whole device is also detached, so if PID is MTM5000 and device is in Boot mode, 
            // we can determine the device has MTM5000
			bool pairedRadio = args.Profile.PID.Equals("9006", StringComparison.InvariantCultureIgnoreCase)
				&& (args.DeviceMode == CommonUtil.DeviceMode.BOOTMODE);

            if (pairedRadio &&
                args.Profile.RadioType == CommonUtil.TetraRadioType.CTRH && args.Profile.PairedActiveRadioType == CommonUtil.ActiveTransRadioType.PairedTrans)
            {
                // Asynchronous Event: DeviceInfo event comes before DeviceChanged event to hide transceiver icon. There is a chance
                // we display the transceiver icon even MTM800E is in Transceiver mode, fix it here.
                pairedRadio = false;
            }

			return pairedRadio;
		}

        /// <summary>
        /// True when the profile's transceiver sub-type is PrimeTransceiver; DoRemainedJobs then
        /// adds a star to the display name.
        /// </summary>
        private bool IsPrimeTransceiver(CpsDeviceInfoEventArgs args)
        {
            return args.Profile.TransSubType == CommonUtil.TetraTransSubType.PrimeTransceiver;
        }

		/// <summary>
		/// Closes gaps in the slot numbers, for both the display dictionary and the panels'
		/// DisplayPriority. Each value moves down by the number of missing slots below it. For
		/// example, {0, 2, 5} is missing 1, 3 and 4, so the steps are 0, 1 and 3 and the result is
		/// {0, 1, 2}. Empty dictionaries are left as they are.
		/// </summary>
		private void ReAllocateDisplayPriority(Dictionary<string, int> displayDic, Dictionary<string, RadioPanel> radioPanelDic)
		{
			if (displayDic == null || radioPanelDic == null)
			{
				return;
			}

			if (displayDic.Count == 0 || radioPanelDic.Count == 0)
			{
				return;
			}

			lock (displayDic)
			{
				lock (radioPanelDic)
				{
					//get the valus first
					int[] updatedPriorityArray = new int[displayDic.Count];
					displayDic.Values.CopyTo(updatedPriorityArray, 0);

					//sort the array;
					Array.Sort(updatedPriorityArray);

					List<int> missingNumberList = new List<int>();
					// The sorted array's last element is the highest slot, so every value from 0
					// up to it is checked for absence.
					for(int i = 0; i <= updatedPriorityArray[updatedPriorityArray.Length-1]; i++)
					{
						if(Array.IndexOf(updatedPriorityArray,i) < 0)
						{
							missingNumberList.Add(i);
						}
					}

                    if (missingNumberList.Count > 0)
                    {
                        //update the displaydic
                        int[] moveStep = new int[updatedPriorityArray.Length];
                        for (int i = 0; i < moveStep.Length; i++)
                        {
                            moveStep[i] = 0;
                        }

                        foreach (int missingNumber in missingNumberList)
                        {
                            for (int i = 0; i < updatedPriorityArray.Length; i++)
                            {
                                if (updatedPriorityArray[i] > missingNumber)
                                {
                                    moveStep[i]++;
                                }
                            }
                        }

                        List<String> tmpDisplayDicKeyList = new List<string>(displayDic.Keys);
                        foreach (string key in tmpDisplayDicKeyList)
                        {
                            // Looks up each key's old slot in the sorted array and moves it down
                            // by that slot's step; panel priorities below are shifted the same
                            // way, so dictionary and panels stay in step.
                            int index = Array.IndexOf(updatedPriorityArray, displayDic[key]);
                            if (index >= 0 &&
                                index < displayDic.Count)
                            {
                                displayDic[key] -= moveStep[index];
                            }
                        }

                        List<String> radioPanelDicKeyList = new List<string>(radioPanelDic.Keys);
                        foreach (string key in radioPanelDicKeyList)
                        {
                            int index = Array.IndexOf(updatedPriorityArray, radioPanelDic[key].RadInfo.DisplayPriority);
                            if (index >= 0 &&
                                index < radioPanelDic.Count)
                            {
                                radioPanelDic[key].RadInfo.DisplayPriority -= moveStep[index];
                            }
                        }
                    }
                }
			}
		}

		/// <summary>
		/// Maps a PID string, compared case-insensitively, to a radio family. PID 9006 is further
		/// split by radio type into control head or transceiver. An empty or unlisted PID gives
		/// Unknown.
		/// </summary>
		private RadioFamily GetRadioFamilyMember(CommonUtil.TetraRadioType radioType, string pid)
		{
			RadioFamily family = RadioFamily.Unknown;

			if (string.IsNullOrEmpty(pid))
			{
				return family;
			}	
		

			if(pid.Equals("0100",StringComparison.InvariantCultureIgnoreCase)
				|| pid.Equals("9003",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Legacy_Portable;
			}
			else if(pid.Equals("9006",StringComparison.InvariantCultureIgnoreCase))
			{
				if(radioType == CommonUtil.TetraRadioType.CTRH)
				{
					family = RadioFamily.ControlHead;
				}
				else
				{		
					family = RadioFamily.Transceiver;
				}
			}
			else if(pid.Equals("9011",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Frodo;
			}
			else if(pid.Equals("9012",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Aragon;
			}
			else if(pid.Equals("9013",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Boromir;
			}
			else if(pid.Equals("9014",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Monte;
			}
            else if (pid.Equals("9017", StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Monte;
			}
			else if(pid.Equals("9015",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Nextex;
			}
			else if(pid.Equals("9016",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Pager;
			}
			else if(pid.Equals("9018",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.Wolverine;
			}
			else if(pid.Equals("9052",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.StrykerPortable;
			}
			else if(pid.Equals("9051",StringComparison.InvariantCultureIgnoreCase))
			{
				family = RadioFamily.StrykerCh;
			}			

			return family;
		}

        /// <summary>
        /// Adds a tile for a raw attach event, built from the raw hardware profile and marked with
        /// a valid hardware ID. The non-programmable zone is initialized first. For events with
        /// several entries, only the first CTRH entry is added, and none if there is no CTRH entry.
        /// </summary>
        private void HandleOriginalDevAttached(DeviceChangedEventArgs args)
        {
            if (args != null)
            {
                lock (obj)
                {
                    IniNonprogrammableZone();

                    if (args.HwInfoList.Count > 1)      // Will happen in Stryker case
                    {
                        for (int i = 0; i < args.HwInfoList.Count; ++i)
                        {
                            if (args.HwInfoList[i].Value.RadioType == CommonUtil.TetraRadioType.CTRH)
                            {
                                this.AddToNonprogrammableRadioPanel(args.HwInfoList[i].Value.PhysicalLocation, args.HwInfoList[i].Key, null, true, args.HwInfoList[i].Value);
                                break;
                            }
                        }
                    }
                    else if (args.HwInfoList.Count == 1)
                    {
                        this.AddToNonprogrammableRadioPanel(args.HwInfoList[0].Value.PhysicalLocation, args.HwInfoList[0].Key, null, true, args.HwInfoList[0].Value);
                    }
                }
            }
        }


        /// <summary>
        /// Defers removal for raw detach events: it queues a flashstrap detach message, which
        /// OnTimedEvent acts on after the delay unless a reattach clears it. For events with
        /// several entries, only the first CTRH entry is queued. A single entry whose PID is in
        /// IsGemstonePortableRadio is removed at once from both zones by its key.
        /// </summary>
        private void HandleOriginalDevDetached(DeviceChangedEventArgs args)
        {
            if (args != null)
            {
                lock (obj)
                {
                    if (args.HwInfoList.Count > 1)
                    {
                        for (int i = 0; i < args.HwInfoList.Count; ++i)
                        {
                            if (args.HwInfoList[i].Value.RadioType == CommonUtil.TetraRadioType.CTRH)
                            {
                                FlashstrapPnPMsgMgr.Instance.AddFlashstrapDetachMessage(args.HwInfoList[i].Value);
                                break;
                            }
                        }
                    }
                    else if (args.HwInfoList.Count == 1)
                    {
                        // GEMSTONE flashstrap radios are supported in BOOTMODE, therefore, we don't remove them. 
                        // However, GEMSTONE portable radios will be removed if they are detached in LEGACY mode. 
                        if (IsGemstonePortableRadio(args.HwInfoList[0].Value.PID))
                        {
                            if (!String.IsNullOrEmpty(args.HwInfoList[0].Key))
                            {
                                this.RemoveRadioPanel(args.HwInfoList[0].Key);
                            }
                        }
                        else
                        {
                            // In the wired serial case, IHwProfile.Path is changed once we turn a radio from Bootmode to Legacy mode. 
                            // Therefore, in this case, our cpu id we construct according to the key in the dictionary can not be used any more to find the right radio panel,
                            // We should trigger this method with the full argument, and parse the right panel with CpuId from DClink 
                            FlashstrapPnPMsgMgr.Instance.AddFlashstrapDetachMessage(args.HwInfoList[0].Value);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Case-insensitive PID test that decides whether HandleOriginalDevDetached removes a
        /// single-entry device at once instead of queuing a delayed detach.
        /// </summary>
        private bool IsGemstonePortableRadio(string pid)
        {
            return pid.Equals("9012", StringComparison.InvariantCultureIgnoreCase) ||
                    pid.Equals("9018", StringComparison.InvariantCultureIgnoreCase) ||
                    pid.Equals("9051", StringComparison.InvariantCultureIgnoreCase) ||
                    pid.Equals("9052", StringComparison.InvariantCultureIgnoreCase) ||
                    pid.Equals("9013", StringComparison.InvariantCultureIgnoreCase) ||
                    pid.Equals("9014", StringComparison.InvariantCultureIgnoreCase) ||
                    pid.Equals("9017", StringComparison.InvariantCultureIgnoreCase) ||
                    pid.Equals("9015", StringComparison.InvariantCultureIgnoreCase) ||
                    pid.Equals("9016", StringComparison.InvariantCultureIgnoreCase);
        }


		/// <summary>
		/// Saves portDic only when the remember option does not equal "False", so a missing option
		/// also enables saving. Each entry is written as "port|slot;", for example {"COM3": 0,
		/// "USB_1": 2} becomes "COM3|0;USB_1|2;".
		/// </summary>
		private void SavePortDic()
		{
			Boolean ifRememberDeviceAddress = false;//default setting
			if((String)OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_DISPLAY_SECTION","OPT_REMEMBER_PORTNUMBER_OF_TERMINAL_LIST")!=ifRememberDeviceAddress.ToString())
			{
				StringBuilder radioPortListBuilder = new StringBuilder();
				lock(portDic)
				{
					foreach(KeyValuePair<string,int> kvp in portDic)
					{
						radioPortListBuilder.Append(kvp.Key);
						radioPortListBuilder.Append('|');
						radioPortListBuilder.Append(kvp.Value);
						radioPortListBuilder.Append(';');
					}
				}
				OptionsDatabaseSingleton.Instance.SetValue("OPTIONS_RADIOWINDOW_SECTION","OPT_RADIOWINDOW_PORT_LIST", radioPortListBuilder.ToString());
				OptionsDatabaseSingleton.Instance.Save();
			}
		}


		/// <summary>
		/// Rebuilds portDic from the saved list under the same remember-option test as SavePortDic.
		/// Each "port|slot;" pair that matches the pattern is added, and duplicate keys or numbers
		/// that fail to parse are skipped by the empty catch.
		/// </summary>
		private void LoadPortDic()
		{
			lock(portDic)
			{
				Boolean ifRememberDeviceAddress = false;//default setting
				if((String)OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_DISPLAY_SECTION","OPT_REMEMBER_PORTNUMBER_OF_TERMINAL_LIST")!=ifRememberDeviceAddress.ToString())
				{
					portDic.Clear();

					string radioPortList = (String)OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_RADIOWINDOW_SECTION","OPT_RADIOWINDOW_PORT_LIST");
					Regex re = new Regex(@"(?<port>\w+)\|(?<pos>\d+);");
					MatchCollection mc = re.Matches(radioPortList);
					foreach(Match m in mc)
					{
						try
						{
							portDic.Add(m.Groups["port"].Value, int.Parse(m.Groups["pos"].Value));
						}
						 catch { }
					}
				}
			}
		}

        /// <summary>
        /// Raises the auto-hide and dock-right widths to fit every current column, plus the
        /// splitter when both zones are shown, plus 14 pixels for the scroll bar; it never lowers
        /// them. For example, 2 + 2 columns need 4 * 72 + 2 + 4 + 14 = 308 pixels.
        /// </summary>
        private void ExpandPopupWindow()
        {
            int proposedWidth = 0;

            if (_nonProgrammableRadioZoneInitialized)
            {
                proposedWidth = (programmableZoneColumnCounter + nonprogrammableZoneColumnCounter) * (RADIO_PANEL_WIDTH + RADIO_PANEL_BORDER_HEIGHT) + RADIO_PANEL_BORDER_HEIGHT + RadioWindow.SPLITTERCONTAINER_SPLITTER_WIDTH + 14;
            }
            else
            {
                proposedWidth = programmableZoneColumnCounter * (RADIO_PANEL_WIDTH + RADIO_PANEL_BORDER_HEIGHT) + RADIO_PANEL_BORDER_HEIGHT + 14;
            }

            if (this.DockHandler.AutoHidePortion < proposedWidth)
            {
                this.DockHandler.AutoHidePortion = proposedWidth;
            }

            if (this.DockPanel.DockRightPortion < proposedWidth)
            {
                this.DockPanel.DockRightPortion = proposedWidth;
            }
        }

        /// <summary>
        /// Same as the overload above, but for a given column count and without the splitter. For
        /// example, 2 columns need 2 * 72 + 2 + 14 = 160 pixels.
        /// </summary>
        private void ExpandPopupWindow(int columNum)
        {
            int proposedWidth = 0;

            proposedWidth = columNum * (RADIO_PANEL_WIDTH + RADIO_PANEL_BORDER_HEIGHT) + RADIO_PANEL_BORDER_HEIGHT + 14;

            if (this.DockHandler.AutoHidePortion < proposedWidth)
            {
                this.DockHandler.AutoHidePortion = proposedWidth;
            }

            if (this.DockPanel.DockRightPortion < proposedWidth)
            {
                this.DockPanel.DockRightPortion = proposedWidth;
            }
        }

        /// <summary>
        /// Wake up the docked windows if there is no active one when adding a radio panel, the window width is just the default value.
        /// No other auto hide windows can be active unless this docked window is open, because this window is initialized firstly
        /// </summary>
        private void PopupWindow()
        {
            // Acts only when the window is auto-hidden and no other auto-hide content is showing,
            // so it never takes over another open pane.
            if (DockState == DockState.DockRightAutoHide &&
                    DockPanel.ActiveAutoHideContent == null)
            {
                this.ExpandPopupWindow();
                DockPanel.ActiveAutoHideContent = this;
                DockPanel.ActiveAutoHideContent.DockHandler.Activate();
            }
        }

        /// <summary>
        /// Variant used by IniNonprogrammableZone, which sizes the pop-out for a column count that
        /// includes the zone not yet laid out.
        /// </summary>
        private void PopupWindow(int columNum)
        {
            if (DockState == DockState.DockRightAutoHide &&
                    DockPanel.ActiveAutoHideContent == null)
            {
                this.ExpandPopupWindow(columNum);
                DockPanel.ActiveAutoHideContent = this;
                DockPanel.ActiveAutoHideContent.DockHandler.Activate();
            }
        }
		#endregion

		#region layout - Designer generated code 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// panel1 is docked at the bottom and panel2 on the right; RelayoutPanel sizes them to take
		/// up the space the grids leave.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// The split container's fixed Panel1 holds the programmable grid and Panel2 the
		/// non-programmable grid; RelayoutPanel sets its width and splitter distance.
		/// </summary>
		private System.Windows.Forms.SplitContainer radioZoneSplitContainer;
		private MyTableLayoutPanel tableLayoutProgrammableRadioZone;
		private MyTableLayoutPanel tableLayoutNonprogrammableRadioZone;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioZoneSplitContainer = new System.Windows.Forms.SplitContainer();
			this.tableLayoutProgrammableRadioZone = new Tetra.RadioOperation.MyTableLayoutPanel();
			this.tableLayoutNonprogrammableRadioZone = new Tetra.RadioOperation.MyTableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.radioZoneSplitContainer)).BeginInit();
			this.radioZoneSplitContainer.Panel1.SuspendLayout();
			this.radioZoneSplitContainer.Panel2.SuspendLayout();
			this.radioZoneSplitContainer.SuspendLayout();
			this.SuspendLayout();
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(116, 20);
			this.panel1.TabIndex = 3;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(91, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(25, 72);
			this.panel2.TabIndex = 2;
			this.radioZoneSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioZoneSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.radioZoneSplitContainer.IsSplitterFixed = true;
			this.radioZoneSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.radioZoneSplitContainer.Name = "radioZoneSplitContainer";
			this.radioZoneSplitContainer.Panel1.Controls.Add(this.tableLayoutProgrammableRadioZone);
			this.radioZoneSplitContainer.Panel2.Controls.Add(this.tableLayoutNonprogrammableRadioZone);
			this.radioZoneSplitContainer.Size = new System.Drawing.Size(91, 72);
			this.radioZoneSplitContainer.SplitterDistance = 39;
			this.radioZoneSplitContainer.TabIndex = 2;
			this.radioZoneSplitContainer.TabStop = false;
			this.tableLayoutProgrammableRadioZone.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.tableLayoutProgrammableRadioZone.ColumnCount = 1;
			this.tableLayoutProgrammableRadioZone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgrammableRadioZone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgrammableRadioZone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutProgrammableRadioZone.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutProgrammableRadioZone.Name = "tableLayoutProgrammableRadioZone";
			this.tableLayoutProgrammableRadioZone.RowCount = 1;
			this.tableLayoutProgrammableRadioZone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgrammableRadioZone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgrammableRadioZone.Size = new System.Drawing.Size(39, 72);
			this.tableLayoutProgrammableRadioZone.TabIndex = 0;
			this.tableLayoutNonprogrammableRadioZone.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.tableLayoutNonprogrammableRadioZone.ColumnCount = 1;
			this.tableLayoutNonprogrammableRadioZone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutNonprogrammableRadioZone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutNonprogrammableRadioZone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutNonprogrammableRadioZone.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutNonprogrammableRadioZone.Name = "tableLayoutNonprogrammableRadioZone";
			this.tableLayoutNonprogrammableRadioZone.RowCount = 1;
			this.tableLayoutNonprogrammableRadioZone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutNonprogrammableRadioZone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutNonprogrammableRadioZone.Size = new System.Drawing.Size(48, 72);
			this.tableLayoutNonprogrammableRadioZone.TabIndex = 4;
			this.AllowEndUserDocking = false;
			this.AutoHidePortion = 150;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(116, 92);
			this.CloseButton = false;
			this.CloseButtonVisible = false;
			this.Controls.Add(this.radioZoneSplitContainer);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RadioWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Terminals";
			this.radioZoneSplitContainer.Panel1.ResumeLayout(false);
			this.radioZoneSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radioZoneSplitContainer)).EndInit();
			this.radioZoneSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
