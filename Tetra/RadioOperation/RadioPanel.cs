/*
 * Shows one connected radio as a button in a dock panel, with a progress bar added for
 * programmable radios, and connects it to read, write and disconnect tasks. Init stores the radio
 * information and calls Initialize, which builds the controls, tooltips, context menu and the
 * shared model-group table. LoadImage then picks the button picture: a model-group icon with lock
 * and pending-feature marks for programmable radios, or a family picture with battery and gateway
 * overlays for the others. RegisterToTask hooks a task's progress, state and completion events, so
 * the panel moves through Programing (orange), Aborted (red) and Ready (green), and UpdateProgress
 * draws a phase picture each time the reported operation changes. Hovering highlights the button
 * and, for mobile partners, tells the other partner panels through a shared helper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.XPath;

using Pritatro.Common.Communication;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.LogUtility;

using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.Controller;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.DL.Interface;
using BELVEVEX.FileHandler;

using Tetra.Comm.Interfaces;
using Tetra.Comm.Proxy;
using Tetra.FeatureRepository;
using Tetra.MemoryManagement;
using Tetra.RadioSellingFeature;
using Tetra.SdsOtap.GatewayManager;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.Functional.LabView;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Panel whose state lives in devInfo, the button, the optional progress bar and
    /// _radioPanelState. Init must be called before any other member, because nearly every method
    /// reads devInfo or btn.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class RadioPanel : Panel
    {
        private const string XPathForGroup = "Group_List/record";
        private const string AttributeForName = "group_name";
        private const string DisplayNameOfIModel = "Description";

        /// <summary>
        /// Radio information set by Init or RadInfo. Initialize, the image builders and the
        /// description code dereference it, so it must be assigned before Initialize runs.
        /// </summary>
        private RadioPanelInfor devInfo;
        /// <summary>
        /// Description tooltip attached to the button. UpdateDescription rebuilds its text, and it
        /// is hidden when the context menu opens or the mouse leaves.
        /// </summary>
        private ToolTip ttDesc = new ToolTip();
        /// <summary>
        /// Connection-state tooltip attached to the panel itself. Initialize gives it its text, and
        /// ShowTip shows it briefly.
        /// </summary>
        private ToolTip ttConState = new ToolTip();

        private Button btn;
        private ProgressBar pb;

        private string _devDescription;
        /// <summary>
        /// Back colour saved when the mouse enters, on this panel or on a partner, and restored
        /// when it leaves. A second enter before a leave overwrites the saved value with the
        /// highlight colour.
        /// </summary>
        private Color currentcolor;
        private IResourceService irs = ResourceServiceSingleton.LanguageResource();
        /// <summary>
        /// Records that the programmable picture has been built. LoadProgrammableImage does nothing
        /// while it is true, and UpdatePanel clears it to force a rebuild.
        /// </summary>
        private bool bFoundImage;
        /// <summary>
        /// The composite last built by LoadNonprogrammableImage. It is kept only so it can be
        /// disposed when the next one replaces it, and it is null when the plain base bitmap is
        /// shown.
        /// </summary>
        private Image nonprogrammableComposite;

        /// <summary>
        /// Signature used to marshal progress reports from the task's thread onto the UI thread
        /// with BeginInvoke.
        /// </summary>
        private delegate void UpdateProgressDele(int percentage, Object userState);
        /// <summary>
        /// Current colour state. While it is Programing, hover recolouring is blocked, and
        /// Programing is the only state in which UpdateProgress acts.
        /// </summary>
        private PanelState _radioPanelState;

        /// <summary>
        /// Last phase drawn by UpdateProgress, so a report with the same phase skips redrawing.
        /// UpdateTaskPic resets it to Idle, so the first non-Idle phase of a new task is always
        /// drawn.
        /// </summary>
        private OperationID preOperationStatus = OperationID.Idle;
        private const string MENU_NAME_READ = "READ";
        private const string MENU_NAME_WRITE = "WRITE";
        /// <summary>
        /// Result of the last CanRadioRead call made by the Update*Panel methods, and CanCPWrite
        /// refuses while it is false. It starts true, so writes are offered until a refresh says
        /// otherwise.
        /// </summary>
        private bool bCanReadPhone = true;
        private const int LEGACY_PORTABLE_BATTERY_LEVEL = 50;
        private const int NON_PROGABLE_RADIO_PANEL_DISPLAY_DURATION = 10000;

        /// <summary>
        /// Init the Radios Information
        /// </summary>
        /// <param name="di">Radio Information</param>
        public void Init(RadioPanelInfor di)
        {
            devInfo = di;
            LastPartitionHealth = di.PartionHealthState;
            // A non-zero partition health marks the radio bad. For a programmable radio,
            // LoadProgrammableImage then skips the model search, shows the unknown-model picture
            // and turns the menu flag off.
            if ( di.PartionHealthState != 0 )
            {
                IsBadRadio = true;
            }
            Pos = di.Pos;// this one is the initialized pos, that is put it in the right grid no.

            // Initialize reads devInfo and IsBadRadio, so both must be assigned before this call.
            Initialize();
        }

        /// <summary>
        /// Radio Information
        /// </summary>
        public RadioPanelInfor RadInfo
        {
            get
            {
                return devInfo;
            }
            set
            {
                devInfo = value;
            }
        }

        /// <summary>
        /// Position of this panel in the whole dock panel
        /// </summary>
        public int Pos { get; set; }

        /// <summary>
        /// Set by Init from the partition health and changed by UpdateBadPanel and
        /// UpdateRecoveredPanel. Only the programmable picture path reads it.
        /// </summary>
        public bool IsBadRadio { get; set; }

        public int LastPartitionHealth { get; set; }

        /// <summary>
        /// Read by other classes. It is cleared while a task runs, after a disconnect, or when the
        /// programmable picture is unknown, and set again when a task completes or a refresh
        /// re-enables it.
        /// </summary>
        public bool CanMenuEnable { get; set; }

        /// <summary>
        /// True from the moment RegisterToTask accepts a task until that task's completion handler
        /// runs.
        /// </summary>
        public bool IsBusy { get; set; }

        /// <summary>
        /// set focus to button
        /// </summary>
        public void SetFocus()
        {
            this.btn.Focus();
        }

        public void RegisterToTask(ITask task)
        {
            // Only a task whose CPU id matches this panel's radio is taken, and any other task is
            // ignored, so every panel can be offered every task.
            if ( task.CpuId == RadInfo.CPUID )
            {
                // The Programing state must be set before UpdateProgress, which returns early in
                // any other state. UpdateTaskPic resets the stored phase to Idle, so the
                // UpdateProgress(0, null) call that follows only zeroes the bar and keeps the task
                // picture.
                SetPanelState(PanelState.Programing);
                UpdateTaskPic(task.TaskID);
                UpdateProgress(0, null);
                CanMenuEnable = false;
                IsBusy = true;

                task.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(
                    delegate(object sender, System.ComponentModel.ProgressChangedEventArgs e)
                    {
                        try
                        {
                            // Progress arrives off the UI thread. BeginInvoke queues
                            // UpdateProgress on the control's thread and returns at once. If it
                            // throws, for example because the panel has no window handle, the
                            // exception is logged and the report is lost.
                            BeginInvoke(new UpdateProgressDele(UpdateProgress), new Object[] { e.ProgressPercentage, e.UserState });
                        }
                        catch ( Exception ex )
                        {
                            Logger.Error(ex, "task progress change error");
                        }
                    });
                task.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(
                    delegate(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
                    {
                        try
                        {
                            // An aborted panel keeps its red colour and failure picture. In every
                            // other state the bar and task picture are cleared and the panel turns
                            // green. The menu and busy flags are released in both cases.
                            if (GetPanelState() != PanelState.Aborted)
                            {
                                CompleteProgress();
                                SetPanelState(PanelState.Ready);
                            }
                            CanMenuEnable = true;
                            IsBusy = false;
                        }
                        catch ( Exception ex )
                        {
                            Logger.Error(ex, "task complete error");
                        }
                    });

                task.StateChanged +=
                    delegate(StateChangedEventArgs e)
                    {
                        try
                        {
                            // Only a switch to the Exception state is acted on. It turns the panel
                            // red, and the completion handler that runs afterwards then leaves it
                            // red.
                            if (task.State == TaskState.Exception)
                            {
                                SetPanelState(PanelState.Aborted);
                            }
                        }
                        catch ( Exception ex )
                        {
                            Logger.Error(ex, "task state change error");
                        }
                    };
            }
        }

        /// <summary>
        /// CreateContextMenu
        /// </summary>
        private void CreateContextMenu()
        {
            // The menu flag is set even when no context menu is configured. Without the plug-in
            // tree node the panel simply gets no context menu.
            CanMenuEnable = true;

            // Add Context menu configurations
            IPlugInTreeNode contextMenuNode =
                PlugInTreeSingleton.PlugInTree.GetTreeNode("/Tetra/RadioPanel/CtxMenu");
            if ( contextMenuNode == null )
            {
                return;
            }

            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Name = "RadioContextMenu";
            // The Opened handler refreshes each item's status every time the menu is shown, so the
            // items reflect the radio's state at that moment.
            ContextMenuStrip.Opened += new EventHandler(ContextMenuStrip_Opened);

            // Build ContextMenu Items from config
            foreach (ToolStripMenuItem item in contextMenuNode.BuildChildItems(this))
            {
                ContextMenuStrip.Items.Add(item);
            }
        }

        /// <summary>
        /// ContextMenuStrip_Opened
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ContextMenuStrip_Opened(object sender, EventArgs e)
        {
            ToolStripMenuItem[] items =
                new ToolStripMenuItem[ContextMenuStrip.Items.Count];
            // The items are copied into an array before the loop. Each item that implements
            // IStatusUpdate then recomputes its own enabled state.
            ContextMenuStrip.Items.CopyTo(items, 0);

            foreach ( ToolStripMenuItem item in items )
            {
                IStatusUpdate source = item as IStatusUpdate;
                if ( source != null )
                {
                    source.UpdateStatus();
                }
            }

            // Without this, the description tooltip would stay visible over the open menu.
            ttDesc.Hide(btn);
        }

        /// <summary>
        /// CanRadioRead
        /// </summary>
        /// <returns>true/false</returns>
        public bool CanRadioRead()
        {
            // Builds a temporary radio-info object for this CPU id. The radio counts as readable
            // exactly when Initialize records no InitException, and the using block disposes the
            // object on both paths.
            using ( RadioInfoBase rc = new RadioInfoBase() )
            {
                rc.CPUID = RadInfo.CPUID;
                rc.Initialize();

                if ( rc.InitException != null )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Whether the radio supports programming mode for the latest codeplug in editor.
        /// </summary>
        /// <returns>true/false</returns>
        public bool CanCPWrite()
        {
            // Three checks run in order: the last readability result, an active child window
            // holding a pure codeplug document, and a WriteCPRadioInfo that initializes without
            // InitException.
            if ( !bCanReadPhone )
            {
                return false;
            }

            // With no active child window, the || short-circuits before GetDocument is called.
            if ( null == BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow || !BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument )
            {
                return false;
            }

            using ( WriteCPRadioInfo wcri = new WriteCPRadioInfo() )
            {
                wcri.CPUID = RadInfo.CPUID;
                wcri.Initialize();

                if ( wcri.InitException != null )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public void _radio_window_Disconnect_RS232_Radio(object sender, System.EventArgs e)
        {
            // Nothing in this method sets the menu flag back. The radio is fetched by CPU id,
            // removed from the system, has its non-PnP registration removed, and is then
            // disconnected, in that order.
            CanMenuEnable = false;
            IRadio go = DeviceManagerSingleton.Instance.ConnectRadio(RadInfo.CPUID);
            DeviceManagerSingleton.Instance.RemoveRadioFromSystem(go);
            (go as IProgrammRadio).RemoveNonPnPRadio();
            DeviceManagerSingleton.Instance.DisconnectRadio(go);
        }

        /// <summary>
        /// Read Radio Codeplug from radio and open it.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="arg">arg</param>
        public void _radio_window_Read_Terminal( object sender, EventArgs arg )
        {
            // The task id selects the read task. It runs asynchronously, so this method returns
            // before the read finishes.
            ITask task = TaskManagerSingleton.TaskManager.CreateTask("read_task", RadInfo.CPUID);
            task.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(
                delegate( object s, System.ComponentModel.RunWorkerCompletedEventArgs e )
                {
                    // The result is opened only when the read finished without error or
                    // cancellation and returned an IDLDocument.
                    if ( e.Error == null && !e.Cancelled )
                    {
                        IDLDocument dest = e.Result as IDLDocument;
                        if ( dest == null )
                        {
                            return;
                        }

                        // A document that fails the pre-open check is disposed here, because it is
                        // never handed to the workbench.
                        if ( ReadRadioCmd.PreCheckOpen( dest ) )
                        {
                            BELVEVEX.Base.WorkbenchSingleton.Workbench.ShowDocument( dest );
                        }
                        else
                        {
                            dest.Dispose();
                        }
                    }
                });
            TaskManagerSingleton.TaskManager.RunTaskAsync( task );
        }

        /// <summary>
        /// Write a given codeplug to radio, including labview case.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void _radio_window_Write_Terminal( object sender, EventArgs e )
        {
            // The save check on the active document runs first, and a false result stops the write
            // before any task is created.
            if ( !FileSaveUtility.CheckBeforeSaving( BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(), true ) )
            {
                return;
            }

            ITask task = TaskManagerSingleton.TaskManager.CreateTask( "write_task", RadInfo.CPUID );
            // For a lab view the task also receives the codeplug image from the switch status bag,
            // as the second element of its Init array. Otherwise the array holds only the
            // document.
            if ( BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView )
            {
                task.Init( new object[] { BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(), LabSwitchStatusBag.GetCodeplugImage( BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow ) } );
            }
            else
            {
                task.Init( new object[] { BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() } );
            }

            TaskManagerSingleton.TaskManager.RunTaskAsync( task );
        }

        private void Btn_MouseEnter( object sender, EventArgs e )
        {
            // LoadImage runs on every hover. Non-programmable pictures are therefore rebuilt with
            // the current battery and gateway state, while programmable ones are rebuilt only
            // after UpdatePanel has cleared bFoundImage.
            LoadImage();
            if ( _radioPanelState != PanelState.Programing )
            {
                // Example: a Ready panel is Green, so the hover colour is LightGreen and Green is
                // saved for Btn_MouseLeave. A mobile partner is switched to SteelBlue instead.
                currentcolor = btn.BackColor;
                btn.BackColor = GetHightColor( currentcolor );
                if ( RadInfo.IsMobilePartner )
                {
                    btn.BackColor = Color.SteelBlue;
                }

                if ( pb != null )
                {
                    pb.BackColor = btn.BackColor;
                }
            }

            if ( RadInfo.IsMobilePartner )
            {
                // The other partner panels receive this through OneOfPartnersIsSelected and
                // highlight themselves in OnePartner_Selected.
                HighLightHelper.Instance.NotifyOtherPartners( RadInfo.PhysicalLocation, RadInfo.UniqueLocation, MouseAction.MouseEnter );
            }
        }

        private void Btn_MouseLeave( object sender, EventArgs e )
        {
            // During programming SetPanelState owns the colours, so the saved colour is restored
            // only outside that state.
            if ( _radioPanelState != PanelState.Programing )
            {
                btn.BackColor = currentcolor;
                if ( pb != null )
                {
                    pb.BackColor = btn.BackColor;
                }
            }

            if ( RadInfo.IsMobilePartner )
            {
                HighLightHelper.Instance.NotifyOtherPartners( RadInfo.PhysicalLocation, RadInfo.UniqueLocation, MouseAction.MouseLeave );
            }

            // The tooltip is hidden from the progress bar when one exists, and from the button
            // otherwise.
            if ( ttDesc.Active )
            {
                if ( pb != null )
                {
                    ttDesc.Hide( pb );
                }
                else
                {
                    ttDesc.Hide( btn );
                }
            }
        }

        private void btn_DoubleClick( object sender, EventArgs e )
        {
            // Moves focus to the next child window whose codeplug belongs to this radio, searching
            // after the active window and wrapping round to it. Example: with windows A, B
            // (active), C and D and a match only in A, the search checks C and D, then A, and
            // selects A.
            IChildWindow[] childWindows = BELVEVEX.Base.WorkbenchSingleton.Workbench.ChildWindows;

            if ( childWindows.Length == 0 )
            {
                return;
            }

            // If no child window is active, currentIndex stays 0, so the search starts at index 1
            // and wraps back to index 0.
            int currentIndex = 0;
            for ( int i = 0; i < childWindows.Length; i++ )
            {
                if ( childWindows[i] == BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow )
                {
                    currentIndex = i;
                    break;
                }
            }

            for ( int i = currentIndex + 1; i < childWindows.Length; i++ )
            {
                if ( FocusWindow( childWindows[i] ) )
                {
                    return;
                }
            }

            // The wrap-around pass includes the active window itself, so when that window is the
            // only match it is selected again.
            for ( int i = 0; i <= currentIndex; i++ )
            {
                if ( FocusWindow( childWindows[i] ) )
                {
                    break;
                }
            }
        }

        private bool FocusWindow( IChildWindow win )
        {
            // Reads the cpu_id string from the document's root block. A document without that
            // field, or with a non-string field there, never matches.
            var cpuidNode = win.GetDocument().Root.GetField( "/cp_all_t/cp_root_block/root_data/cpu_id" ) as IStrField ;
            if ( cpuidNode != null )
            {
                string cpuid = cpuidNode.StrValue ;

                // The comparison is exact and case-sensitive.
                if ( RadInfo.CPUID == cpuid )
                {
                    win.Select();
                    return true;
                }
            }

            return false;
        }

        private void OnePartner_Selected( object sender, HighLighPartnersEventArgs e )
        {
            // Partner highlighting is ignored while this panel is programming.
            if ( _radioPanelState != PanelState.Programing )
            {
                // Applies only to a panel with a different physical location but the same unique
                // location, both compared ignoring case. The panel that raised the event therefore
                // does not recolour itself.
                if ( !e.PartnerPhysicalLocation.Equals( RadInfo.PhysicalLocation, StringComparison.InvariantCultureIgnoreCase ) &&
                    e.PartnerUniqueLocation.Equals( RadInfo.UniqueLocation, StringComparison.InvariantCultureIgnoreCase ) )
                {
                    if (e.MouseAction == MouseAction.MouseEnter)
                    {
                        currentcolor = btn.BackColor;
                        btn.BackColor = Color.SteelBlue;
                    }
                    else if (e.MouseAction == MouseAction.MouseLeave)
                    {
                        btn.BackColor = currentcolor;
                    }
                    if ( pb != null )
                    {
                        pb.BackColor = btn.BackColor;
                    }
                }
            }
        }

        public void LoadImage()
        {
            // Nothing is drawn until devInfo is set.
            if ( devInfo != null )
            {
                if ( devInfo.IsProgrammable )
                {
                    LoadProgrammableImage();
                }
                else
                {
                    LoadNonprogrammableImage();
                }
            }
        }

        private void LoadProgrammableImage()
        {
            // Runs only after bFoundImage has been reset. It searches the model groups for the
            // radio's model type and, when found, adds the lock and pending-feature marks. Bad or
            // unmatched radios get a protected or an unknown picture instead.
            if (!bFoundImage)
            {
                if (!IsBadRadio)
                {
                    // The group table is static and shared by all panels, so it is locked while it
                    // is scanned. Initialize takes the same kind of lock when it fills the table.
                    lock (ModelGroupInfoList)
                    {
                        foreach (ModelGroupInfo gl in ModelGroupInfoList.Values)
                        {
                            foreach (IModel md in gl.Models)
                            {
                                // find an exact match between the model type and icon
                                if (md.ModelType == devInfo.ModelType)
                                {
                                    btn.BackgroundImage = irs.GetBitmap(gl.Icon);
                                    bFoundImage = true;
                                    btn.BackgroundImageLayout = ImageLayout.Zoom;
                                    // This break ends only the loop over one group's models. The
                                    // outer loop goes on, so if another group also lists the
                                    // model, the icon of the last matching group is the one kept.
                                    break;
                                }
                            }
                        }
                    }
                }

                if (bFoundImage)
                {
                    // GetCompositeMainImage returns a new 64x54 bitmap with the icon centred and
                    // scaled down to fit, and the marks drawn on top.
                    btn.BackgroundImage = GetCompositeMainImage(btn.BackgroundImage);
                    btn.BackgroundImageLayout = ImageLayout.Zoom;
                }

                if (!this.bFoundImage || IsBadRadio)
                {
                    // Reached when no group matched or the radio is bad. A good radio with an
                    // encrypted home MCC or a required password gets the protected picture and
                    // keeps the menu on. Every other case gets the unknown picture and the menu
                    // off.
                    if (!IsBadRadio && (MCCConverter.IsHomeMccEncrypted(devInfo.HomeMcc) || devInfo.PwdAuthState == RadioPwdAuthState.Required))
                    {
                        btn.BackgroundImage = irs.GetBitmap("protected_radio_big");
                        CanMenuEnable = true;
                    }
                    else
                    {
                        btn.BackgroundImage = irs.GetBitmap("Image_model_unknown");
                        CanMenuEnable = false;
                    }
                    bFoundImage = true;
                    btn.BackgroundImageLayout = ImageLayout.Zoom;
                }
                // For programmable radios the tooltip is refreshed here, after
                // GetCompositeMainImage has run the pending-feature check that sets
                // HavePendingFeatures, which the description reads.
                UpdateDescription();
            }
        }

        private Image GetNonprogrammableBackgroundImage()
        {
            string imageName = string.Empty;
            // Maps the radio family to a resource name, and any family not listed gets the unknown
            // picture. The device mode can then override that choice.
            switch (devInfo.FamilyMember)
            {
                case RadioFamily.Legacy_Portable:
                    imageName = "Image_model_barney";
                    break;
                case RadioFamily.Transceiver:
                    imageName = "Image_model_milan2_milan2e";
                    break;
                case RadioFamily.Frodo:
                    imageName = "Image_model_frodo";
                    break;
                case RadioFamily.ControlHead:
                    imageName = "Image_model_ngch";
                    break;
                case RadioFamily.Boromir:
                    imageName = "Image_freon_DALNELIX";
                    break;
                case RadioFamily.Aragon:
                    imageName = "Image_ARAGORN";
                    break;
                case RadioFamily.Monte:
                    imageName = "Image_model_monte";
                    break;
                case RadioFamily.Nextex:
                    imageName = "Image_model_NEXTEX";
                    break;
                case RadioFamily.Pager:
                    imageName = "Image_model_pager";
                    break;
                case RadioFamily.Wolverine:
                    imageName = "Image_model_wolverine";
                    break;
                case RadioFamily.StrykerPortable:
                    imageName = "Image_model_stryker_portable";
                    break;
                case RadioFamily.StrykerCh:
                    imageName = "Image_model_stryker_ch";
                    break;
                default:
                    imageName = "Image_model_unknown";
                    break;
            }

            // DFU mode always shows the initializing picture, whatever the family. FASTBOOT with
            // an invalid hardware id shows the unknown picture.
            if (devInfo.RadioMode == DeviceMode.DFU)
            {
                imageName = "Image_initializing";
            }
            else if (devInfo.RadioMode == DeviceMode.FASTBOOT && !devInfo.HwIdIsValid)
            {
                imageName = "Image_model_unknown";
            }

            return irs.GetBitmap(imageName);
        }

        private Image AppendBatteryImage(Image originalImage)
        {
            string batteryImageName = string.Empty;
            // Builds the resource name "battery_" plus a level suffix. Legacy portables always
            // show 50_percent. The five listed families use the level mapping and add "_charging"
            // when the power status is NORMAL. Other families leave the name empty and get no
            // overlay. Example: level 33 on a listed family with NORMAL power gives
            // battery_40_percent_charging.
            if (devInfo.CanShowBatteryIcon)
            {
                batteryImageName = "battery_";
                if (devInfo.FamilyMember == RadioFamily.Legacy_Portable)
                {
                    batteryImageName += "50_percent";
                }
                else if (devInfo.FamilyMember == RadioFamily.Aragon
                         || devInfo.FamilyMember == RadioFamily.Boromir
                         || devInfo.FamilyMember == RadioFamily.Monte
                         || devInfo.FamilyMember == RadioFamily.Pager
                         || devInfo.FamilyMember == RadioFamily.Wolverine)
                {
                    batteryImageName += this.GetBatteryLevelImageNameViaBatteryLevel(devInfo.BatteryLevel);
                    if (devInfo.PWStatus == PowerSupplyStatus.NORMAL)
                    {
                        batteryImageName += "_charging";
                    }
                }
            }

            Image ret = originalImage;
            // The original image is returned unchanged when no battery name was built.
            if (!string.IsNullOrEmpty(batteryImageName))
            {
                Image batteryImage = irs.GetBitmap(batteryImageName);
                ret = AppendOverlayImage(originalImage, batteryImage);
            }

            return ret;
        }

        private Image AppendOtapGatewayImage(Image originalImage)
        {
            Image ret = originalImage;
            // The warning overlay is added only when the radio is in gateway mode and the
            // gateway's radio state is Error or Stopping. It is drawn at its own size in the
            // top-left corner.
            if (SdsOtapGwManagerSingleton.Instance.IsRadioInOtapGwMode(devInfo.CPUID))
            {
                if (SdsOtapGwManagerSingleton.Instance.RadioState == SdsOtapGwRadioState.Error || SdsOtapGwManagerSingleton.Instance.RadioState == SdsOtapGwRadioState.Stopping)
                {
                    Image overlayImage = this.LoadOTAPGatewayImage();
                    ret = AppendOverlayImage(originalImage, overlayImage, new Rectangle(0, 0, overlayImage.Width, overlayImage.Height));
                }
            }

            return ret;
        }

        private Image AppendOverlayImage(Image originalImage, Image overlayImage)
        {
            // An empty rectangle sends the overlay to the default top-right slot.
            Image result = AppendOverlayImage(originalImage, overlayImage, Rectangle.Empty);
            return result;
        }

        /// <summary>
        /// Append overlay image to original image. If position is empty, overlay image
        /// will be located to up-right corner originalImage.
        /// </summary>
        /// <param name="originalImage">Original image.</param>
        /// <param name="overlayImage">Overlay image.</param>
        /// <param name="position">Overlay image location</param>
        /// <returns>New image.</returns>
        private Image AppendOverlayImage(Image originalImage, Image overlayImage, Rectangle position)
        {
            // Returns a new 64x54 bitmap that the caller owns. On any exception that bitmap is
            // disposed and the exception is rethrown.
            Image composite = new Bitmap(64, 54);
            try
            {
                // The 14x22 bitmap's size defines the default top-right slot: x = 64 - 14 = 50, y
                // = 0, 14 wide and 22 high. The overlay is drawn scaled into that slot, or into
                // the position given by the caller.
                using (Image zoomedOverlayImg = new Bitmap(14, 22))
                {
                    Graphics g1 = Graphics.FromImage(composite);

                    // draw base image
                    this.DrawZoom(originalImage, composite);

                    // zoom the overlay image
                    this.DrawZoom(overlayImage, zoomedOverlayImg);

                    // within the boundaries above(max 64 x 54)
                    g1.DrawImage(overlayImage, position.IsEmpty ? new Rectangle(composite.Size.Width - zoomedOverlayImg.Size.Width, 0, zoomedOverlayImg.Width, zoomedOverlayImg.Height) : position);

                    return composite;
                }
            }
            catch
            {
                composite.Dispose();
                throw;
            }
        }

        private void LoadNonprogrammableImage()
        {
            // The image is rebuilt on every call, so hovering shows the current battery and
            // gateway state. The composite of the previous call is disposed once replaced; the
            // resource service's bitmaps are shared and never disposed.
            Image oldComposite = nonprogrammableComposite;
            Image baseImage = GetNonprogrammableBackgroundImage();
            btn.BackgroundImage = baseImage;
            btn.BackgroundImageLayout = ImageLayout.Zoom;

            btn.BackgroundImage = AppendOtapGatewayImage(AppendBatteryImage(btn.BackgroundImage));
            btn.BackgroundImageLayout = ImageLayout.Zoom;
            // Only a composite is remembered. If neither overlay applied, the button shows the
            // base bitmap from the resource service, and nothing is marked for disposal.
            nonprogrammableComposite = btn.BackgroundImage != baseImage ? btn.BackgroundImage : null;
            // The old composite is disposed only after the button holds the new image, so the
            // button never shows a disposed bitmap.
            if (oldComposite != null)
            {
                oldComposite.Dispose();
            }

            bFoundImage = true;

            // Non-programmable radios always keep the menu enabled, whatever picture was chosen.
            CanMenuEnable = true;
        }

        private Image GetCompositeMainImage(Image image)
        {
            // Without radio information the image is returned unchanged and no bitmap is
            // allocated.
            if (null == devInfo)
            {
                return image;
            }

            Image composite = new Bitmap(64, 54);
            try
            {
                // create a graphic object in memory
                Graphics g1 = Graphics.FromImage(composite);

                // draw base image
                this.DrawZoom(image, composite);

                // draw lock image
                if (devInfo.IsCodeplugAuthenticationEnabled)
                {
                    Image locker = LoadLoackImage();
                    g1.DrawImage(locker, new Rectangle(0, 0, 20, 20));
                }

                // draw red point
                Image redPoint = LoadPendingFeatureImage(devInfo.TEI);
                // The pending-feature check runs on every composite build and also updates
                // RadInfo.HavePendingFeatures. The mark is drawn at its own size in the
                // bottom-right corner.
                if (null != redPoint)
                {
                    g1.DrawImage(redPoint, new Rectangle(composite.Width - redPoint.Width, composite.Height - redPoint.Height, redPoint.Width, redPoint.Height));
                }

                return composite;
            }
            catch
            {
                composite.Dispose();
                throw;
            }
        }

        private Image LoadLoackImage()
        {
            // When bit 1 of ProtectScope is clear, the radio-unprotected picture is used.
            // Otherwise, because && binds tighter than ||, the codeplug picture is chosen when bit
            // 2 is clear and the password state is Supported, or whenever the state is Optional.
            // Example: ProtectScope 1 with Supported gives the codeplug picture, and 3 with
            // Supported gives the plain one.
            if ((RadInfo.ProtectScope & 1) == 0)
            {
                return irs.GetBitmap("unprotected_radio_big_radio");
            }
            else if (((RadInfo.ProtectScope & 2) == 0)
                   && RadInfo.PwdAuthState == RadioPwdAuthState.Supported || RadInfo.PwdAuthState == RadioPwdAuthState.Optional)
            {
                return irs.GetBitmap("unprotected_radio_big_codeplug");
            }
            return irs.GetBitmap("unprotected_radio_big");
        }

        private Image LoadOTAPGatewayImage()
        {
            return irs.GetBitmap("Image_EmptyRadioFlashWarning");
        }

        private Image LoadPendingFeatureImage(string tei)
        {
            // For non-admins the method returns no mark and leaves HavePendingFeatures untouched.
            // For admins the flag is first reset, then set only when a non-empty TEI has pending
            // features.
            if ( !TetraCPSRolesManagerSingleton.IsInRole( "Admin" ) ) 
                return null;

            this.RadInfo.HavePendingFeatures = false ;
            if ( string.IsNullOrEmpty( tei ) )
            {
                return null;
            }

            if ( TetraLicenseUtil.IsRadioHavePendingFeatures( tei ) )
            {
                this.RadInfo.HavePendingFeatures = true ;

                return irs.GetBitmap("Image_EmptyRadioFlashHint");
            }
            return null;
        }

        /// <summary>
        /// Picture scaling
        /// </summary>
        /// <param name="SrcBmp">Source Picture</param>
        /// <param name="TargetBmp">Destination Picture</param>
        private void DrawZoom( Image SrcBmp, Image TargetBmp )
        {
            // Scales the source down, never up, so it fits the target with its aspect ratio kept,
            // then draws it centred. X holds the width and W the height. Width is checked first,
            // then height on the already-scaled size. Example: 128x64 into 64x54 gives m = 0.5 and
            // 64x32, which fits and is drawn at (0, 11).
            double m = 0;
            int X = SrcBmp.Width;           //Original length decision variables
            int W = SrcBmp.Height;         //Original width decision variables

            if ( X > TargetBmp.Width )
            {
                //Gets the original and scaled value of
                m = System.Convert.ToDouble( TargetBmp.Width ) / System.Convert.ToDouble( X );

                // Convert.ToInt32 rounds to the nearest integer, sending halves to the even value.
                X = System.Convert.ToInt32( X * m );
                W = System.Convert.ToInt32( W * m );
            }

            // Example: 40x108 into 64x54 skips the width step, then m = 54 / 108 = 0.5 gives
            // 20x54, drawn at (22, 0).
            if ( W > TargetBmp.Height )
            {
                //Acquiring high value
                m = System.Convert.ToDouble( TargetBmp.Height ) / System.Convert.ToDouble( W );

                X = System.Convert.ToInt32( X * m );
                W = System.Convert.ToInt32( W * m );
            }

            // A source that scales to zero width or height makes the Bitmap constructor throw
            // ArgumentException.
            using ( Image SrcTempBmp = new Bitmap( X, W ) )
            {
                using ( Graphics SrcTempGraphics = Graphics.FromImage( SrcTempBmp ) )
                {
                    SrcTempGraphics.DrawImage( SrcBmp,
                                               new Rectangle( 0, 0, X, W ),
                                               new Rectangle( 0, 0, SrcBmp.Width, SrcBmp.Height ),
                                               GraphicsUnit.Pixel );

                    // The target is drawn on, not replaced, so existing content stays visible
                    // wherever the scaled source does not cover it.
                    using ( Graphics grD = Graphics.FromImage( TargetBmp ) )
                    {
                        // Display it in the middle of picturebox
                        int x = ( TargetBmp.Width - X ) / 2;
                        int y = ( TargetBmp.Height - W ) / 2;

                        grD.DrawImage( SrcTempBmp,
                                       new Rectangle( x, y, X, W ),
                                       new Rectangle( 0, 0, X, W ),
                                       GraphicsUnit.Pixel );
                    }
                }
            }
        }

        public void UpdateTaskPic( string taskID )
        {
            // A task id not listed here leaves btn.Image as it was. The stored phase is reset to
            // Idle on every call.
            if ( taskID == "read_task" )
            {
                btn.Image = GenerateTaskPic( "Image_RadioWindow_Task_ReadPhone" );
            }
            else if ( taskID == "write_task" )
            {
                btn.Image = GenerateTaskPic( "Image_RadioWindow_Task_WritePhone" );
            }
            else if ( taskID == "migration_phone_task" )
            {
                btn.Image = GenerateTaskPic( "Image_RadioWindow_Task_Migration" );
            }

            preOperationStatus = OperationID.Idle;
        }

        public void UpdateAuthenticatePanel()
        {
            // Rebuilds the picture and tooltip, runs the readability check again and re-enables
            // the menu. UpdatePanel runs first, so a picture step that turned the menu off is
            // overridden here.
            UpdatePanel();
            bCanReadPhone = CanRadioRead();
            CanMenuEnable = true;
        }

        public void UpdateRecoveredPanel()
        {
            // Clearing the bad mark before the rebuild lets the programmable model search run
            // again. The menu flag is left to the picture step.
            IsBadRadio = false;
            UpdatePanel();
            bCanReadPhone = CanRadioRead();
        }

        public void UpdateBadPanel()
        {
            // For a programmable radio, setting the bad mark before UpdatePanel makes
            // LoadProgrammableImage skip the model search and show the unknown picture.
            // Readability is not checked again.
            IsBadRadio = true;
            UpdatePanel();
        }

        public void UpdatePendingIndicator()
        {
            UpdatePanel();
            bCanReadPhone = CanRadioRead();
            CanMenuEnable = true;
        }

        public void UpdatePanel()
        {
            // Clearing bFoundImage is what allows LoadProgrammableImage to run again.
            bFoundImage = false;
            LoadImage();
        }

        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope" )]
        private Image GenerateTaskPic( string picPath )
        {
            try
            {
                // Draws the task icon at its own size in the top-right of a transparent bitmap the
                // size of the button. Example: a 60-pixel button and a 16-pixel icon put it at x =
                // 44. An icon wider than the button starts at x = 0.
                Bitmap image = new Bitmap( btn.Width, btn.Height );

                //Draws the task image on the top right corner
                Image display = irs.GetBitmap( picPath );

                int x = btn.Width - display.Width;
                if ( x < 0 )
                {
                    x = 0;
                }

                System.Drawing.Graphics.FromImage( image ).DrawImage( display, x, 0 );

                return image;
            }
            catch
            {
            }

            return null;
        }

        private Image GeneratePhasePic(OperationID state)
        {
            // Maps the phase to a resource name before drawing.
            return GeneratePhasePic(GetPhasePicPath(state));
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private Image GeneratePhasePic(string picPath)
        {
            try
            {
                // Draws onto the button's current image when there is one, otherwise onto a new
                // bitmap the size of the button. The phase icon goes in the bottom-left corner,
                // and failures return null.
                Image image;
                if (btn.Image != null)
                {
                    image = btn.Image;
                }
                else
                {
                    image = new Bitmap(btn.Width, btn.Height);
                }
                //Draws the target transparent image on the bottom left corner
                Image display = irs.GetBitmap(picPath);
                int y = btn.Height - display.Height;
                if (y < 0)
                {
                    y = 0;
                }

                Graphics.FromImage(image).DrawImage(display, 0, y);

                return image;
            }
            catch
            {
            }

            return null;
        }

        private string GetPhasePicPath( OperationID state )
        {
            string retVal;
            // Any phase other than read, write and erase flash, including Idle, maps to the
            // default picture.
            switch ( state )
            {
                case OperationID.DevConMgr_Read:
                    retVal = "Image_RadioWindow_ReadFlash";
                    break;

                case OperationID.DevConMgr_Write:
                    retVal = "Image_RadioWindow_WriteFlash";
                    break;

                case OperationID.DevConMgr_Erase:
                    retVal = "Image_RadioWindow_EraseFlash";
                    break;

                default:
                    retVal = "Image_RadioWindow_Default";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Update progress UI
        /// Note that it is executed in Application's main thread.
        /// </summary>
        /// <param name="percentage">progress percentage</param>
        /// <param name="userState">
        /// user state object as defined in the operation
        /// </param>
        public void UpdateProgress( int percentage, Object userState )
        {
            // Reports that arrive after the panel has left Programing, such as late ones queued by
            // BeginInvoke after an abort, are dropped.
            if ( _radioPanelState != PanelState.Programing )
            {
                return;
            }

            // update progress bar
            if ( pb != null )
            {
                pb.Value = percentage;
                pb.Text = "";
            }

            OperationID status = OperationID.Idle;
            // A user state that is not an OperationID counts as Idle.
            if ( userState != null && userState is OperationID )
            {
                status = (OperationID)userState;
            }

            // The picture is redrawn only when the phase changes. Example: after a reset to Idle,
            // the reports Read, Read, Write redraw twice.
            if ( preOperationStatus == status )
            {
                return;
            }

            // Clearing the image first makes GeneratePhasePic start from a blank bitmap, so the
            // previous phase icon and the task icon are both dropped.
            btn.Image = null;
            btn.Image = GeneratePhasePic( status );
            btn.Refresh();
            preOperationStatus = status;
        }

        public void CompleteProgress()
        {
            // Zeroes the bar and removes every overlay from the button, leaving only its
            // background picture.
            if ( pb != null )
            {
                pb.Value = 0;
            }
            btn.Image = null;
        }
        
        public void SetPanelState( PanelState ps )
        {
            // Ready, Programing and Aborted each paint the button, its text, the bar and the panel
            // in one colour. Any other state only stores the value.
            _radioPanelState = ps;
            if ( _radioPanelState == PanelState.Ready )
            {
                btn.BackColor = Color.Green;
                btn.ForeColor = Color.Green;
                if ( pb != null )
                {
                    pb.BackColor = Color.Green;
                }
                this.BackColor = Color.Green;
            }
            else if ( _radioPanelState == PanelState.Programing )
            {
                btn.BackColor = Color.Orange;
                btn.ForeColor = Color.Orange;
                if ( pb != null )
                {
                    pb.BackColor = Color.Orange;
                }
                this.BackColor = Color.Orange;
            }
            else if ( _radioPanelState == PanelState.Aborted )
            {
                btn.BackColor = Color.Red;
                btn.ForeColor = Color.Red;
                if ( pb != null )
                {
                    pb.BackColor = Color.Red;
                }
                this.BackColor = Color.Red;

                // The progress is cleared before the failure picture is drawn, so that picture
                // starts on a blank bitmap.
                CompleteProgress();
                btn.Image = GeneratePhasePic("Task_Failed");
            }
            // Passing true repaints the child controls as well as the panel.
            this.Invalidate( true );
        }

        public PanelState GetPanelState()
        {
            return _radioPanelState;
        }

        private Color GetHightColor( Color col )
        {
            // Uses exact colour equality. Green and Orange are the Ready and Programing colours.
            // Anything else, including the system colour set at start, highlights to LightGray.
            if ( col == Color.Green )
            {
                return Color.LightGreen;
            }
            else if ( col == Color.Orange )
            {
                return Color.LightGoldenrodYellow;
            }
            else
            {
                return Color.LightGray;
            }
        }

        #region  Battery Level Functions
        /// <summary>
        /// Get battery level
        /// </summary>
        /// <param name="batteryLevel">original battery level, from 0 to 100</param>
        /// <returns>image name of battery indicator</returns>
        private string GetBatteryLevelImageNameViaBatteryLevel( int batteryLevel )
        {
            // The thresholds are inclusive upper bounds: 0 to 5 gives 5_percent, 6 to 15 gives
            // 15_percent, and so on up to 81 to 100, which gives 100_percent. Negative values fall
            // into 5_percent, and values above 100 keep the default 40_percent.
            string result = "40_percent";
            if ( batteryLevel <= 5 )
            {
                result = "5_percent";
            }
            else if ( batteryLevel <= 15 )
            {
                result = "15_percent";
            }
            else if ( batteryLevel <= 25 )
            {
                result = "25_percent";
            }
            else if ( batteryLevel <= 40 )
            {
                result = "40_percent";
            }
            else if ( batteryLevel <= 60 )
            {
                result = "60_percent";
            }
            else if ( batteryLevel <= 80 )
            {
                result = "80_percent";
            }
            else if ( batteryLevel <= 100 )
            {
                result = "100_percent";
            }

            return result;
        }
        #endregion Battery Level Functions

        #region Description Functions
        private void UpdateDescriptionForNonprogrammableRadio()
        {
            // Chooses a resource format by device mode and PID and fills it with the display name
            // and, for some formats, the battery level or hardware id. In the final branch a
            // description is set only when the hardware id is invalid. With a valid id,
            // _devDescription keeps its previous text.
            if (devInfo != null)
            {
                string msg = string.Empty;
                if (devInfo.RadioMode == DeviceMode.DFU)
                {
                    msg = irs.GetString("__TerminalsPanel_Tooltips_UsbNumber");
                    _devDescription = string.Format(msg, devInfo.RadioDisplayName);
                }
                else if (devInfo.RadioPID.Equals("9011", StringComparison.InvariantCultureIgnoreCase) ||
                         devInfo.RadioPID.Equals("9006", StringComparison.InvariantCultureIgnoreCase))
                {
                    msg = irs.GetString("__TerminalsPanel_Tooltips_UsbNumber");
                    _devDescription = string.Format(msg, devInfo.RadioDisplayName);
                }
                else if (devInfo.RadioMode == DeviceMode.NORMAL)
                {
                    // The resource strings hold literal backslash-r-backslash-n sequences, which
                    // are replaced here with real line breaks before formatting.
                    msg = irs.GetString("__TerminalsPanel_Tooltips_Normal_Or_Charging_USB_Text").Replace("\\r\\n", "\r\n");
                    _devDescription = string.Format(msg, devInfo.RadioDisplayName, devInfo.BatteryLevel);
                }
                else if (devInfo.RadioMode == DeviceMode.BROM)
                {
                    // In BROM mode, a radio without a DC connection shows the no-charger battery
                    // text, and the listed PID shows the USB-number text.
                    if (devInfo.PWStatus == PowerSupplyStatus.DC_NOT_CONNECTED)
                    {
                        msg = irs.GetString("__TerminalsPanel_Tooltips_NoCharger_BatteryLevel").Replace("\\r\\n", "\r\n");
                        _devDescription = string.Format(msg, devInfo.RadioDisplayName, devInfo.BatteryLevel);
                    }
                    else if (devInfo.RadioPID.Equals("0100", StringComparison.InvariantCultureIgnoreCase))
                    {
                        msg = irs.GetString("__TerminalsPanel_Tooltips_UsbNumber");
                        _devDescription = string.Format(msg, devInfo.RadioDisplayName);
                    }
                    else
                    {
                        msg = irs.GetString("__TerminalsPanel_Tooltips_Normal_Or_Charging_USB_Text").Replace("\\r\\n", "\r\n");
                        _devDescription = string.Format(msg, devInfo.RadioDisplayName, devInfo.BatteryLevel);
                    }
                }
                else
                {
                    if (!devInfo.HwIdIsValid)
                    {
                        // A display name containing "COM" selects the serial-port wording.
                        if (devInfo.RadioDisplayName.Contains("COM"))
                        {
                            msg = irs.GetString("__TerminalsPanel_Tooltips_Invalid_HwID_COM_Text").Replace("\\r\\n", "\r\n");
                        }
                        else
                        {
                            msg = irs.GetString("__TerminalsPanel_Tooltips_Invalid_HwID_USB_Text").Replace("\\r\\n", "\r\n");
                        }
                        _devDescription = string.Format(msg, devInfo.RadioDisplayName, devInfo.HwId);
                    }
                }
            }
        }

        private void UpdateDescriptionForProgrammableRadio()
        {
            string msg = string.Empty;
            if (devInfo != null)
            {
                if (devInfo.RadioDisplayName.Contains("COM"))
                {
                    msg = irs.GetString("__TerminalsPanel_Tooltips_COM_Text").Replace("\\r\\n", "\r\n");
                }
                else
                {
                    msg = irs.GetString("__TerminalsPanel_Tooltips_Text").Replace("\\r\\n", "\r\n");
                }

                // The format arguments are, in order: display name, model name, serial number,
                // TEI, and the radio version joined to the codeplug version with a slash.
                string description = string.Format(msg,
                    devInfo.RadioDisplayName,
                    devInfo.ModelName,
                    devInfo.SerialNumber,
                    devInfo.TEI,
                    devInfo.RadioVersion + "/" + devInfo.CPVersion);

                // HavePendingFeatures comes from the last composite build, so it is current only
                // when LoadProgrammableImage has just run.
                if ( RadInfo.HavePendingFeatures )
                {
                    _devDescription = String.Format( "{0}\r\n\r\n{1}", description, irs.GetString( "__PendingFeatureAvailableTip" ) );
                }
                else
                {
                    _devDescription = description;
                }
            }
        }

        public void ShowTip()
        {
            // Shows the connection text and display name for 2000 ms, centred horizontally and 10
            // pixels below the top of the panel.
            int nTipX = this.Width / 2;
            int nTipY = 10; // reserve headroom for tip window
            Point tipPoint = new Point(nTipX, nTipY);

            if ( RadInfo != null )
            {
                ttConState.Show(irs.GetString("__TerminalsPanel_RadioStatus_Conn") + Environment.NewLine + RadInfo.RadioDisplayName,
                    this, tipPoint, 2000);
            }
        }

        public void UpdateDescription()
        {
            // Requires devInfo to be set. If the chosen helper leaves _devDescription unchanged,
            // the previous text is set on the tooltip again.
            if (devInfo.IsProgrammable)
            {
                UpdateDescriptionForProgrammableRadio();
            }
            else
            {
                UpdateDescriptionForNonprogrammableRadio();
            }

            SetToolTip(_devDescription);
        }
        #endregion Description Functions

        #region Control's Method
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first. The remaining steps run only for an explicit Dispose, not
            // from a finalizer.
            base.Dispose(disposing);

            if (!disposing)
            {
                return;
            }

            // Removing the subscription means the shared helper no longer holds a reference to
            // this panel. It uses the same condition as the subscription in Initialize.
            if ( RadInfo.IsMobilePartner )
            {
                HighLightHelper.Instance.OneOfPartnersIsSelected -= OnePartner_Selected;
            }

            // Each field is set to null after disposal, so a second call skips it.
            if ( ttDesc != null )
            {
                ttDesc.Dispose();
                ttDesc = null;
            }

            if ( ttConState != null )
            {
                ttConState.Dispose();
                ttConState = null;
            }

            if ( btn != null )
            {
                btn.Dispose();
                btn = null;
            }

            if ( pb != null )
            {
                pb.Dispose();
                pb = null;
            }
        }

        private void Initialize()
        {
            // The build order matters. The button exists before UpdateDescription attaches the
            // tooltip to it. CreateContextMenu runs before the images are loaded, so a picture
            // step can still turn the menu flag off. The shared group table is filled before
            // LoadImage searches it.
            btn = new DoubleClickButton();
            btn.Size = new Size(48, 25);
            btn.Dock = DockStyle.Fill;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Margin = new Padding(3, 3, 3, 3);

            // Only programmable radios get a progress bar. Every other use of pb in the class
            // checks it for null.
            if (devInfo.IsProgrammable)
            {
                pb = new ProgressBar();
                pb.Size = new Size(48, 10);
                pb.Value = 0;
                pb.Dock = DockStyle.Bottom;
                pb.Style = ProgressBarStyle.Continuous;
                pb.BackColor = System.Drawing.SystemColors.Control;
                // Add AccessibleName to support Automation
                pb.AccessibleName = "progressBarProgrammableRadio" + devInfo.ModelName;
                btn.AccessibleName = "btnProgrammableRadio" + devInfo.ModelName;
            }
            else
            {
                btn.AccessibleName = "btnRadioInNormalMode" + devInfo.ModelName;
            }

            Controls.Add(btn);
            if (pb != null)
            {
                Controls.Add(pb);
            }

            ttConState.IsBalloon = false;
            // The connection tooltip appears only while the form is active.
            ttConState.SetToolTip(this, irs.GetString("__TerminalsPanel_RadioStatus_Conn"));
            ttConState.ShowAlways = false;

            // The description tooltip stays for 30 seconds, appears after half a second, and shows
            // even when the form is inactive.
            ttDesc.AutoPopDelay = 30000;
            ttDesc.InitialDelay = 500;
            ttDesc.ReshowDelay = 500;
            ttDesc.ShowAlways = true;

            UpdateDescription();

            btn.MouseEnter += new EventHandler(Btn_MouseEnter);
            btn.MouseLeave += new EventHandler(Btn_MouseLeave);
            btn.DoubleClick += new EventHandler(btn_DoubleClick);
            if ( RadInfo.IsMobilePartner )
            {
                HighLightHelper.Instance.OneOfPartnersIsSelected += OnePartner_Selected;
            }

            // The panel starts in the Ready state but in neutral system colours. Green appears
            // only after SetPanelState(PanelState.Ready).
            _radioPanelState = PanelState.Ready;
            btn.BackColor = System.Drawing.SystemColors.Control;
            btn.ForeColor = System.Drawing.SystemColors.Control;
            this.BackColor = System.Drawing.SystemColors.Control;

            CreateContextMenu();

            Dock = DockStyle.None;
            Anchor = AnchorStyles.None;

            //Load model group xml structure
            ModelHandlerFactorySingleton.GetInstance();
            lock (ModelGroupInfoList)
            {
                // Only the first panel to get here finds the table empty and fills it. Later
                // panels reuse the loaded table.
                if (ModelGroupInfoList.Count == 0)
                {
                    ModelGroupInfoList = FileNewUtility.GetAllSupportedGroupModels();
                }
            }

            // Loaded last, after the controls, tooltip, menu and group table are all in place.
            LoadImage();
        }

        private void SetToolTip(string description)
        {
            ttDesc.SetToolTip(this.btn, description);
        }
        #endregion Control's method

        #region member of class
        private string GroupConfigPath
        {
            get
            {
                //group_list.xml is readonly file
                string[] paths = PackManagerSingleton.Instance.GetMetadata(MetadataType.Other, null, "group_list.xml", null, null, null);
                // Returns the first metadata path found for the group list file, or an empty
                // string when there is none.
                if (paths.Length == 0)
                {
                    return string.Empty;
                }
                return paths[0];
            }
        }

        /// <summary>
        /// Model groups keyed by string. The field is static, so all panels share one table, and
        /// the first call to Initialize fills it.
        /// </summary>
        private static Dictionary<String, ModelGroupInfo> ModelGroupInfoList = new Dictionary<string, ModelGroupInfo>();

        #endregion member of class

        #region Logger
        private ILog Logger
        {
            get
            {
                // The logger is looked up by name on each access rather than stored in a field.
                return LogManager.GetLogger("TaskManager_Logger");
            }
        }
        #endregion Logger
    }
}
