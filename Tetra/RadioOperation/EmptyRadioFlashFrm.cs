/*
 * Presents a Windows Forms dialog that gathers everything needed to flash firmware onto a radio
 * and hands it to an EmptyRadioFlashTask. On load, Init builds paged group buttons for the
 * supported model groups. The first group's models fill the model list, and choosing a model
 * rebuilds the firmware version list for that model's platform. Choices of version, hardware
 * component, sensitive data file and backup folder feed a chain of Check* methods that enable,
 * clear or warn on dependent controls, using shared fields such as selectedModel, SWChoices,
 * senstiveDoc and the two custom paths. Start builds an EmptyRadioFlashPara, validates it and runs
 * the task inside a RunningForm, and closing the form saves settings that LoadValue restores on
 * the next open.
 */
namespace Tetra.RadioOperation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using BELVEVEX.Base;
    using BELVEVEX.Controller;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.Gui;
    using BELVEVEX.Gui.FolderControl;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.Tetra.PackManager;
    using BELVEVEX.Utility;
    using Pritatro.Common.Communication.TetraUtility;
    using Pritatro.CommonTool.GUI.Controls;
    using Tetra.Functional.Constants;
    using Tetra.Functional.LabView;
    using Tetra.Functional.Util;
    using Tetra.MigrationHandler;
    using Tetra.SdsOtap.GatewayManager;
    using Tetra.UserOptions;
    using Tetra.Comm.Interfaces;
    using Tetra.Comm.Proxy;
    using Tetra.Comm.Utility;
    using BELVEVEX.Constant;
    using Tetra.RadioOperation;
    using Tetra.MemoryManagement;

    
    /// <summary>
    /// Empty Radio Flash form.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class EmptyRadioFlashFrm : Form
    {
        #region Fields
        /// <summary>
        /// Codeplug document from codeplug file.
        /// </summary>
        private IDLDocument doc;

        /// <summary>
        /// Codeplug document of the sensitive data file.
        /// </summary>
        private IDLDocument senstiveDoc;

        private const string AttributeForName = "group_name";
        /// <summary>
        /// Name of the IModel property the model list shows for each entry, used as its
        /// DisplayMember.
        /// </summary>
        private const string DisplayNameOfIModel = "Description";

        /// <summary>
        /// Largest thumbnail height and width for group button icons; GetSmallPic scales an image
        /// down so that its longer side fits the matching bound.
        /// </summary>
        private const int PicMaxHeight = 32;
        private const int PicMaxWidth = 46;

        /// <summary>
        /// Index into toolStripButtonList of the first button currently placed on toolStrip1; the
        /// up and down arrow buttons move it by one.
        /// </summary>
        private int currentToolStripButtonFirstIndex = 0;
        /// <summary>
        /// Number of group buttons placed on the strip at a time.
        /// </summary>
        private const int MaxShowButton = 2;

        private BELVEVEXHelpProviderCps helpProvider;
        /// <summary>
        /// Firmware entries backing radioVersionList. After each refresh, element 0 is the Browse
        /// placeholder, and the combo box index is used directly as an index into this list.
        /// </summary>
        private List<SwInfo4Gui> SWChoices;
        /// <summary>
        /// Full firmware file paths found for the current platform; GetSWFullPath returns the first
        /// one that contains the chosen entry's FullName.
        /// </summary>
        private List<string> SWFileSetWithFullPath;
        private const string _nosoftwareStr = "No software is selected.";
        /// <summary>
        /// Model last chosen in codeplugModelList; the Gemstone, Frodo and Cyclops checks read it,
        /// so it must be set before they run.
        /// </summary>
        private IModel selectedModel;
        /// <summary>
        /// Display strings loaded into radioVersionList; element 0 is replaced by the custom file's
        /// display name once a valid Z19 file has been browsed to.
        /// </summary>
        private List<string> swDisplayNamesList;
        /// <summary>
        /// IsModelGroupSupport checks this list, and Init fills it by copying the sub-group names.
        /// </summary>
        private List<string> notSupportedGroupList;
        private List<string> notSupportedSubGroupList;

        /// <summary>
        /// Every group returned by FileNewUtility, looked up by a group button's Text in
        /// group_button_Click.
        /// </summary>
        private Dictionary<string, ModelGroupInfo> modelGroupInfoList = new Dictionary<string, ModelGroupInfo>();
        /// <summary>
        /// All buttons for supported, non-empty groups; toolStrip1 shows a window of MaxShowButton
        /// of them, starting at currentToolStripButtonFirstIndex.
        /// </summary>
        private List<ToolStripButton> toolStripButtonList = new List<ToolStripButton>();

        /// <summary>
        /// Software from codeplug file.
        /// </summary>
        private string selectedSwCpVersion = string.Empty;

        /// <summary>
        /// Text shown as the version combo's tooltip: the no-software message, the chosen entry's
        /// text, or a custom file path.
        /// </summary>
        private string _tooltipStr = _nosoftwareStr;
        /// <summary>
        /// Firmware file and HW component file chosen through the Browse entries; each is read only
        /// when index 0 of its own combo box is selected.
        /// </summary>
        private string _customizedSwPath = string.Empty;
        private string _customizedHwComponentPath = string.Empty;
        /// <summary>
        /// Tooltip shared by the version and HW component combo boxes; Init sets ShowAlways so it
        /// appears even when the form is inactive.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private IResourceService irs = ResourceServiceSingleton.LanguageResource();
        /// <summary>
        /// Assigned to radioVersionList to replace the default edit menu. Together with the key
        /// handlers, this keeps a version from being typed or pasted in.
        /// </summary>
        private ContextMenu emptyContextMenu = new ContextMenu();
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public EmptyRadioFlashFrm()
        {
            // Only the controls are built here; selection state, role checks and saved settings
            // are applied later by the Load handler.
            InitializeComponent();
            ResourceServiceSingleton.ResetCurrentThreadCulture();
        }

        #region Properties
        /// <summary>
        /// Get codeplug model.
        /// </summary>
        public string CpModel
        {
            get
            {
                // Returns the selected model's ModelType text, or an empty string when nothing is
                // selected; several checks compare it with the sensitive codeplug's model.
                if (codeplugModelList.SelectedIndex > -1)
                {
                    return ((IModel)(codeplugModelList.SelectedItem)).ModelType.ToString();
                }

                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Form load event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void EmptyRadioFlashFrm_Load(object sender, EventArgs e)
        {
            // Order matters. Init selects a group and a model, which already rebuilds the version
            // list. ShowLeftFrm then sizes the form, and LoadValue runs last, so the checks fired
            // during model selection saw the designer defaults, not the saved options.
            Init();
            ShowLeftFrm();
            LoadValue();
        }

        /// <summary>
        /// Initialize the controls and the tool strip of supported model groups.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void Init()
        {
            // Users in the Lab role see the Advanced Settings button and get the factory upstart
            // kernel Browse button enabled from the start.
            if (TetraCPSRolesManagerSingleton.IsInRole("Lab"))
            {
                engineeringModeSwitchButton.Visible = true;
            }
            else
            {
                engineeringModeSwitchButton.Visible = false;
            }

            if (TetraCPSRolesManagerSingleton.IsInRole("Lab"))
            {
                fukBrowseButton.Enabled = true;
            }

            // Groups named here get no button; each name is compared exactly with a group's
            // GroupName.
            notSupportedSubGroupList = new List<string>() { "TOM", "TCR1000", "MTM800/MTM800E-Transceiver", "Ethernet Control-Head", "Mobile Control-Head", "MTP850", "MTH800", "CEP400/MTP830", "ATEX" };
            notSupportedGroupList = new List<string>();
            notSupportedGroupList.AddRange(notSupportedSubGroupList.ToArray());

            toolTip.ShowAlways = true;
            swDisplayNamesList = new List<string>();
            radioVersionList.ContextMenu = emptyContextMenu;
            this.SetTooltipStr(_tooltipStr);
            radioVersionList.SelectedIndexChanged += new EventHandler(radioVersionList_SelectedIndexChanged);
            SWChoices = new List<SwInfo4Gui>();

            // The help provider is created once, so running Init again keeps the existing keyword
            // binding.
            if (helpProvider == null)
            {
                helpProvider = new BELVEVEXHelpProviderCps();
                helpProvider.SetHelpKeyword(this, "app0013001");
            }

            this.Text = "Empty Radio Flash";
            Icon appIcon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = appIcon;

            // All five hint pictures share one bitmap; the designer starts each of them hidden.
            Bitmap hintImage = irs.GetBitmap("Image_EmptyRadioFlashHint");
            b2Pic.Image = hintImage;
            b2BPic.Image = hintImage;
            b3Pic.Image = hintImage;
            ukPic.Image = hintImage;
            fsPic.Image = hintImage;

            Bitmap warningImage = irs.GetBitmap("Image_EmptyRadioFlashWarning");
            sensitiveDataNoMatchPicbox.Image = warningImage;

            button_stripdown.BackgroundImage = ResourceServiceSingleton.LanguageResource().GetBitmap("Image_NewCodeplug_Down");
            button_stripup.BackgroundImage = ResourceServiceSingleton.LanguageResource().GetBitmap("Image_NewCodeplug_Up");
            button_stripdown.BackgroundImageLayout = ImageLayout.Stretch;
            button_stripup.BackgroundImageLayout = ImageLayout.Stretch;

            // The strip and both collections are emptied before rebuilding, so group buttons are
            // not added twice.
            toolStrip1.Items.Clear();
            modelGroupInfoList.Clear();
            toolStripButtonList.Clear();

            // The backup folder and sensitive file inputs start disabled until their source-data
            // checkboxes enable them. The Codeplug Upgrade checkbox stays off until
            // CheckUseUserDataCheckBoxStatus finds a matching codeplug.
            codeplugDirectoryTextBox.Enabled = false;
            codeplugDirectoryBrowseButton.Enabled = false;
            sensitiveDataFileTextBox.Enabled = false;
            sensitiveDataFileBrowseButton.Enabled = false;
            useUserDataFromSensitiveDataCodeplugCheckBox.Checked = false;
            useUserDataFromSensitiveDataCodeplugCheckBox.Enabled = false;

            // Replaces the dictionary cleared above. Buttons carry the group's Name as their Text
            // and are looked up by that text, so a group is reachable only if its key equals its
            // Name.
            modelGroupInfoList = FileNewUtility.GetAllSupportedGroupModels();

            foreach (ModelGroupInfo groupInfo in modelGroupInfoList.Values)
            {
                // A group gets a button only when it is not on the unsupported list and already
                // has at least one model; this holds for an All Models group too.
                if (IsModelGroupSupport(groupInfo.GroupName) && groupInfo.Models.Count > 0)
                {
                    ToolStripButton groupButton = new ToolStripButton();
                    Bitmap groupImage = ResourceServiceSingleton.LanguageResource().GetBitmap(groupInfo.Icon);
                    // Icons are shrunk to fit 46 by 32 pixels, and ImageScaling None stops the
                    // strip from rescaling them.
                    groupButton.Image = GetSmallPic(groupImage);
                    groupButton.ToolTipText = groupInfo.Description;
                    groupButton.TextImageRelation = TextImageRelation.ImageAboveText;
                    groupButton.Text = groupInfo.Name;
                    groupButton.ImageAlign = ContentAlignment.MiddleCenter;
                    groupButton.TextAlign = ContentAlignment.BottomCenter;
                    groupButton.ImageScaling = ToolStripItemImageScaling.None;
                    groupButton.AutoSize = true;
                    groupButton.Size = new Size(80, 66);
                    // Every button shares one click handler, which identifies the group by the
                    // button's text.
                    groupButton.Click += new EventHandler(group_button_Click);
                    toolStripButtonList.Add(groupButton);
                }
            }

            // Shows the window that starts at currentToolStripButtonFirstIndex, which is 0 on
            // first load.
            UpdateToolStrip();

            // When at least one group is shown, a click on the first visible button is simulated
            // so that a model is selected at once, running the whole model-change cascade. The
            // expert panel is then set for that model.
            if (toolStrip1.Items.Count > 0)
            {
                group_button_Click(toolStrip1.Items[0], new EventArgs());
                CheckExpertViewControlsStatus();
            }
        }

        /// <summary>
        /// Load all models and display
        /// </summary>
        private void LoadAllModelsIntoModelList()
        {
               // Clicks the first built button, not the first visible one. The list then holds
               // that group's models, or, for an All Models group, the models of every other
               // button.
               group_button_Click(toolStripButtonList[0], new EventArgs());
        }

        /// <summary>
        /// Tool strip button click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void group_button_Click(object sender, EventArgs e)
        {
            // The button text is the dictionary key, that is, the group's Name.
            string key = ((ToolStripButton)sender).Text;
            ModelGroupInfo selectedModelGroupInfo = (ModelGroupInfo)modelGroupInfoList[key];

            // All subgroup is the ModelGroupInfo of "All Models", need to generate models at runtime.
            if (selectedModelGroupInfo.SubGroupList[0].Contains("AllModels"))
            {
                // This selectedModelGroupInfo is the "All Models".Models should be added at runtime in this case.
                selectedModelGroupInfo.Models.Clear();
                // Models is emptied and refilled on every click from the group of each other
                // button. Only supported, non-empty groups that have buttons contribute, and
                // repeated clicks do not accumulate entries.
                foreach (ToolStripButton eachToolStripButton in toolStripButtonList)
                {
                    if (eachToolStripButton.Text != key)
                    {
                        ModelGroupInfo temp = (ModelGroupInfo)modelGroupInfoList[eachToolStripButton.Text];
                        selectedModelGroupInfo.Models.AddRange(temp.Models);
                    }
                }
            }

            // Binding the list to the group's Models replaces its items, and DisplayMember makes
            // each entry show its Description.
            codeplugModelList.DataSource = selectedModelGroupInfo.Models;
            codeplugModelList.DisplayMember = DisplayNameOfIModel;

            // If have model, select the first one by default.
            if (codeplugModelList.Items.Count > 0)
            {
                // Setting the index fires codeplugModelList_SelectedIndexChanged, which refreshes
                // the version list and every dependent control.
                codeplugModelList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Update tool strip controls.
        /// It puts two buttons to the tool strip each time.
        /// </summary>
        private void UpdateToolStrip()
        {
            // Re-adds the window of buttons that starts at currentToolStripButtonFirstIndex and
            // skips positions past the end. Example with 5 buttons and MaxShowButton 2: index 3
            // shows buttons 3 and 4, the down arrow stays visible while the index is below 5 - 2 +
            // 1 = 4, and the up arrow shows whenever the index is above 0.
            toolStrip1.Items.Clear();
            int count = MaxShowButton;

            for (int i = 0; i < count; i++)
            {
                if (i + currentToolStripButtonFirstIndex < toolStripButtonList.Count)
                {
                    toolStrip1.Items.Add(toolStripButtonList[i + currentToolStripButtonFirstIndex]);
                }
            }

            // Show arrow buttons.
            if (currentToolStripButtonFirstIndex < toolStripButtonList.Count - count + 1)
            {
                button_stripdown.Show();
            }
            else
            {
                button_stripdown.Hide();
            }

            if (currentToolStripButtonFirstIndex > 0)
            {
                button_stripup.Show();
            }
            else
            {
                button_stripup.Hide();
            }
        }

        /// <summary>
        /// Generate thumbnail image.
        /// </summary>
        /// <param name="image">Original image.</param>
        /// <returns> Thumbnail image.</returns>
        private System.Drawing.Image GetSmallPic(System.Drawing.Image image)
        {
            // Scales by the longer side only and keeps the aspect ratio; square images take the
            // height branch, and images already within the bound are returned unchanged. Example:
            // 64 wide by 40 high takes the width branch, factor 64/46 ≈ 1.39, height 40/1.39 ≈
            // 28.7, giving 46 by 28. A 48 by 60 image takes the height branch, factor 60/32 =
            // 1.875, giving 25 by 32.
            double originalHeight = image.Height;
            double originalWidth = image.Width;

            if (originalHeight >= originalWidth)
            {
                if (originalHeight <= PicMaxHeight)
                {
                    return image;
                }

                double factor = originalHeight / PicMaxHeight;
                originalWidth = originalWidth / factor;
                originalHeight = PicMaxHeight;
            }
            else
            {
                if (originalWidth <= PicMaxWidth)
                {
                    return image;
                }

                double factor = originalWidth / PicMaxWidth;
                originalHeight = originalHeight / factor;
                originalWidth = PicMaxWidth;
            }

            // The int casts truncate, so the shorter side rounds down (28.7 becomes 28).
            return image.GetThumbnailImage((int)originalWidth, (int)originalHeight, null, IntPtr.Zero);
        }

        /// <summary>
        /// Up button click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e</param>
        private void button_stripup_Click(object sender, EventArgs e)
        {
            // Moves the window up by one, never below 0, then redraws the strip and both arrows.
            if (currentToolStripButtonFirstIndex > 0)
            {
                currentToolStripButtonFirstIndex--;
            }

            UpdateToolStrip();
        }

        /// <summary>
        /// Down button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_stripdown_Click(object sender, EventArgs e)
        {
            // Moves the window down by one while the index is below Count - MaxShowButton + 1.
            // With 5 buttons the index can reach 4, where only the last button is shown and the
            // down arrow is hidden.
            if (currentToolStripButtonFirstIndex < toolStripButtonList.Count - MaxShowButton + 1)
            {
                currentToolStripButtonFirstIndex++;
            }

            UpdateToolStrip();
        }



        /// <summary>
        /// Model list selected value changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void codeplugModelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // clear the format value
            selectedSwCpVersion = string.Empty;

            // Because the CP version was cleared above, CheckUseUserDataCheckBoxStatus keeps
            // Codeplug Upgrade disabled until a version is picked again. With no selection, only
            // the labels and the version list are emptied.
            if (codeplugModelList.SelectedIndex < 0)
            {
                label_modeltypenumber.Text = string.Empty;
                label_modeltype.Text = string.Empty;
                radioVersionList.Items.Clear();
                return;
            }

            // selectedModel is set before the platform checks below, which all read it.
            selectedModel = (IModel)(codeplugModelList.SelectedItem);

            if (selectedModel == null)
            {
                return;
            }

            label_modeltype.Text = selectedModel.ModelType.ToString();
            label_modeltypenumber.Text = selectedModel.UniqueModelNumber;

            // The version list is rebuilt first and its selection reset. The force-write checkbox
            // is then enabled or cleared for the platform before the HW combo is refreshed,
            // because RefreshHwComponentCombobox returns at once while that box is unchecked.
            this.RefreshRadioVersionList(selectedModel.PlatformIDList);
            CheckForceHwComponentCheckBox();

            this.RefreshHwComponentCombobox();

            CheckUseUserDataCheckBoxStatus();

            // Expert fields are enabled or cleared for the new platform, then the mismatch warning
            // is checked against the new model.
            CheckExpertViewControlsStatus();
            
            CheckSensitiveWarningPicVisible();
        }

        /// <summary>
        /// Save settings.
        /// </summary>
        private void SaveSettings()
        {
            // Stores the backup folder, COM port, sensitive file path and two checkbox states
            // under the EMPTY_RADIO_FLASH section; LoadValue reads the booleans back with
            // bool.TryParse.
            OptionsDatabaseSingleton.Instance.SetValue("EMPTY_RADIO_FLASH", "DefaultCPDirectory", codeplugDirectoryTextBox.Text);
            OptionsDatabaseSingleton.Instance.SetValue("EMPTY_RADIO_FLASH", "COM", serialPorttextBox.Text);
            OptionsDatabaseSingleton.Instance.SetValue("EMPTY_RADIO_FLASH", "SensitiveDataPath", sensitiveDataFileTextBox.Text);
            OptionsDatabaseSingleton.Instance.SetValue("EMPTY_RADIO_FLASH", "Switch2USB", switch2UsbCheckBox.Checked);
            OptionsDatabaseSingleton.Instance.SetValue("EMPTY_RADIO_FLASH", "WaitForBootMe", waitForBootMeCheckBox.Checked);

            OptionsDatabaseSingleton.Instance.Save();
        }

        /// <summary>
        /// Load option.
        /// </summary>
        private void LoadValue()
        {
            // Reloads the options store before reading. Missing keys fall back to an empty folder
            // and file path, COM1 and USB switching off. A restored sensitive file path is only
            // placed in the text box; it is opened later, when the import checkbox is checked.
            OptionsDatabaseSingleton.Instance.Load(false);

            codeplugDirectoryTextBox.Text = OptionsDatabaseSingleton.Instance.GetValue(
                "EMPTY_RADIO_FLASH",
                "DefaultCPDirectory",
                string.Empty);
            serialPorttextBox.Text = OptionsDatabaseSingleton.Instance.GetValue("EMPTY_RADIO_FLASH", "COM", "COM1");
            sensitiveDataFileTextBox.Text = OptionsDatabaseSingleton.Instance.GetValue("EMPTY_RADIO_FLASH", "SensitiveDataPath", string.Empty);


            bool isChecked;
            if (!bool.TryParse(OptionsDatabaseSingleton.Instance.GetValue("EMPTY_RADIO_FLASH", "Switch2USB", "False"), out isChecked))
            {
                isChecked = false;
            }

            switch2UsbCheckBox.Checked = isChecked;

            bool isWaitForBootMeEnabled;
            // A missing WaitForBootMe key gives true, while a stored value that bool.TryParse
            // rejects turns the box off.
            if (!bool.TryParse(OptionsDatabaseSingleton.Instance.GetValue("EMPTY_RADIO_FLASH", "WaitForBootMe", "True"), out isWaitForBootMeEnabled))
            {
                isWaitForBootMeEnabled = false;
            }

            waitForBootMeCheckBox.Checked = isWaitForBootMeEnabled;
        }

        /// <summary>
        /// Start operation button click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void startOperationButton_Click(object sender, EventArgs e)
        {
            // Nothing runs unless every check passes; ValidateMandatoryFields shows its own
            // message for the first failure.
            EmptyRadioFlashPara parameter = GenerateEmptyRadioFlashTaskPara();

            if (!ValidateMandatoryFields(parameter))
            {
                return;
            }

            using (BackgroundWorker workerThreadPriority = new BackgroundWorker())
            {
                EmptyRadioFlashTask task = new EmptyRadioFlashTask();

                try
                {
                    using (RunningForm dialog = new RunningForm(this))
                    {
                        // One multicast log delegate feeds both the flash logger and the running
                        // dialog's log view.
                        TI.AISLib.LogFxnDelegate log = new TI.AISLib.LogFxnDelegate(EmptyRadioFlashLogger.Log);

                        log += new TI.AISLib.LogFxnDelegate(dialog.UTIL_log_INVOKE);

                        // The task is initialised before its events are wired. The dialog then
                        // relays the task's commands and progress, and forwards its own cancel to
                        // task.CancelTask.
                        task.Init((object)parameter, this.doc, log);

                        task.taskCommandHandler += new EventHandler<TaskCommandEventArgs>(dialog.TaskHandler);
                        task.progressChangesHandler += new ProgressChangedEventHandler(dialog.ProgressChangedEventHandler);

                        dialog.cancelTask += new EventHandler(task.CancelTask);

                        // The dialog runs task.OnDoWork as its work, and the finally block
                        // disposes the task even if showing the dialog throws.
                        dialog.DoWork += task.OnDoWork;
                        dialog.ShowDialogEx(this, null);
                    }
                }
                finally
                {
                    task.Dispose();
                }
            }
        }



        /// <summary>
        /// Link label Guide line linkclicked.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void linkGuideLine_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // launch the operation guideline
            System.Diagnostics.Process.Start("iexplore.exe", "http://helpwiki.example/twiki/bin/view/CPS/OnlineHelp/EmptyRadio");
        }

        /// <summary>
        /// Cancel button click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, so settings are saved on Cancel too.
            this.Close();
        }

        /// <summary>
        /// Collapses the advanced panel and sets the form to 552 by 590. The button text doubles as
        /// the mode flag read in engineeringModeSwitchButton_Click, so the strings there and here
        /// must stay identical.
        /// </summary>
        private void ShowLeftFrm()
        {
            engineeringModeSwitchButton.Text = "Advanced Settings >>";
            splitContainer.Panel2Collapsed = true;
            this.Size = new Size(552, 590);
        }

        /// <summary>
        /// Widens the form by 308 pixels to 860 and shows the advanced panel.
        /// </summary>
        private void ShowRightFrm()
        {
            engineeringModeSwitchButton.Text = "Collapse <<";
            this.Size = new Size(552 + 308, 590);
            splitContainer.Panel2Collapsed = false;
        }

        /// <summary>
        /// True only when every advanced path box is blank or whitespace and no additional image is
        /// listed; the factory upstart kernel box sits outside this panel and is not checked.
        /// </summary>
        private bool canCollapse()
        {
            return string.IsNullOrWhiteSpace(this.advBootLoader2.Text) &&
                string.IsNullOrWhiteSpace(this.advBootLoader2B.Text) &&
                string.IsNullOrWhiteSpace(this.advBootLoader3.Text) &&
                string.IsNullOrWhiteSpace(this.advFlashstrap.Text) &&
                string.IsNullOrWhiteSpace(this.advUpstartKernel.Text) &&
                listAdditionalImages.Items.Count == 0;
        }

        /// <summary>
        /// Empties the same set of fields that canCollapse inspects, so collapsing afterwards
        /// succeeds.
        /// </summary>
        private void ClearAdvSettings()
        {
            advBootLoader2.Text = "";
            advBootLoader2B.Text = "";
            advBootLoader3.Text = "";
            advFlashstrap.Text = "";
            advUpstartKernel.Text = "";
            listAdditionalImages.Items.Clear();
        }

        /// <summary>
        /// Engineering mode switch button click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void engineeringModeSwitchButton_Click(object sender, EventArgs e)
        {
            // The expand label means simple mode and any other text means expert mode. When
            // advanced values are present, collapsing asks first, and the fields are cleared and
            // collapsed only on Yes.
            if (engineeringModeSwitchButton.Text == "Advanced Settings >>")
            {
                //normal=>expert mode
                ShowRightFrm();
            }
            else
            {
                //expert =>normal mode
                //if user cannot collapse, make a dialog to ask weather he want clear all entries
                if (canCollapse())
                {
                    ShowLeftFrm();
                }
                else
                {
                    CMsgDialog msg = new CMsgDialog("The dialog cannot be changed to simple mode as there is any settings specified in the Expert Panel.\n Do you want to clear the settings and collapse?");

                    if (msg.Show(this, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ClearAdvSettings();
                        ShowLeftFrm();
                    }
                }
            }
        }

        /// <summary>
        /// Get selected software's file path.
        /// </summary>
        /// <returns>Software file path.</returns>
        private string GetSWFullPath()
        {
            // Index 0 is the Browse entry and yields the custom firmware path. A higher index
            // takes that entry's FullName and returns the first full path that contains it as a
            // substring. Index -1, or an entry with no name, yields an empty string.
            string swFullName = string.Empty;

            if (radioVersionList.SelectedIndex > 0)
            {
                string swName = SWChoices[radioVersionList.SelectedIndex].FullName;
                if (!string.IsNullOrEmpty(swName))
                {
                    foreach (string s in SWFileSetWithFullPath)
                    {
                        if (s.Contains(swName))
                        {
                            swFullName = s;
                            break;
                        }
                    }
                }
            }
            else if (radioVersionList.SelectedIndex == 0)
            {
                swFullName = _customizedSwPath;
            }

            return swFullName;
        }

        /// <summary>
        /// Refresh radio version list.
        /// </summary>
        /// <param name="platFormId">Alias of platform.</param>
        private void RefreshRadioVersionList(string platFormId)
        {
            // Resets the combo, both lists and the tooltip, then puts the Browse placeholder
            // first, so combo indexes line up with SWChoices indexes.
            radioVersionList.Items.Clear();
            swDisplayNamesList.Clear();
            SWChoices.Clear();
            radioVersionList.SelectedIndex = -1;
            radioVersionList.Text = "";

            _tooltipStr = _nosoftwareStr;
            this.SetTooltipStr(_tooltipStr);

            SWChoices.Add(new SwInfo4Gui(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteSoftware_Browse")));

            using (FrmWait frmWait = new FrmWait(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form))
            {
                // The firmware search runs in the wait dialog's DoWork, which resets the culture
                // first; both lists it fills are read only after ShowDialogEx returns.
                frmWait.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    try
                    {
                        ResourceServiceSingleton.ResetCurrentThreadCulture();
                        SWFileSetWithFullPath = EmptyRadioFlashUtil.GetRadioSWPathSet(platFormId, CommConstants.CommFirmwareDir);
                        SWChoices.AddRange(EmptyRadioFlashUtil.GetSWChoices(SWFileSetWithFullPath));
                    }
                    catch
                    {
                        throw;
                    }
                };

                frmWait.ShowDialogEx(null, null);
            }
                        

            // Display names are built from the whole of SWChoices, placeholder included, and their
            // positions are later used as SWChoices indexes.
            List<string> radioModelList = EmptyRadioFlashUtil.GetRadioSWDisplayName(SWChoices);
            if (radioModelList != null && radioModelList.Count > 0)
            {
                swDisplayNamesList.AddRange(radioModelList.ToArray());
            }

            radioVersionList.Items.AddRange(swDisplayNamesList.ToArray());

            // Donot let the first one selected
            radioVersionList.SelectedIndex = -1;
        }

        /// <summary>
        /// Generate empty radio flash parameter.
        /// </summary>
        /// <returns>Empty radio flash parameter.</returns>
        public EmptyRadioFlashPara GenerateEmptyRadioFlashTaskPara()
        {
            // Copies the form state into a new parameter object without checking it;
            // ValidateMandatoryFields does that next.
            EmptyRadioFlashPara parameter = new EmptyRadioFlashPara();

            // Software verion
            if (SWChoices != null && SWChoices.Count > 0)
            {
                // SWChoices is empty only before the first version refresh; in that case
                // FwPathName is left unset.
                parameter.FwPathName = GetSWFullPath();
            }

            // Model
            parameter.RadioModel = CpModel;

            // Wait for BOOTME  //Not put this property in the Expert panel as it is just for MT2000 and will be closed in the future
            IModel tmpModel = (IModel)codeplugModelList.SelectedValue;

            // SelectedValue returns the IModel itself because no ValueMember is set. For Frodo or
            // Cyclops radios, WaitForBootMe is forced off whatever the checkbox shows.
            if (tmpModel != null && CommUtil.IsFrodoOrCyclopsRadio(tmpModel))
            {
                //Set WaitForBootme always be false because the Frodo platform don't support this function
                parameter.WaitForBootMe = false;
            }
            else
            {
                //For non-Frodo platform follow the option value
                parameter.WaitForBootMe = waitForBootMeCheckBox.Checked;
            }

            // Switch to USB
            parameter.SwitchToUsb = switch2UsbCheckBox.Checked;

            // Serial Port Name
            parameter.ComPortName = serialPorttextBox.Text.Trim();

            // HW component
            parameter.ForceHwComponent = forceWriteHwComponentCheckBox.Checked;

            // Factory upstart kernel
            parameter.FactoryUpstartKernelPathName = advFactoryUpstartKernel.Text;

            // With force-write on, index 0 sends the browsed full path and any other index sends
            // only the visible file name. With nothing selected, an empty name is sent, which
            // validation rejects when no path is set either.
            if (forceWriteHwComponentCheckBox.Checked)
            {
                if (hwComponentcomboBox.SelectedIndex == 0)
                {
                    parameter.HwComponentPathName = _customizedHwComponentPath;
                }
                else
                {
                    parameter.HwComponentFileName = hwComponentcomboBox.Text;
                }
            }

            #region expert panel

            //BL2
            parameter.BL2PathName = advBootLoader2.Text;
            // BL2b
            parameter.BL2BPathName = advBootLoader2B.Text;

            //BL3
            parameter.BL3PathName = advBootLoader3.Text;

            //Upsatrt Kernel
            parameter.UKPathName = advUpstartKernel.Text;

            // Flashstrap
            parameter.FlashstrapPathName = advFlashstrap.Text;

            //Addtional images
            if (listAdditionalImages.Items.Count > 0)
            {
                // With no images listed, AdditionalImagePath stays null rather than becoming an
                // empty list.
                parameter.AdditionalImagePath = new List<string>();

                foreach (string image in listAdditionalImages.Items)
                {
                    parameter.AdditionalImagePath.Add(image);
                }
            }

            #endregion

            // The folder and the sensitive file are passed only when they exist, so a missing one
            // reaches validation as empty.
            if (Directory.Exists(codeplugDirectoryTextBox.Text))
            {
               parameter.BackupCodeplugFolder = codeplugDirectoryTextBox.Text;
            }

            if (File.Exists(sensitiveDataFileTextBox.Text))
            {
                parameter.SensitiveDataPath = sensitiveDataFileTextBox.Text;
            }

            parameter.ImportSensitive = importSensitiveDataCheckBox.Checked;

            parameter.UseUserData = useUserDataFromSensitiveDataCodeplugCheckBox.Checked;

            parameter.SearchBackupFolder = searchBackupCodeplugCheckBox.Checked;

            // senstiveDoc is the codeplug opened by ValidateSensitiveCp; it stays null for .cpv
            // files and before any file has been opened.
            parameter.SenstiveDoc = senstiveDoc;
            
            return parameter;
        }

        /// <summary>
        /// Refresh hwcomponent combobox.
        /// </summary>
        private void RefreshHwComponentCombobox()
        {
            // If not checking forceWriteHwComponentCheckBox, just return.
            if (!forceWriteHwComponentCheckBox.Checked)
            {
                return;
            }

            // Rebuilds the list with a Browse placeholder at index 0, followed by the non-empty HW
            // component names read from the selected firmware. If no firmware file exists, only
            // the placeholder remains.
            hwComponentcomboBox.Items.Clear();
            hwComponentcomboBox.Items.Add(new SwInfo4Gui(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteSoftware_Browse")));
            toolTip.SetToolTip(this.hwComponentcomboBox, "No hw component selected!");

            //initial
            hwComponentcomboBox.Text = "";
            string fwPath = GetSWFullPath();

            if (!File.Exists(fwPath))
            {
                return;
            }

            // Get hardware component file names.
            List<string> fileNames = null;

            // The Z19 file is opened inside the wait dialog, and names are read only when the file
            // reports that it contains an HW component.
            using (FrmWait frmWait = new FrmWait(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form))
            {
                frmWait.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    try
                    {
                        Z19File z19Service = new Z19File(fwPath);

                        if (z19Service.ContainsHWComponent)
                        {
                            fileNames = z19Service.HWComponentNames();
                        }
                    }
                    catch
                    {
                        throw;
                    }
                };

                frmWait.ShowDialogEx(null, null);
            }

            if (fileNames != null && fileNames.Count > 0)
            {
                foreach (string fileName in fileNames)
                {
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        this.hwComponentcomboBox.Items.Add(fileName);
                    }
                }
            }

            // Leaves nothing selected, so the user must pick a component explicitly.
            hwComponentcomboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Validate the mandatory fields, pop up message if mandatory field is missed.
        /// </summary>
        /// <param name="taskParameter">Empty radio flash parameter.</param>
        /// <returns>True if all fields are valid.</returns>
        private bool ValidateMandatoryFields(EmptyRadioFlashPara taskParameter)
        {
            // fw path
            if (string.IsNullOrEmpty(taskParameter.FwPathName) || (!File.Exists(taskParameter.FwPathName)))
            {
                // Reached when no firmware is chosen or the chosen file no longer exists.
                new CMsgDialog("No radio version is specified.").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // fuk path
            if (string.IsNullOrEmpty(taskParameter.FactoryUpstartKernelPathName) || 
                (!File.Exists(taskParameter.FactoryUpstartKernelPathName)) ||
                (!Path.GetExtension(taskParameter.FactoryUpstartKernelPathName).Equals(".bin", StringComparison.InvariantCultureIgnoreCase)))
            {
                // A factory upstart kernel that is missing, absent from disk or not a .bin file is
                // accepted only if the firmware carries one itself or the model needs none;
                // ValidateZ19WithFuk opens the firmware to find out.
                if (!ValidateZ19WithFuk(taskParameter.FwPathName)) 
                {
                    new CMsgDialog("The Radio Version you selected does not contain a Factory Upstart Kernel.\nYou need to specify it manually!").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // The backup folder and sensitive file are checked only when their boxes are ticked.
            // Paths that do not exist were already dropped when the parameter was built, so they
            // fail here as empty.
            if (taskParameter.SearchBackupFolder)
            {
                if ((string.IsNullOrEmpty(taskParameter.BackupCodeplugFolder) || (!Directory.Exists(taskParameter.BackupCodeplugFolder))))
                {
                    new CMsgDialog("The backup codeplug searching directory is invalid.").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (taskParameter.ImportSensitive)
            {
                if (string.IsNullOrEmpty(taskParameter.SensitiveDataPath) || (!File.Exists(taskParameter.SensitiveDataPath)))
                {
                    new CMsgDialog("The sensitive data file path is invalid.").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // HW component file path won't be null if user checks forceWriteHwComponentCheckBox.
            if (taskParameter.ForceHwComponent)
            {
                // Force-write needs either a component name from the firmware or a browsed file
                // path.
                if ((string.IsNullOrEmpty(taskParameter.HwComponentFileName)) && (string.IsNullOrEmpty(taskParameter.HwComponentPathName)))
                {
                    new CMsgDialog("You selected Force Write HW Component but did not specify HW Component.").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Com port
            if (string.IsNullOrEmpty(taskParameter.ComPortName))
            {
                // The port text was trimmed when the parameter was built, so whitespace alone
                // counts as empty.
                new CMsgDialog("No COM port is specified.").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // factory type of upstart kernel  
            if ( !ValidateFileWithCorrectExt(taskParameter.FactoryUpstartKernelPathName, ".bin"))
            {
                // From here on, optional paths pass when empty. A non-empty path must exist and
                // carry the stated extension: .bin for the factory upstart kernel and .s19 for the
                // rest, including a browsed HW component.
                new CMsgDialog("Wrong input for Factory Upstart Kernel").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // s19 type of BL2
            if ((!ValidateFileWithCorrectExt(taskParameter.BL2PathName, ".s19")))
            {
                new CMsgDialog("Wrong input for Advanced Settings -> BOOT2").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // s19 type of BL2B
            if ((!ValidateFileWithCorrectExt(taskParameter.BL2BPathName, ".s19")))
            {
                new CMsgDialog("Wrong input for Advanced Settings -> BOOT2B").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // s19 type of BL3
            if ((!ValidateFileWithCorrectExt(taskParameter.BL3PathName, ".s19")))
            {
                new CMsgDialog("Wrong input for Advanced Settings -> BOOT3").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // s19 type of upsrat kernel
            if ((!ValidateFileWithCorrectExt(taskParameter.UKPathName, ".s19")))
            {
                new CMsgDialog("Wrong input for Advanced Settings -> Upstart Kernel").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // s19 type of flash strap
            if ((!ValidateFileWithCorrectExt(taskParameter.FlashstrapPathName, ".s19")))
            {
                new CMsgDialog("Wrong input for Advanced Settings -> Flashstrap").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if ((!ValidateFileWithCorrectExt(taskParameter.HwComponentPathName, ".s19")))
            {
                new CMsgDialog("Wrong input for HW Component").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Null or empty means the file was not given and passes. Otherwise the file must exist and
        /// its extension must match without regard to case: for example, boot.S19 checked against
        /// .s19 passes, and boot.hex fails.
        /// </summary>
        private bool ValidateFileWithCorrectExt(string filePath, string fileExt)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                if (!File.Exists(filePath) ||
                 !Path.GetExtension(filePath).Equals(fileExt, StringComparison.InvariantCultureIgnoreCase))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// True when the sensitive data path ends in .cpv, ignoring case.
        /// </summary>
        private bool IsSensitivePathCPV()
        {
            if (Path.GetExtension(sensitiveDataFileTextBox.Text).Equals(".cpv", StringComparison.InvariantCultureIgnoreCase)) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any earlier codeplug is dropped first, so senstiveDoc reflects only the current path. A
        /// .cpv file is accepted unopened and leaves senstiveDoc null, and a missing file fails
        /// without a message.
        /// </summary>
        private bool ValidateSensitiveCp()
        {
            string sensitiveCpName = sensitiveDataFileTextBox.Text;
            senstiveDoc = null;

            if (IsSensitivePathCPV())
            {
                // cpv file can not be validated
                return true;
            }
            
            if ( !File.Exists(sensitiveCpName) )
            {
                return false;
            }

            string cpVersion = string.Empty;
            
            string cpModel = string.Empty;
            string cpPassword = string.Empty;

            using (FrmWait frmWait = new FrmWait(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form))
            {
                // Reads the file's version, model and password, then opens the file with that
                // password; success is judged only by whether a document came back.
                frmWait.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    ResourceServiceSingleton.ResetCurrentThreadCulture();
                    FileOpenUtility.GetFileModelVersion(sensitiveCpName, out cpVersion, out cpModel, out cpPassword);
                    FileOpenUtility.OpenDoc(sensitiveCpName, out senstiveDoc, cpPassword);
                };

                frmWait.ShowDialogEx(null, null);
            }

            if (senstiveDoc != null)
            {
                return true;
            }

            // The message names the codeplug version when one could be read, so the user knows
            // which release packet to import.
            if (!string.IsNullOrEmpty(cpVersion))
            {
                new CMsgDialog("CPS cannot open the codeplug with version " + cpVersion + 
                    ", please import the corresponding release packet or enter correct password.").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                new CMsgDialog("CPS cannot open the file, please import the corresponding release packet or enter correct password.").Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// If User selected a Firmware without FUK, BL2, BL3, we need to show a notice to let he select corresonding file.
        /// </summary>
        /// <param name="swPath">Software file path.</param>
        /// <returns>True if the software contains a factory upstart kernel or the model does not need one.</returns>
        private bool ValidateZ19WithFuk(string swPath)
        {
            // Only Gemstone platform models need the kernel, so other models pass without the file
            // being opened. For Gemstone models the result is what ContainsFuk reports, and false
            // if the work never sets it.
            if (IsSelectedModelSupportFuk())
            {
                bool isFukContained = false;

                using (FrmWait frmWait = new FrmWait(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form))
                {
                    frmWait.DoWork += delegate(object sender, DoWorkEventArgs e)
                    {
                        try
                        {
                            Z19File z19Service = new Z19File(swPath);
                            if (z19Service != null)
                            {
                                isFukContained = z19Service.ContainsFuk;
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    };

                    frmWait.ShowDialogEx(null, null);
                }

                return isFukContained;

            }

            return true;
        }

        private bool SelectExistSensitiveDataCp()
        {
            // Returns false only on Cancel; otherwise it returns true even when the chosen file
            // has vanished and the path was blanked. The chosen folder becomes the shared default
            // data directory used by the other file dialogs.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.AddExtension = true;
                openFileDlg.Filter = this.GetOpenFileFilter();
                openFileDlg.FilterIndex = 0;
                openFileDlg.Multiselect = false;
                openFileDlg.CheckFileExists = true;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                // Show open file dialog box.
                if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }

                DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                if (File.Exists(openFileDlg.FileNames[0]))
                {
                    sensitiveDataFileTextBox.Text = openFileDlg.FileNames[0];
                }
                else
                {
                    sensitiveDataFileTextBox.Text = "";
                }
            }

            return true;
        }

        /// <summary>
        /// Joins four description|pattern pairs with | into the single filter string OpenFileDialog
        /// expects, with CPV listed first.
        /// </summary>
        private string GetOpenFileFilter()
        {
            string cpvFilter = "CPV Files (*.CPV)|*.CPV";
            
            string cpeFilter = "CPE Extension Files (*.CPE)|*.CPE";

            string cpdFilter = "CPD Files (*.CPD)|*.CPD";

            string dbfFilter = "DBF Files (*.DBF)|*.DBF";

            return cpvFilter + "|" + cpeFilter + "|" + cpdFilter + "|" + dbfFilter;
        }

        /// <summary>
        /// sensitive data file broswe button clicked
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void sensitiveDataFileBrowseButton_Click(object sender, EventArgs e)
        {
            // A newly picked file is validated, and possibly matched to the model, before the
            // mismatch warning is refreshed.
            if (SelectExistSensitiveDataCp())
            {
                CheckSensitivePath();
                this.CheckSensitiveWarningPicVisible();
            }
        }
        
        private void CheckSensitiveWarningPicVisible()
        {
            // The warning is hidden by default and shown only when an opened codeplug's model
            // differs from the selected one, so a .cpv path or a failed open never shows it.
            this.sensitiveDataNoMatchPicbox.Visible = false;

            if (this.senstiveDoc != null)
            {
                if (this.CpModel != this.senstiveDoc.RadioInfor.Model)
                {
                    this.sensitiveDataNoMatchPicbox.Visible = true;
                }
            }
        }

        private void CheckSensitivePath()
        {
            // A file that fails validation is cleared from the text box. A valid file whose model
            // differs from CpModel offers to switch the model selection, and the Codeplug Upgrade
            // checkbox is rechecked in every case.
            if (!ValidateSensitiveCp())
            {
                sensitiveDataFileTextBox.Text = "";
            }
            else
            {
                if ((senstiveDoc != null) &&
                    (CpModel != senstiveDoc.RadioInfor.Model) )
                {
                    if (new CMsgDialog("The codeplug's radio model is not the same as the selected radio model. \nWould you like to synchronize the radio model information from the codeplug to the Radio Model/Version Selection panel?")
                        .Show(this, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SynchronizeSelectedModelTo(senstiveDoc.RadioInfor.Model);
                    }
                }
            }

            CheckUseUserDataCheckBoxStatus();
        }

        private void SynchronizeSelectedModelTo(string modelType)
        {
            // Reloads the list from the first group button, then selects the first item whose
            // ModelType text equals modelType exactly. Selecting it runs the full model-change
            // cascade; if nothing matches, the first item chosen by the reload stays selected.
            object itemToBeSelected = null;
            LoadAllModelsIntoModelList();
            foreach (object obj in codeplugModelList.Items)
            {
                IModel mobile = (IModel)obj;

                if (mobile != null)
                {
                    if (mobile.ModelType.ToString().Equals(modelType))
                    {
                        itemToBeSelected = obj;
                        break;
                    }
                }
            }

            if (itemToBeSelected != null)
            {
                codeplugModelList.SelectedItem = itemToBeSelected;
            }
        }

        /// <summary>
        /// Codeplug directory browse button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void codeplugDirectoryBrowseButton_Click(object sender, EventArgs e)
        {
            // Starts in the default backup directory; Cancel leaves the text box unchanged.
            using ( FolderBrowserDialog folderDlg = new FolderBrowserDialog())
            {
                folderDlg.SelectedPath = DirectoriesOptions.DefaultCpBakDir;

                if (folderDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                this.codeplugDirectoryTextBox.Text = folderDlg.SelectedPath;
            }
        }

        /// <summary>
        /// FUK browse button click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void fukBrowseButton_Click(object sender, EventArgs e)
        {
            // Shared pattern of the browse handlers: Cancel changes nothing, the picked folder
            // becomes the default data directory, and the text box is filled only if the file
            // exists.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.AddExtension = true;
                openFileDlg.Filter = "BIN Extension Files (*.BIN)|*.BIN";
                openFileDlg.FilterIndex = 0;
                openFileDlg.Multiselect = false;
                openFileDlg.CheckFileExists = true;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                // Show open file dialog box.
                if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                if (File.Exists(openFileDlg.FileNames[0]))
                {
                    this.advFactoryUpstartKernel.Text = openFileDlg.FileNames[0];
                }
            }
        }
        /// <summary>
        /// BL2 browse click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void bot2BrowseButton_Click(object sender, EventArgs e)
        {
            // Fills the BOOT2 box; the S19 filter only narrows the dialog, and
            // ValidateMandatoryFields checks the extension again.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.AddExtension = true;
                openFileDlg.Filter = "S19 Files (*.S19)|*.s19";
                openFileDlg.FilterIndex = 0;
                openFileDlg.Multiselect = false;
                openFileDlg.CheckFileExists = true;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                // Show open file dialog box.
                if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                if (File.Exists(openFileDlg.FileNames[0]))
                {
                    this.advBootLoader2.Text = openFileDlg.FileNames[0];
                }
            }
        }

        /// <summary>
        /// BL2B browse click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void bot2BBrowseButton_Click(object sender, EventArgs e)
        {
            // Fills the BOOT2B box with the same rules as BOOT2.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.AddExtension = true;
                openFileDlg.Filter = "S19 Files (*.S19)|*.s19";
                openFileDlg.FilterIndex = 0;
                openFileDlg.Multiselect = false;
                openFileDlg.CheckFileExists = true;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                // Show open file dialog box.
                if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                if (File.Exists(openFileDlg.FileNames[0]))
                {
                    this.advBootLoader2B.Text = openFileDlg.FileNames[0];
                }
            }
        }

        /// <summary>
        /// BL3 browse click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void bot3BrowseButton_Click(object sender, EventArgs e)
        {
            // Fills the BOOT3 box with the same rules as BOOT2.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.AddExtension = true;
                openFileDlg.Filter = "S19 Files (*.S19)|*.s19";
                openFileDlg.FilterIndex = 0;
                openFileDlg.Multiselect = false;
                openFileDlg.CheckFileExists = true;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                // Show open file dialog box.
                if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                if (File.Exists(openFileDlg.FileNames[0]))
                {
                    this.advBootLoader3.Text = openFileDlg.FileNames[0];
                }
            }
        }

        /// <summary>
        /// UK browse click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void ukBrowseButton_Click(object sender, EventArgs e)
        {
            // Fills the Upstart Kernel box; an .s19 extension is enforced later by
            // ValidateMandatoryFields.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.AddExtension = true;
                openFileDlg.Filter = "S19 Files (*.S19)|*.S19";
                openFileDlg.FilterIndex = 0;
                openFileDlg.Multiselect = false;
                openFileDlg.CheckFileExists = true;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                // Show open file dialog box.
                if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                if (File.Exists(openFileDlg.FileNames[0]))
                {
                    this.advUpstartKernel.Text = openFileDlg.FileNames[0];
                }
            }
        }

        /// <summary>
        /// FS browse click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void fsBrowseButton_Click(object sender, EventArgs e)
        {
            // Fills the Flashstrap box; the box is usable only for Gemstone models, through
            // CheckExpertViewControlsStatus.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.AddExtension = true;
                openFileDlg.Filter = "S19 Files (*.S19)|*.s19";
                openFileDlg.FilterIndex = 0;
                openFileDlg.Multiselect = false;
                openFileDlg.CheckFileExists = true;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                // Show open file dialog box.
                if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                if (File.Exists(openFileDlg.FileNames[0]))
                {
                    this.advFlashstrap.Text = openFileDlg.FileNames[0];
                }
            }
        }

        /// <summary>
        /// AdImage add click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void adImageAdd_Click(object sender, EventArgs e)
        {
            // Several files may be picked at once. Each existing file is added once, and a path
            // already listed, matched as an exact string, brings up an information message. A file
            // without a .s19 extension is skipped without a message, and the folder of the first
            // picked file becomes the default data directory.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.AddExtension = true;
                openFileDlg.Filter = "S19 Files (*.S19)|*.s19";
                openFileDlg.FilterIndex = 0;
                openFileDlg.Multiselect = true;
                openFileDlg.CheckFileExists = true;
                openFileDlg.RestoreDirectory = true;
                openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                // Show open file dialog box.
                if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                foreach (string image in openFileDlg.FileNames)
                {
                    if (File.Exists(image))
                    {
                        if (!this.listAdditionalImages.Items.Contains(image))
                        {
                            if (Path.GetExtension(image).Equals(".s19", StringComparison.InvariantCultureIgnoreCase))
                            {
                                this.listAdditionalImages.Items.Add(image);
                            }
                        }
                        else
                        {
                            new CMsgDialog("The image file \"{0}\" is already in the list.", image).Show(this, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AdImage remove click event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void adImageRemove_Click(object sender, EventArgs e)
        {
            // Relies on listAdditionalImages_SelectedIndexChanged enabling this button only while
            // an item is selected.
            this.listAdditionalImages.Items.RemoveAt(listAdditionalImages.SelectedIndex);
        }

        /// <summary>
        /// List additionalimages selected index changed event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void listAdditionalImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove is usable only while an item is selected.
            if (this.listAdditionalImages.SelectedIndex >= 0)
            {
                this.adImageRemove.Enabled = true;
            }
            else
            {
                this.adImageRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Text of the last tooltip set on the image list; the tooltip is re-set only when the
        /// hovered item changes, so it does not restart on every mouse move.
        /// </summary>
        private String lastAddListTip = "";

        /// <summary>
        /// Show tooltip when mouse hover some item.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">mouse event args.</param>
        private void listAdditionalImages_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the pointer is over no item, which clears the
            // tooltip.
            int index = this.listAdditionalImages.IndexFromPoint(e.Location);

            if (index == -1)
            {
                lastAddListTip = "";
                this.toolTipAddList.SetToolTip(this.listAdditionalImages, "");
            }
            else
            {
                String text = this.listAdditionalImages.GetItemText(this.listAdditionalImages.Items[index]);
                if (lastAddListTip != text)
                {
                    lastAddListTip = text;
                    this.toolTipAddList.SetToolTip(this.listAdditionalImages, text);
                }
            }

            base.OnMouseMove(e);
        }

        private void listAdditionalImages_MouseLeave(object sender, EventArgs e)
        {
            // Forgets the last tooltip so that it is set again when the pointer returns.
            lastAddListTip = "";
        }

        /// <summary>
        /// radioVersionList selected index changed event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void radioVersionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection starts from a clean state, with the custom path, tooltip and CP
            // version reset. The old custom path is kept so that Cancel in the file dialog can
            // restore it.
            ComboBox cb = sender as ComboBox;
            string oldCustomizedSwFile = _customizedSwPath;
            _customizedSwPath = string.Empty;
            _tooltipStr = _nosoftwareStr;
            this.selectedSwCpVersion = string.Empty;

            bool flag = false;

            switch (cb.SelectedIndex)
            {
                case -1:
                    _tooltipStr = _nosoftwareStr;
                    break;
                case 0:
                    // Show dialog box and let user specify firmware file.
                    bool isVaildZ19File = false;
                    // Index 0 is the Browse entry. Cancel brings back the earlier custom file,
                    // which is checked again; a picked file must be a Z19 the CPS supports. On
                    // success, the display list's element 0 becomes the file's display name and
                    // its CP version is recorded; an unsupported file shows an error and leaves no
                    // firmware path.
                    radioVersionList.Text = string.Empty;
                    string newCustomizedSwFile = string.Empty;

                    using (OpenFileDialog openFileDlg = new OpenFileDialog())
                    {
                        openFileDlg.AddExtension = true;
                        openFileDlg.Filter = "Z19 Files (*.z19)|*.z19";
                        openFileDlg.FilterIndex = 0;
                        openFileDlg.Multiselect = false;
                        openFileDlg.CheckFileExists = true;
                        openFileDlg.RestoreDirectory = true;
                        openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                        // Show open file dialog box.
                        if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                        {
                            newCustomizedSwFile = oldCustomizedSwFile;
                        }
                        else
                        {
                            DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                            if (File.Exists(openFileDlg.FileNames[0]))
                            {
                                newCustomizedSwFile = openFileDlg.FileNames[0];
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(newCustomizedSwFile))
                    {
                        string pureCpVer = string.Empty;
                        string displayName = EmptyRadioFlashUtil.GetDisplayRadioSwVersion(newCustomizedSwFile, ref isVaildZ19File, out pureCpVer);

                        if (isVaildZ19File)
                        {
                            selectedSwCpVersion = pureCpVer;
                            swDisplayNamesList[0] = displayName;
                            _tooltipStr = newCustomizedSwFile;
                            _customizedSwPath = newCustomizedSwFile;
                            flag = true;
                        }
                        else
                        {
                            string customizedSwInfo = string.Empty;
                            if (!string.IsNullOrEmpty(pureCpVer))
                            {
                                customizedSwInfo = "The software requires the codeplug version " + pureCpVer +
                                    ", but the version is not supported by the CPS, please import the corresponding release packet and then try again.";
                            }
                            else
                            {
                                customizedSwInfo = "CPS does not support this Firmware, please select correct file.";
                            }

                            new CMsgDialog(customizedSwInfo).Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // With no file at all, the selection is cleared, which re-enters this
                        // handler with index -1.
                        radioVersionList.SelectedIndex = -1;
                    }

                    break;
                // Any other index takes the CP version straight from the matching SWChoices entry
                // and uses the shown text as the tooltip.
                default:
                    // 0 for CustomizeSWLocation
                    selectedSwCpVersion = SWChoices[cb.SelectedIndex].CPVer;
                    _tooltipStr = cb.Text;
                    break;
            }
            this.SetTooltipStr(_tooltipStr);

            // Dependent controls are rechecked only after the paths above are settled: the FUK
            // button and the HW list read GetSWFullPath, and Codeplug Upgrade needs
            // selectedSwCpVersion.
            this.CheckFukBrowseButtonStatus();
            this.CheckUseUserDataCheckBoxStatus();
            this.CheckForceHwComponentCheckBox();

            this.RefreshHwComponentCombobox();

            if (flag)
            {
                // Writing the custom display name is deferred with BeginInvoke until the combo box
                // has finished handling the selection, so the Browse item's text does not replace
                // it.
                this.BeginInvoke(new EventHandler(RadioVersionListInvokeAfter), new object[] { sender, e });
            }
        }

        /// <summary>
        /// Set tooltip.
        /// </summary>
        /// <param name="displayStr">Selected item.</param>
        private void SetTooltipStr(string displayStr)
        {
            this.toolTip.SetToolTip(this.radioVersionList, displayStr);
        }

        /// <summary>
        /// Radio version list key down event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void radioVersionList_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press is discarded, so the version combo's text changes only through
            // selection or code.
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Radio version list key press event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void radioVersionList_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    
        /// <summary>
        /// radioVersionList selected index changed invoke.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void RadioVersionListInvokeAfter(object sender, EventArgs e)
        {
            // Shows the custom file's display name in place of the Browse text.
            radioVersionList.Text = swDisplayNamesList[0];
        }

        /// <summary>
        /// If current model support hardwarecomponent, check the checkbox. Or else uncheck it.
        /// For radio without gemstone platform, can not support the force writing of hardware component.
        /// </summary>
        private void CheckForceHwComponentCheckBox()
        {
            // Unchecking fires forceWriteHwComponentCheckBox_CheckedChanged, which clears and
            // disables the HW component combo. On a supported platform the checkbox is only
            // enabled, and the user's choice is kept.
            if (!this.IsSelectedModelSupportHwComponent())
            {
                this.forceWriteHwComponentCheckBox.Checked = false;
                this.forceWriteHwComponentCheckBox.Enabled = false;
            }
            else
            {
                this.forceWriteHwComponentCheckBox.Enabled = true;
            }
        }

        private bool IsZ19ContainsHwComponent()
        {
            string fwPath = GetSWFullPath();

            if (File.Exists(fwPath))
            {
                bool isContainsHwComponent = false;

                using (FrmWait frmWait = new FrmWait(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form))
                {
                    frmWait.DoWork += delegate(object sender, DoWorkEventArgs e)
                    {
                        try
                        {
                            Z19File z19Service = new Z19File(fwPath);
                            isContainsHwComponent = z19Service.ContainsHWComponent;
                        }
                        catch
                        {
                            throw;
                        }
                    };

                    frmWait.ShowDialogEx(null, null);
                }
            
                return isContainsHwComponent;
            }

            return false;
        }

        /// <summary>
        /// For radio without gemstone platform, can not support the force writing of hardware component.
        /// </summary>
        /// <returns>Radio support HW component or not.</returns>
        private bool IsSelectedModelSupportHwComponent()
        {
            // True for Gemstone platform models that are not Frodo or Cyclops radios.
            if (CommUtil.IsGemstonePlatform(selectedModel) &&
                !CommUtil.IsFrodoOrCyclopsRadio(selectedModel))
            {
                return true;
            }

            return false;
        }     

        /// <summary>
        /// Only radios of the gemstone platform use a factory upstart kernel.
        /// </summary>
        /// <returns>Radio supports factory upstart kernel or not.</returns>
        private bool IsSelectedModelSupportFuk()
        {
            // Gemstone platform models are the ones that validation and the expert panel treat as
            // using a factory upstart kernel.
            if (CommUtil.IsGemstonePlatform(selectedModel))
            {
                return true;
            }

            return false;
        }     

        /// <summary>
        /// Test a model's group is support empty radio flash module or not
        /// </summary>
        /// <param name="groupName">GroupName</param>
        /// <returns>Supported or not</returns>
        private bool IsModelGroupSupport(string groupName)
        {
            // Exact, case-sensitive match against the unsupported list.
            return !notSupportedGroupList.Contains(groupName);
        }

        /// <summary>
        /// Backup codeplug check state changed event
        /// </summary>
        /// <param name="sender">sender of the object</param>
        /// <param name="e">The event args</param>
        private void searchBackupCodeplugCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The folder inputs follow the checkbox, and the text is kept while they are disabled.
            // GenerateEmptyRadioFlashTaskPara still passes the folder whenever it exists, with the
            // search flag sent separately.
            if (searchBackupCodeplugCheckBox.Checked)
            {
                codeplugDirectoryTextBox.Enabled = true;
                codeplugDirectoryBrowseButton.Enabled = true;
            }
            else
            {
                codeplugDirectoryTextBox.Enabled = false;
                codeplugDirectoryBrowseButton.Enabled = false;
            }
        }
        /// <summary>
        /// Sensitive data check state changed event
        /// </summary>
        /// <param name="sender">sender of the object</param>
        /// <param name="e">The event args</param>
        private void importSensitiveDataCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box validates a path restored from settings or otherwise unopened, but
            // not a .cpv file or one whose codeplug is already open.
            if (importSensitiveDataCheckBox.Checked)
            {
                sensitiveDataFileTextBox.Enabled = true;
                sensitiveDataFileBrowseButton.Enabled = true;

                // Check whether current path is valid
                if ((!string.IsNullOrEmpty(sensitiveDataFileTextBox.Text)) &&
                    (!IsSensitivePathCPV()) &&
                    (senstiveDoc == null))
                {
                    CheckSensitivePath();
                }

            }
            else
            {
                sensitiveDataFileTextBox.Enabled = false;
                sensitiveDataFileBrowseButton.Enabled = false;
            }

            CheckUseUserDataCheckBoxStatus();
            this.CheckSensitiveWarningPicVisible();
        }

        private void CheckUseUserDataCheckBoxStatus()
        {
            // Codeplug Upgrade is offered only when every condition holds: import is on, the file
            // exists and is not .cpv, its codeplug is open, a firmware CP version is known, the
            // codeplug's version is not above it, and the models match ignoring case. Otherwise
            // the box is unchecked as well as disabled.
            if (importSensitiveDataCheckBox.Checked
               && File.Exists(sensitiveDataFileTextBox.Text)
               && (!Path.GetExtension(sensitiveDataFileTextBox.Text).Equals(".cpv", StringComparison.InvariantCultureIgnoreCase))
               && (senstiveDoc != null)
               && (!string.IsNullOrEmpty(this.selectedSwCpVersion))
               && (this.IsUpgradeCodeplugVersion(senstiveDoc.RadioInfor.Version, this.selectedSwCpVersion))
               && (this.CpModel.Equals(senstiveDoc.RadioInfor.Model, StringComparison.InvariantCultureIgnoreCase))
                )
            {
                // Select cp data and model and version are special.
                useUserDataFromSensitiveDataCodeplugCheckBox.Enabled = true;
            }
            else
            {
                useUserDataFromSensitiveDataCodeplugCheckBox.Checked = false;
                useUserDataFromSensitiveDataCodeplugCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Compares the two versions as strings, ordinal and ignoring case, and equal versions
        /// count as an upgrade; for example, "R2.1" against "R2.3" compares below zero and gives
        /// true.
        /// </summary>
        private bool IsUpgradeCodeplugVersion(string currentCpVer, string targetCpVer)
        {
            // compare
            return string.Compare(currentCpVer, targetCpVer, StringComparison.OrdinalIgnoreCase) <= 0;
        }

        /// <summary>
        /// ForceWriteHwComponent checkbox clicked
        /// </summary>
        /// <param name="sender">sender of the object</param>
        /// <param name="e">The event args</param>
        private void forceWriteHwComponentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking fills the HW component list from the current firmware; unchecking resets
            // the tooltip, text and selection and disables the combo.
            if (forceWriteHwComponentCheckBox.Checked)
            {
                hwComponentcomboBox.Enabled = true;
                this.RefreshHwComponentCombobox();
            }
            else
            {
                toolTip.SetToolTip(this.hwComponentcomboBox, "No hw component selected!");
                hwComponentcomboBox.Text = "";
                hwComponentcomboBox.SelectedIndex = -1;
                hwComponentcomboBox.Enabled = false;
            }
        }
        
        /// <summary>
        /// Enable or disable the expert panel controls according to the role and the selected model.
        /// </summary>
        private void CheckExpertViewControlsStatus()
        {
            // Outside the Lab role the expert controls are left untouched.
            if (!TetraCPSRolesManagerSingleton.IsInRole("Lab"))
            {
                // not in lab role, let controls' status back to default
                return;
            }

            // Gemstone models use only the Flashstrap box. BOOT2, BOOT2B, BOOT3 and Upstart Kernel
            // are disabled, and their text is cleared together with the factory upstart kernel
            // path. Other models get the opposite and lose any Flashstrap path.
            if (this.IsSelectedModelSupportFuk())
            {
                // in lab role, and model is gemstone platform, disable BL2 and 3, UK, and enable FS
                this.groupBoxBl2.Enabled = false;
                this.groupBoxBl2B.Enabled = false;
                this.groupBoxBl3.Enabled = false;
                this.groupBoxUk.Enabled = false;
                this.groupBoxFs.Enabled = true;
                
                this.advBootLoader2.Text = "";
                this.advBootLoader2B.Text = "";
                this.advBootLoader3.Text = "";
                this.advFactoryUpstartKernel.Text = "";
                this.advUpstartKernel.Text = "";
            }
            else
            {
                // in lab role, and model is not gemstone platform, enable BL2 and 3, UK, and disable FS
                this.groupBoxBl2.Enabled = true;
                this.groupBoxBl2B.Enabled = true;
                this.groupBoxBl3.Enabled = true;
                this.groupBoxUk.Enabled = true;
                this.groupBoxFs.Enabled = false;
                
                this.advFlashstrap.Text = "";
            }
        }

        private void CheckFukBrowseButtonStatus()
        {
            // In the Lab role the button is simply enabled. Otherwise the kernel box is cleared
            // and the button disabled, then re-enabled only when the selected firmware exists and
            // lacks a factory upstart kernel; this path opens the Z19 file directly, without the
            // wait dialog.
            if(TetraCPSRolesManagerSingleton.IsInRole("Lab"))
            {
                fukBrowseButton.Enabled =true;
                return;
            }
            else
            {
                this.fukBrowseButton.Enabled = false;
                this.advFactoryUpstartKernel.Text = "";
            }

            if (File.Exists(GetSWFullPath()))
            {
                Z19File z19Service = new Z19File(GetSWFullPath());
                if (z19Service != null)
                {
                    if (!z19Service.ContainsFuk)
                    {
                        this.fukBrowseButton.Enabled = true;
                    }
                }
            }
        }
        private void hwComponentcomboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // As with the version combo, typing is blocked, so entries come only from the list or
            // the Browse dialog.
            e.SuppressKeyPress = true;
            return;
        }
 
        private void hwComponentcomboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;

            return;
        }

        private void hwComponentcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            // Index 0 opens a file dialog, and Cancel brings back the earlier browsed file. The
            // result, possibly empty, becomes _customizedHwComponentPath, and an empty result
            // clears the selection, re-entering this handler with -1. Other indexes are component
            // names from the firmware and only update the tooltip.
            string oldCustomizedHwComp = _customizedHwComponentPath;
            _customizedHwComponentPath = string.Empty;

            bool flag = false;

            switch (cb.SelectedIndex)
            {
                case -1:
                    toolTip.SetToolTip(this.hwComponentcomboBox, "No hw component selected!");
                    break;
                case 0:
                    // Show dialog box and let user specify hw component file.
                    string newCustomizedHwComp = string.Empty;

                    using (OpenFileDialog openFileDlg = new OpenFileDialog())
                    {
                        openFileDlg.AddExtension = true;
                        openFileDlg.Filter = "S19 Files (*.S19)|*.s19";
                        openFileDlg.FilterIndex = 0;
                        openFileDlg.Multiselect = false;
                        openFileDlg.CheckFileExists = true;
                        openFileDlg.RestoreDirectory = true;
                        openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                        // Show open file dialog box.
                        if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                        {
                            newCustomizedHwComp = oldCustomizedHwComp;
                        }
                        else
                        {
                            DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(openFileDlg.FileNames[0]);

                            if (File.Exists(openFileDlg.FileNames[0]))
                            {
                                newCustomizedHwComp = openFileDlg.FileNames[0];
                            }
                        }
                    }

                    _customizedHwComponentPath = newCustomizedHwComp;

                    if (!string.IsNullOrEmpty(newCustomizedHwComp))
                    {
                        flag = true;
                        toolTip.SetToolTip(this.hwComponentcomboBox, newCustomizedHwComp);
                    }
                    else
                    {
                        toolTip.SetToolTip(this.hwComponentcomboBox, "No hw component selected!");
                        cb.SelectedIndex = -1;
                    }

                    break;
                default:
                    toolTip.SetToolTip(this.hwComponentcomboBox, cb.Text);
                    break;
            }

            if (flag)
            {
                // Showing just the file name is deferred until the combo box has finished the
                // selection, as for the version combo.
                this.BeginInvoke(new EventHandler(HWComponentListInvokeAfter), new object[] { sender, e });
            }
        }

        private void HWComponentListInvokeAfter(object sender, EventArgs e)
        {
            hwComponentcomboBox.Text = Path.GetFileName(_customizedHwComponentPath);
        }

        private void EmptyRadioFlashFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved on every close, whether through Cancel or the window frame.
            this.SaveSettings();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelLeft;
        private Label label_static_serial_port;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox sourceDataGroupBox;
        private GroupBox radioModelVersionGroupBox;
        private TableLayoutPanel selectModelLayout;
        private Label label_static_version;
        private ComboBox radioVersionList;
        private Label label_modeltype;
        private Label label_static_modeltype;
        private Label label_static_modeltypenumber;
        private ToolStrip toolStrip1;
        private Label label_modeltypenumber;
        private Button button_stripup;
        private Button button_stripdown;
        private ListBox codeplugModelList;
        private SplitContainer splitContainer;
        private TableLayoutPanel sourceDataTableLayoutPanel;
        private CheckBox searchBackupCodeplugCheckBox;
        private CheckBox importSensitiveDataCheckBox;
        private Label codeplugDirectoryLabel;
        private TextBox codeplugDirectoryTextBox;
        private Button codeplugDirectoryBrowseButton;
        private Label sensitiveDataFilePathLabel;
        private TextBox sensitiveDataFileTextBox;
        private Button sensitiveDataFileBrowseButton;
        private CheckBox useUserDataFromSensitiveDataCodeplugCheckBox;
        private GroupBox programmingSettingsGroupBox;
        private TableLayoutPanel programmingSettingsTableLayoutPanel;
        private CheckBox forceWriteHwComponentCheckBox;
        private TableLayoutPanel tableLayoutPanel2;
        private Button engineeringModeSwitchButton;
        private Button startOperationButton;
        private Button cancelButton;
        private GroupBox groupBox1;
        private TextBox advFlashstrap;
        private TextBox advUpstartKernel;
        private TextBox advBootLoader3;
        private TextBox advBootLoader2;
        private TextBox advFactoryUpstartKernel;
        private TextBox serialPorttextBox;
        private Button fukBrowseButton;
        private GroupBox groupBoxBl3;
        private Button bot3BrowseButton;
        private GroupBox groupBoxBl2;
        private Button bot2BrowseButton;
        private GroupBox groupBox8;
        private Button adImageAdd;
        private GroupBox groupBoxFs;
        private Button fsBrowseButton;
        private GroupBox groupBoxUk;
        private Button ukBrowseButton;
        private Button adImageRemove;
        private PictureBox fsPic;
        private PictureBox ukPic;
        private PictureBox b3Pic;
        private PictureBox b2Pic;
        private LinkLabel linkGuideLine;
        private ListBox listAdditionalImages;
        private ComboBox hwComponentcomboBox;
        private ToolTip toolTipAddList;
        private Label labelFuk;
        private CheckBox switch2UsbCheckBox;
        private PictureBox sensitiveDataNoMatchPicbox;
        private CheckBox waitForBootMeCheckBox;
        private GroupBox groupBoxBl2B;
        private PictureBox b2BPic;
        private Button bot2BBrowseButton;
        private TextBox advBootLoader2B;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns toolTipAddList; the base form disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Several starting states matter to the code above: the Advanced Settings
        /// button is hidden; the FUK browse button, force-write checkbox and HW component combo are
        /// disabled; the sensitive file box is read-only; Wait for BOOTME starts checked; and the
        /// split container's second panel holds the advanced settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanelLeft = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.groupBoxBl2B = new GroupBox();
            this.b2BPic = new PictureBox();
            this.bot2BBrowseButton = new Button();
            this.advBootLoader2B = new TextBox();
            this.groupBox8 = new GroupBox();
            this.listAdditionalImages = new ListBox();
            this.adImageRemove = new Button();
            this.adImageAdd = new Button();
            this.groupBoxFs = new GroupBox();
            this.fsPic = new PictureBox();
            this.fsBrowseButton = new Button();
            this.advFlashstrap = new TextBox();
            this.groupBoxUk = new GroupBox();
            this.ukPic = new PictureBox();
            this.ukBrowseButton = new Button();
            this.advUpstartKernel = new TextBox();
            this.groupBoxBl3 = new GroupBox();
            this.b3Pic = new PictureBox();
            this.bot3BrowseButton = new Button();
            this.advBootLoader3 = new TextBox();
            this.groupBoxBl2 = new GroupBox();
            this.b2Pic = new PictureBox();
            this.bot2BrowseButton = new Button();
            this.advBootLoader2 = new TextBox();
            this.advFactoryUpstartKernel = new TextBox();
            this.fukBrowseButton = new Button();
            this.radioVersionList = new ComboBox();
            this.label_static_serial_port = new Label();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.engineeringModeSwitchButton = new Button();
            this.linkGuideLine = new LinkLabel();
            this.cancelButton = new Button();
            this.startOperationButton = new Button();
            this.programmingSettingsGroupBox = new GroupBox();
            this.programmingSettingsTableLayoutPanel = new TableLayoutPanel();
            this.hwComponentcomboBox = new ComboBox();
            this.serialPorttextBox = new TextBox();
            this.forceWriteHwComponentCheckBox = new CheckBox();
            this.labelFuk = new Label();
            this.switch2UsbCheckBox = new CheckBox();
            this.waitForBootMeCheckBox = new CheckBox();
            this.sourceDataGroupBox = new GroupBox();
            this.sourceDataTableLayoutPanel = new TableLayoutPanel();
            this.searchBackupCodeplugCheckBox = new CheckBox();
            this.importSensitiveDataCheckBox = new CheckBox();
            this.codeplugDirectoryLabel = new Label();
            this.codeplugDirectoryTextBox = new TextBox();
            this.codeplugDirectoryBrowseButton = new Button();
            this.sensitiveDataFilePathLabel = new Label();
            this.sensitiveDataFileTextBox = new TextBox();
            this.sensitiveDataFileBrowseButton = new Button();
            this.useUserDataFromSensitiveDataCodeplugCheckBox = new CheckBox();
            this.sensitiveDataNoMatchPicbox = new PictureBox();
            this.radioModelVersionGroupBox = new GroupBox();
            this.selectModelLayout = new TableLayoutPanel();
            this.label_static_version = new Label();
            this.label_modeltype = new Label();
            this.label_static_modeltype = new Label();
            this.label_static_modeltypenumber = new Label();
            this.toolStrip1 = new ToolStrip();
            this.label_modeltypenumber = new Label();
            this.button_stripup = new Button();
            this.button_stripdown = new Button();
            this.codeplugModelList = new ListBox();
            this.splitContainer = new SplitContainer();
            this.toolTipAddList = new ToolTip(this.components);
            this.tableLayoutPanelLeft.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxBl2B.SuspendLayout();
            ((ISupportInitialize)(this.b2BPic)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBoxFs.SuspendLayout();
            ((ISupportInitialize)(this.fsPic)).BeginInit();
            this.groupBoxUk.SuspendLayout();
            ((ISupportInitialize)(this.ukPic)).BeginInit();
            this.groupBoxBl3.SuspendLayout();
            ((ISupportInitialize)(this.b3Pic)).BeginInit();
            this.groupBoxBl2.SuspendLayout();
            ((ISupportInitialize)(this.b2Pic)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.programmingSettingsGroupBox.SuspendLayout();
            this.programmingSettingsTableLayoutPanel.SuspendLayout();
            this.sourceDataGroupBox.SuspendLayout();
            this.sourceDataTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.sensitiveDataNoMatchPicbox)).BeginInit();
            this.radioModelVersionGroupBox.SuspendLayout();
            this.selectModelLayout.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelLeft
            // 
            this.tableLayoutPanelLeft.ColumnCount = 1;
            this.tableLayoutPanelLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 299F));
            this.tableLayoutPanelLeft.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanelLeft.Dock = DockStyle.Fill;
            this.tableLayoutPanelLeft.Location = new Point(0, 0);
            this.tableLayoutPanelLeft.Name = "tableLayoutPanelLeft";
            this.tableLayoutPanelLeft.RowCount = 1;
            this.tableLayoutPanelLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 622F));
            this.tableLayoutPanelLeft.Size = new Size(299, 622);
            this.tableLayoutPanelLeft.TabIndex = 46;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBoxBl2B);
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.groupBoxFs);
            this.groupBox1.Controls.Add(this.groupBoxUk);
            this.groupBox1.Controls.Add(this.groupBoxBl3);
            this.groupBox1.Controls.Add(this.groupBoxBl2);
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(293, 615);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // groupBoxBl2B
            // 
            this.groupBoxBl2B.Controls.Add(this.b2BPic);
            this.groupBoxBl2B.Controls.Add(this.bot2BBrowseButton);
            this.groupBoxBl2B.Controls.Add(this.advBootLoader2B);
            this.groupBoxBl2B.Location = new Point(6, 73);
            this.groupBoxBl2B.Name = "groupBoxBl2B";
            this.groupBoxBl2B.Size = new Size(287, 48);
            this.groupBoxBl2B.TabIndex = 15;
            this.groupBoxBl2B.TabStop = false;
            this.groupBoxBl2B.Text = "BOOT2B";
            // 
            // b2BPic
            // 
            this.b2BPic.Location = new Point(222, 20);
            this.b2BPic.Name = "b2BPic";
            this.b2BPic.Size = new Size(21, 20);
            this.b2BPic.TabIndex = 9;
            this.b2BPic.TabStop = false;
            this.b2BPic.Visible = false;
            // 
            // bot2BBrowseButton
            // 
            this.bot2BBrowseButton.Anchor = AnchorStyles.None;
            this.bot2BBrowseButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bot2BBrowseButton.Location = new Point(253, 18);
            this.bot2BBrowseButton.Margin = new Padding(2);
            this.bot2BBrowseButton.Name = "bot2BBrowseButton";
            this.bot2BBrowseButton.Size = new Size(26, 23);
            this.bot2BBrowseButton.TabIndex = 7;
            this.bot2BBrowseButton.Text = "...";
            this.bot2BBrowseButton.UseVisualStyleBackColor = true;
            this.bot2BBrowseButton.Click += new EventHandler(this.bot2BBrowseButton_Click);
            // 
            // advBootLoader2B
            // 
            this.advBootLoader2B.Location = new Point(6, 20);
            this.advBootLoader2B.Name = "advBootLoader2B";
            this.advBootLoader2B.Size = new Size(210, 20);
            this.advBootLoader2B.TabIndex = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.listAdditionalImages);
            this.groupBox8.Controls.Add(this.adImageRemove);
            this.groupBox8.Controls.Add(this.adImageAdd);
            this.groupBox8.Location = new Point(6, 289);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(290, 194);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Additional Images";
            // 
            // listAdditionalImages
            // 
            this.listAdditionalImages.FormattingEnabled = true;
            this.listAdditionalImages.Location = new Point(5, 15);
            this.listAdditionalImages.Name = "listAdditionalImages";
            this.listAdditionalImages.Size = new Size(205, 173);
            this.listAdditionalImages.TabIndex = 9;
            this.listAdditionalImages.SelectedIndexChanged += new EventHandler(this.listAdditionalImages_SelectedIndexChanged);
            this.listAdditionalImages.MouseLeave += new EventHandler(this.listAdditionalImages_MouseLeave);
            this.listAdditionalImages.MouseMove += new MouseEventHandler(this.listAdditionalImages_MouseMove);
            // 
            // adImageRemove
            // 
            this.adImageRemove.Anchor = AnchorStyles.None;
            this.adImageRemove.Enabled = false;
            this.adImageRemove.Location = new Point(224, 117);
            this.adImageRemove.Margin = new Padding(2);
            this.adImageRemove.Name = "adImageRemove";
            this.adImageRemove.Size = new Size(57, 23);
            this.adImageRemove.TabIndex = 8;
            this.adImageRemove.Text = "Remove";
            this.adImageRemove.UseVisualStyleBackColor = true;
            this.adImageRemove.Click += new EventHandler(this.adImageRemove_Click);
            // 
            // adImageAdd
            // 
            this.adImageAdd.Anchor = AnchorStyles.None;
            this.adImageAdd.Location = new Point(224, 74);
            this.adImageAdd.Margin = new Padding(2);
            this.adImageAdd.Name = "adImageAdd";
            this.adImageAdd.Size = new Size(57, 23);
            this.adImageAdd.TabIndex = 7;
            this.adImageAdd.Text = "Add";
            this.adImageAdd.UseVisualStyleBackColor = true;
            this.adImageAdd.Click += new EventHandler(this.adImageAdd_Click);
            // 
            // groupBoxFs
            // 
            this.groupBoxFs.Controls.Add(this.fsPic);
            this.groupBoxFs.Controls.Add(this.fsBrowseButton);
            this.groupBoxFs.Controls.Add(this.advFlashstrap);
            this.groupBoxFs.Location = new Point(6, 235);
            this.groupBoxFs.Name = "groupBoxFs";
            this.groupBoxFs.Size = new Size(287, 48);
            this.groupBoxFs.TabIndex = 12;
            this.groupBoxFs.TabStop = false;
            this.groupBoxFs.Text = "Flashstrap";
            // 
            // fsPic
            // 
            this.fsPic.Location = new Point(222, 20);
            this.fsPic.Name = "fsPic";
            this.fsPic.Size = new Size(21, 20);
            this.fsPic.TabIndex = 12;
            this.fsPic.TabStop = false;
            this.fsPic.Visible = false;
            // 
            // fsBrowseButton
            // 
            this.fsBrowseButton.Anchor = AnchorStyles.None;
            this.fsBrowseButton.Location = new Point(253, 18);
            this.fsBrowseButton.Margin = new Padding(2);
            this.fsBrowseButton.Name = "fsBrowseButton";
            this.fsBrowseButton.Size = new Size(26, 23);
            this.fsBrowseButton.TabIndex = 7;
            this.fsBrowseButton.Text = "...";
            this.fsBrowseButton.UseVisualStyleBackColor = true;
            this.fsBrowseButton.Click += new EventHandler(this.fsBrowseButton_Click);
            // 
            // advFlashstrap
            // 
            this.advFlashstrap.Location = new Point(6, 20);
            this.advFlashstrap.Name = "advFlashstrap";
            this.advFlashstrap.Size = new Size(210, 20);
            this.advFlashstrap.TabIndex = 4;
            // 
            // groupBoxUk
            // 
            this.groupBoxUk.Controls.Add(this.ukPic);
            this.groupBoxUk.Controls.Add(this.ukBrowseButton);
            this.groupBoxUk.Controls.Add(this.advUpstartKernel);
            this.groupBoxUk.Location = new Point(6, 181);
            this.groupBoxUk.Name = "groupBoxUk";
            this.groupBoxUk.Size = new Size(287, 48);
            this.groupBoxUk.TabIndex = 11;
            this.groupBoxUk.TabStop = false;
            this.groupBoxUk.Text = "Upstart Kernel ";
            // 
            // ukPic
            // 
            this.ukPic.Location = new Point(222, 20);
            this.ukPic.Name = "ukPic";
            this.ukPic.Size = new Size(21, 20);
            this.ukPic.TabIndex = 11;
            this.ukPic.TabStop = false;
            this.ukPic.Visible = false;
            // 
            // ukBrowseButton
            // 
            this.ukBrowseButton.Anchor = AnchorStyles.None;
            this.ukBrowseButton.Location = new Point(253, 18);
            this.ukBrowseButton.Margin = new Padding(2);
            this.ukBrowseButton.Name = "ukBrowseButton";
            this.ukBrowseButton.Size = new Size(26, 23);
            this.ukBrowseButton.TabIndex = 7;
            this.ukBrowseButton.Text = "...";
            this.ukBrowseButton.UseVisualStyleBackColor = true;
            this.ukBrowseButton.Click += new EventHandler(this.ukBrowseButton_Click);
            // 
            // advUpstartKernel
            // 
            this.advUpstartKernel.Location = new Point(5, 20);
            this.advUpstartKernel.Name = "advUpstartKernel";
            this.advUpstartKernel.Size = new Size(211, 20);
            this.advUpstartKernel.TabIndex = 3;
            // 
            // groupBoxBl3
            // 
            this.groupBoxBl3.Controls.Add(this.b3Pic);
            this.groupBoxBl3.Controls.Add(this.bot3BrowseButton);
            this.groupBoxBl3.Controls.Add(this.advBootLoader3);
            this.groupBoxBl3.Location = new Point(6, 127);
            this.groupBoxBl3.Name = "groupBoxBl3";
            this.groupBoxBl3.Size = new Size(287, 48);
            this.groupBoxBl3.TabIndex = 10;
            this.groupBoxBl3.TabStop = false;
            this.groupBoxBl3.Text = "BOOT3";
            // 
            // b3Pic
            // 
            this.b3Pic.Location = new Point(222, 20);
            this.b3Pic.Name = "b3Pic";
            this.b3Pic.Size = new Size(21, 20);
            this.b3Pic.TabIndex = 10;
            this.b3Pic.TabStop = false;
            this.b3Pic.Visible = false;
            // 
            // bot3BrowseButton
            // 
            this.bot3BrowseButton.Anchor = AnchorStyles.None;
            this.bot3BrowseButton.Location = new Point(253, 18);
            this.bot3BrowseButton.Margin = new Padding(2);
            this.bot3BrowseButton.Name = "bot3BrowseButton";
            this.bot3BrowseButton.Size = new Size(26, 23);
            this.bot3BrowseButton.TabIndex = 7;
            this.bot3BrowseButton.Text = "...";
            this.bot3BrowseButton.UseVisualStyleBackColor = true;
            this.bot3BrowseButton.Click += new EventHandler(this.bot3BrowseButton_Click);
            // 
            // advBootLoader3
            // 
            this.advBootLoader3.Location = new Point(5, 20);
            this.advBootLoader3.Name = "advBootLoader3";
            this.advBootLoader3.Size = new Size(211, 20);
            this.advBootLoader3.TabIndex = 2;
            // 
            // groupBoxBl2
            // 
            this.groupBoxBl2.Controls.Add(this.b2Pic);
            this.groupBoxBl2.Controls.Add(this.bot2BrowseButton);
            this.groupBoxBl2.Controls.Add(this.advBootLoader2);
            this.groupBoxBl2.Location = new Point(6, 19);
            this.groupBoxBl2.Name = "groupBoxBl2";
            this.groupBoxBl2.Size = new Size(287, 48);
            this.groupBoxBl2.TabIndex = 9;
            this.groupBoxBl2.TabStop = false;
            this.groupBoxBl2.Text = "BOOT2";
            // 
            // b2Pic
            // 
            this.b2Pic.Location = new Point(222, 20);
            this.b2Pic.Name = "b2Pic";
            this.b2Pic.Size = new Size(21, 20);
            this.b2Pic.TabIndex = 9;
            this.b2Pic.TabStop = false;
            this.b2Pic.Visible = false;
            // 
            // bot2BrowseButton
            // 
            this.bot2BrowseButton.Anchor = AnchorStyles.None;
            this.bot2BrowseButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bot2BrowseButton.Location = new Point(253, 18);
            this.bot2BrowseButton.Margin = new Padding(2);
            this.bot2BrowseButton.Name = "bot2BrowseButton";
            this.bot2BrowseButton.Size = new Size(26, 23);
            this.bot2BrowseButton.TabIndex = 7;
            this.bot2BrowseButton.Text = "...";
            this.bot2BrowseButton.UseVisualStyleBackColor = true;
            this.bot2BrowseButton.Click += new EventHandler(this.bot2BrowseButton_Click);
            // 
            // advBootLoader2
            // 
            this.advBootLoader2.Location = new Point(6, 20);
            this.advBootLoader2.Name = "advBootLoader2";
            this.advBootLoader2.Size = new Size(210, 20);
            this.advBootLoader2.TabIndex = 1;
            // 
            // advFactoryUpstartKernel
            // 
            this.advFactoryUpstartKernel.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.programmingSettingsTableLayoutPanel.SetColumnSpan(this.advFactoryUpstartKernel, 2);
            this.advFactoryUpstartKernel.Location = new Point(199, 3);
            this.advFactoryUpstartKernel.Name = "advFactoryUpstartKernel";
            this.advFactoryUpstartKernel.Size = new Size(248, 20);
            this.advFactoryUpstartKernel.TabIndex = 0;
            // 
            // fukBrowseButton
            // 
            this.fukBrowseButton.Anchor = AnchorStyles.Right;
            this.fukBrowseButton.AutoSize = true;
            this.fukBrowseButton.Enabled = false;
            this.fukBrowseButton.Location = new Point(457, 2);
            this.fukBrowseButton.Margin = new Padding(2);
            this.fukBrowseButton.Name = "fukBrowseButton";
            this.fukBrowseButton.Size = new Size(61, 22);
            this.fukBrowseButton.TabIndex = 7;
            this.fukBrowseButton.Text = "Browse...";
            this.fukBrowseButton.UseVisualStyleBackColor = true;
            this.fukBrowseButton.Click += new EventHandler(this.fukBrowseButton_Click);
            // 
            // radioVersionList
            // 
            this.selectModelLayout.SetColumnSpan(this.radioVersionList, 3);
            this.radioVersionList.Dock = DockStyle.Fill;
            this.radioVersionList.FormattingEnabled = true;
            this.radioVersionList.Location = new Point(236, 210);
            this.radioVersionList.Name = "radioVersionList";
            this.radioVersionList.Size = new Size(281, 21);
            this.radioVersionList.TabIndex = 68;
            this.radioVersionList.KeyDown += new KeyEventHandler(this.radioVersionList_KeyDown);
            this.radioVersionList.KeyPress += new KeyPressEventHandler(this.radioVersionList_KeyPress);
            // 
            // label_static_serial_port
            // 
            this.label_static_serial_port.Anchor = AnchorStyles.Left;
            this.label_static_serial_port.AutoSize = true;
            this.label_static_serial_port.Location = new Point(3, 58);
            this.label_static_serial_port.Name = "label_static_serial_port";
            this.label_static_serial_port.Size = new Size(61, 13);
            this.label_static_serial_port.TabIndex = 57;
            this.label_static_serial_port.Text = "Serial Port: ";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.programmingSettingsGroupBox, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.sourceDataGroupBox, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.radioModelVersionGroupBox, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 172F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            this.tableLayoutPanelMain.Size = new Size(532, 622);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.83459F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.16541F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Controls.Add(this.engineeringModeSwitchButton, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.linkGuideLine, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cancelButton, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.startOperationButton, 2, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(2, 566);
            this.tableLayoutPanel2.Margin = new Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(528, 54);
            this.tableLayoutPanel2.TabIndex = 67;
            // 
            // engineeringModeSwitchButton
            // 
            this.engineeringModeSwitchButton.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.engineeringModeSwitchButton.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.engineeringModeSwitchButton, 2);
            this.engineeringModeSwitchButton.Location = new Point(321, 2);
            this.engineeringModeSwitchButton.Margin = new Padding(2);
            this.engineeringModeSwitchButton.Name = "engineeringModeSwitchButton";
            this.engineeringModeSwitchButton.Size = new Size(205, 23);
            this.engineeringModeSwitchButton.TabIndex = 4;
            this.engineeringModeSwitchButton.Text = "Advanced Settings >>";
            this.engineeringModeSwitchButton.UseVisualStyleBackColor = true;
            this.engineeringModeSwitchButton.Visible = false;
            this.engineeringModeSwitchButton.Click += new EventHandler(this.engineeringModeSwitchButton_Click);
            // 
            // linkGuideLine
            // 
            this.linkGuideLine.Anchor = AnchorStyles.None;
            this.linkGuideLine.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.linkGuideLine, 2);
            this.linkGuideLine.LinkColor = Color.Red;
            this.linkGuideLine.Location = new Point(5, 0);
            this.linkGuideLine.Name = "linkGuideLine";
            this.linkGuideLine.Size = new Size(309, 26);
            this.linkGuideLine.TabIndex = 5;
            this.linkGuideLine.TabStop = true;
            this.linkGuideLine.Text = "Empty radio flashing requires special steps and conditions. Click this hyperlink to read about them before you proceed!";
            this.linkGuideLine.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkGuideLine_LinkClicked);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.cancelButton.AutoSize = true;
            this.cancelButton.Location = new Point(419, 29);
            this.cancelButton.Margin = new Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(107, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // startOperationButton
            // 
            this.startOperationButton.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.startOperationButton.AutoSize = true;
            this.startOperationButton.Location = new Point(321, 29);
            this.startOperationButton.Margin = new Padding(2);
            this.startOperationButton.Name = "startOperationButton";
            this.startOperationButton.Size = new Size(94, 23);
            this.startOperationButton.TabIndex = 0;
            this.startOperationButton.Text = "Start Operation";
            this.startOperationButton.UseVisualStyleBackColor = true;
            this.startOperationButton.Click += new EventHandler(this.startOperationButton_Click);
            // 
            // programmingSettingsGroupBox
            // 
            this.programmingSettingsGroupBox.Controls.Add(this.programmingSettingsTableLayoutPanel);
            this.programmingSettingsGroupBox.Dock = DockStyle.Fill;
            this.programmingSettingsGroupBox.Location = new Point(3, 437);
            this.programmingSettingsGroupBox.Name = "programmingSettingsGroupBox";
            this.programmingSettingsGroupBox.Size = new Size(526, 124);
            this.programmingSettingsGroupBox.TabIndex = 66;
            this.programmingSettingsGroupBox.TabStop = false;
            this.programmingSettingsGroupBox.Text = "Programming Settings";
            // 
            // programmingSettingsTableLayoutPanel
            // 
            this.programmingSettingsTableLayoutPanel.ColumnCount = 5;
            this.programmingSettingsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.programmingSettingsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 111F));
            this.programmingSettingsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 177F));
            this.programmingSettingsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77F));
            this.programmingSettingsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.hwComponentcomboBox, 3, 1);
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.fukBrowseButton, 4, 0);
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.advFactoryUpstartKernel, 2, 0);
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.label_static_serial_port, 0, 2);
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.serialPorttextBox, 1, 2);
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.forceWriteHwComponentCheckBox, 0, 1);
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.labelFuk, 0, 0);
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.switch2UsbCheckBox, 0, 3);
            this.programmingSettingsTableLayoutPanel.Controls.Add(this.waitForBootMeCheckBox, 2, 2);
            this.programmingSettingsTableLayoutPanel.Dock = DockStyle.Fill;
            this.programmingSettingsTableLayoutPanel.Location = new Point(3, 16);
            this.programmingSettingsTableLayoutPanel.Margin = new Padding(2);
            this.programmingSettingsTableLayoutPanel.Name = "programmingSettingsTableLayoutPanel";
            this.programmingSettingsTableLayoutPanel.RowCount = 4;
            this.programmingSettingsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25.00062F));
            this.programmingSettingsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25.00062F));
            this.programmingSettingsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25.00062F));
            this.programmingSettingsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 24.99813F));
            this.programmingSettingsTableLayoutPanel.Size = new Size(520, 105);
            this.programmingSettingsTableLayoutPanel.TabIndex = 0;
            // 
            // hwComponentcomboBox
            // 
            this.hwComponentcomboBox.Anchor = AnchorStyles.Right;
            this.programmingSettingsTableLayoutPanel.SetColumnSpan(this.hwComponentcomboBox, 2);
            this.hwComponentcomboBox.Enabled = false;
            this.hwComponentcomboBox.FormattingEnabled = true;
            this.hwComponentcomboBox.Location = new Point(376, 29);
            this.hwComponentcomboBox.Name = "hwComponentcomboBox";
            this.hwComponentcomboBox.Size = new Size(141, 21);
            this.hwComponentcomboBox.TabIndex = 59;
            this.hwComponentcomboBox.SelectedIndexChanged += new EventHandler(this.hwComponentcomboBox_SelectedIndexChanged);
            this.hwComponentcomboBox.KeyDown += new KeyEventHandler(this.hwComponentcomboBox_KeyDown);
            this.hwComponentcomboBox.KeyPress += new KeyPressEventHandler(this.hwComponentcomboBox_KeyPress);
            // 
            // serialPorttextBox
            // 
            this.serialPorttextBox.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.serialPorttextBox.Location = new Point(88, 55);
            this.serialPorttextBox.Name = "serialPorttextBox";
            this.serialPorttextBox.Size = new Size(105, 20);
            this.serialPorttextBox.TabIndex = 58;
            this.serialPorttextBox.Text = "COM1";
            // 
            // forceWriteHwComponentCheckBox
            // 
            this.forceWriteHwComponentCheckBox.Anchor = AnchorStyles.Left;
            this.forceWriteHwComponentCheckBox.AutoSize = true;
            this.programmingSettingsTableLayoutPanel.SetColumnSpan(this.forceWriteHwComponentCheckBox, 3);
            this.forceWriteHwComponentCheckBox.Enabled = false;
            this.forceWriteHwComponentCheckBox.Location = new Point(3, 30);
            this.forceWriteHwComponentCheckBox.Name = "forceWriteHwComponentCheckBox";
            this.forceWriteHwComponentCheckBox.Size = new Size(345, 17);
            this.forceWriteHwComponentCheckBox.TabIndex = 0;
            this.forceWriteHwComponentCheckBox.Text = "Force write of HW component - only use after change of Flash chip:";
            this.forceWriteHwComponentCheckBox.UseVisualStyleBackColor = true;
            this.forceWriteHwComponentCheckBox.CheckedChanged += new EventHandler(this.forceWriteHwComponentCheckBox_CheckedChanged);
            // 
            // labelFuk
            // 
            this.labelFuk.Anchor = AnchorStyles.Left;
            this.labelFuk.AutoSize = true;
            this.programmingSettingsTableLayoutPanel.SetColumnSpan(this.labelFuk, 2);
            this.labelFuk.Location = new Point(2, 6);
            this.labelFuk.Margin = new Padding(2, 0, 2, 0);
            this.labelFuk.Name = "labelFuk";
            this.labelFuk.Size = new Size(172, 13);
            this.labelFuk.TabIndex = 5;
            this.labelFuk.Text = "Use the factory upstart kernel from:";
            // 
            // switch2UsbCheckBox
            // 
            this.switch2UsbCheckBox.Anchor = AnchorStyles.Left;
            this.switch2UsbCheckBox.AutoSize = true;
            this.programmingSettingsTableLayoutPanel.SetColumnSpan(this.switch2UsbCheckBox, 4);
            this.switch2UsbCheckBox.Location = new Point(3, 83);
            this.switch2UsbCheckBox.Name = "switch2UsbCheckBox";
            this.switch2UsbCheckBox.Size = new Size(392, 17);
            this.switch2UsbCheckBox.TabIndex = 60;
            this.switch2UsbCheckBox.Text = "Switch to USB programming when radio is bootstrapped to programming mode";
            this.switch2UsbCheckBox.UseVisualStyleBackColor = true;
            // 
            // waitForBootMeCheckBox
            // 
            this.waitForBootMeCheckBox.AutoSize = true;
            this.waitForBootMeCheckBox.Checked = true;
            this.waitForBootMeCheckBox.CheckState = CheckState.Checked;
            this.waitForBootMeCheckBox.Location = new Point(199, 55);
            this.waitForBootMeCheckBox.Name = "waitForBootMeCheckBox";
            this.waitForBootMeCheckBox.Size = new Size(112, 17);
            this.waitForBootMeCheckBox.TabIndex = 61;
            this.waitForBootMeCheckBox.Text = "Wait for BOOTME";
            this.waitForBootMeCheckBox.UseVisualStyleBackColor = true;
            // 
            // sourceDataGroupBox
            // 
            this.sourceDataGroupBox.Controls.Add(this.sourceDataTableLayoutPanel);
            this.sourceDataGroupBox.Dock = DockStyle.Fill;
            this.sourceDataGroupBox.Location = new Point(3, 265);
            this.sourceDataGroupBox.Name = "sourceDataGroupBox";
            this.sourceDataGroupBox.Size = new Size(526, 166);
            this.sourceDataGroupBox.TabIndex = 65;
            this.sourceDataGroupBox.TabStop = false;
            this.sourceDataGroupBox.Text = "Source Data Selection";
            // 
            // sourceDataTableLayoutPanel
            // 
            this.sourceDataTableLayoutPanel.ColumnCount = 4;
            this.sourceDataTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23F));
            this.sourceDataTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.sourceDataTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.sourceDataTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.sourceDataTableLayoutPanel.Controls.Add(this.searchBackupCodeplugCheckBox, 0, 0);
            this.sourceDataTableLayoutPanel.Controls.Add(this.importSensitiveDataCheckBox, 0, 2);
            this.sourceDataTableLayoutPanel.Controls.Add(this.codeplugDirectoryLabel, 1, 1);
            this.sourceDataTableLayoutPanel.Controls.Add(this.codeplugDirectoryTextBox, 2, 1);
            this.sourceDataTableLayoutPanel.Controls.Add(this.codeplugDirectoryBrowseButton, 3, 1);
            this.sourceDataTableLayoutPanel.Controls.Add(this.sensitiveDataFilePathLabel, 1, 3);
            this.sourceDataTableLayoutPanel.Controls.Add(this.sensitiveDataFileTextBox, 2, 3);
            this.sourceDataTableLayoutPanel.Controls.Add(this.sensitiveDataFileBrowseButton, 3, 3);
            this.sourceDataTableLayoutPanel.Controls.Add(this.useUserDataFromSensitiveDataCodeplugCheckBox, 1, 4);
            this.sourceDataTableLayoutPanel.Controls.Add(this.sensitiveDataNoMatchPicbox, 0, 3);
            this.sourceDataTableLayoutPanel.Dock = DockStyle.Fill;
            this.sourceDataTableLayoutPanel.Location = new Point(3, 16);
            this.sourceDataTableLayoutPanel.Margin = new Padding(2);
            this.sourceDataTableLayoutPanel.Name = "sourceDataTableLayoutPanel";
            this.sourceDataTableLayoutPanel.RowCount = 5;
            this.sourceDataTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.sourceDataTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.sourceDataTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.sourceDataTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.sourceDataTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.sourceDataTableLayoutPanel.Size = new Size(520, 147);
            this.sourceDataTableLayoutPanel.TabIndex = 1;
            // 
            // searchBackupCodeplugCheckBox
            // 
            this.searchBackupCodeplugCheckBox.Anchor = AnchorStyles.Left;
            this.searchBackupCodeplugCheckBox.AutoSize = true;
            this.sourceDataTableLayoutPanel.SetColumnSpan(this.searchBackupCodeplugCheckBox, 4);
            this.searchBackupCodeplugCheckBox.Location = new Point(3, 6);
            this.searchBackupCodeplugCheckBox.Name = "searchBackupCodeplugCheckBox";
            this.searchBackupCodeplugCheckBox.Size = new Size(269, 17);
            this.searchBackupCodeplugCheckBox.TabIndex = 0;
            this.searchBackupCodeplugCheckBox.Text = "Retrieve data automatically from following Directory:";
            this.searchBackupCodeplugCheckBox.UseVisualStyleBackColor = true;
            this.searchBackupCodeplugCheckBox.CheckedChanged += new EventHandler(this.searchBackupCodeplugCheckBox_CheckedChanged);
            // 
            // importSensitiveDataCheckBox
            // 
            this.importSensitiveDataCheckBox.Anchor = AnchorStyles.Left;
            this.importSensitiveDataCheckBox.AutoSize = true;
            this.sourceDataTableLayoutPanel.SetColumnSpan(this.importSensitiveDataCheckBox, 4);
            this.importSensitiveDataCheckBox.Location = new Point(3, 66);
            this.importSensitiveDataCheckBox.Name = "importSensitiveDataCheckBox";
            this.importSensitiveDataCheckBox.Size = new Size(179, 17);
            this.importSensitiveDataCheckBox.TabIndex = 1;
            this.importSensitiveDataCheckBox.Text = "Retrieve data from following File:";
            this.importSensitiveDataCheckBox.UseVisualStyleBackColor = true;
            this.importSensitiveDataCheckBox.CheckedChanged += new EventHandler(this.importSensitiveDataCheckBox_CheckedChanged);
            // 
            // codeplugDirectoryLabel
            // 
            this.codeplugDirectoryLabel.Anchor = AnchorStyles.Left;
            this.codeplugDirectoryLabel.AutoSize = true;
            this.codeplugDirectoryLabel.Location = new Point(25, 38);
            this.codeplugDirectoryLabel.Margin = new Padding(2, 0, 2, 0);
            this.codeplugDirectoryLabel.Name = "codeplugDirectoryLabel";
            this.codeplugDirectoryLabel.Size = new Size(98, 13);
            this.codeplugDirectoryLabel.TabIndex = 2;
            this.codeplugDirectoryLabel.Text = "Codeplug directory:";
            // 
            // codeplugDirectoryTextBox
            // 
            this.codeplugDirectoryTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.codeplugDirectoryTextBox.Location = new Point(127, 35);
            this.codeplugDirectoryTextBox.Margin = new Padding(2);
            this.codeplugDirectoryTextBox.Name = "codeplugDirectoryTextBox";
            this.codeplugDirectoryTextBox.Size = new Size(321, 20);
            this.codeplugDirectoryTextBox.TabIndex = 3;
            // 
            // codeplugDirectoryBrowseButton
            // 
            this.codeplugDirectoryBrowseButton.Anchor = AnchorStyles.Right;
            this.codeplugDirectoryBrowseButton.AutoSize = true;
            this.codeplugDirectoryBrowseButton.Location = new Point(457, 33);
            this.codeplugDirectoryBrowseButton.Margin = new Padding(2);
            this.codeplugDirectoryBrowseButton.Name = "codeplugDirectoryBrowseButton";
            this.codeplugDirectoryBrowseButton.Size = new Size(61, 23);
            this.codeplugDirectoryBrowseButton.TabIndex = 4;
            this.codeplugDirectoryBrowseButton.Text = "Browse...";
            this.codeplugDirectoryBrowseButton.UseVisualStyleBackColor = true;
            this.codeplugDirectoryBrowseButton.Click += new EventHandler(this.codeplugDirectoryBrowseButton_Click);
            // 
            // sensitiveDataFilePathLabel
            // 
            this.sensitiveDataFilePathLabel.Anchor = AnchorStyles.Left;
            this.sensitiveDataFilePathLabel.AutoSize = true;
            this.sensitiveDataFilePathLabel.Location = new Point(25, 98);
            this.sensitiveDataFilePathLabel.Margin = new Padding(2, 0, 2, 0);
            this.sensitiveDataFilePathLabel.Name = "sensitiveDataFilePathLabel";
            this.sensitiveDataFilePathLabel.Size = new Size(93, 13);
            this.sensitiveDataFilePathLabel.TabIndex = 5;
            this.sensitiveDataFilePathLabel.Text = "Sensitive data file:";
            // 
            // sensitiveDataFileTextBox
            // 
            this.sensitiveDataFileTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.sensitiveDataFileTextBox.Location = new Point(127, 95);
            this.sensitiveDataFileTextBox.Margin = new Padding(2);
            this.sensitiveDataFileTextBox.Name = "sensitiveDataFileTextBox";
            this.sensitiveDataFileTextBox.ReadOnly = true;
            this.sensitiveDataFileTextBox.Size = new Size(321, 20);
            this.sensitiveDataFileTextBox.TabIndex = 6;
            // 
            // sensitiveDataFileBrowseButton
            // 
            this.sensitiveDataFileBrowseButton.Anchor = AnchorStyles.Right;
            this.sensitiveDataFileBrowseButton.AutoSize = true;
            this.sensitiveDataFileBrowseButton.Location = new Point(457, 93);
            this.sensitiveDataFileBrowseButton.Margin = new Padding(2);
            this.sensitiveDataFileBrowseButton.Name = "sensitiveDataFileBrowseButton";
            this.sensitiveDataFileBrowseButton.Size = new Size(61, 23);
            this.sensitiveDataFileBrowseButton.TabIndex = 7;
            this.sensitiveDataFileBrowseButton.Text = "Browse...";
            this.sensitiveDataFileBrowseButton.UseVisualStyleBackColor = true;
            this.sensitiveDataFileBrowseButton.Click += new EventHandler(this.sensitiveDataFileBrowseButton_Click);
            // 
            // useUserDataFromSensitiveDataCodeplugCheckBox
            // 
            this.useUserDataFromSensitiveDataCodeplugCheckBox.Anchor = AnchorStyles.Left;
            this.useUserDataFromSensitiveDataCodeplugCheckBox.AutoSize = true;
            this.sourceDataTableLayoutPanel.SetColumnSpan(this.useUserDataFromSensitiveDataCodeplugCheckBox, 3);
            this.useUserDataFromSensitiveDataCodeplugCheckBox.Location = new Point(26, 126);
            this.useUserDataFromSensitiveDataCodeplugCheckBox.Name = "useUserDataFromSensitiveDataCodeplugCheckBox";
            this.useUserDataFromSensitiveDataCodeplugCheckBox.Size = new Size(237, 17);
            this.useUserDataFromSensitiveDataCodeplugCheckBox.TabIndex = 8;
            this.useUserDataFromSensitiveDataCodeplugCheckBox.Text = "Use \"Codeplug Upgrade\" function if possible";
            this.useUserDataFromSensitiveDataCodeplugCheckBox.UseVisualStyleBackColor = true;
            // 
            // sensitiveDataNoMatchPicbox
            // 
            this.sensitiveDataNoMatchPicbox.Dock = DockStyle.Fill;
            this.sensitiveDataNoMatchPicbox.Location = new Point(3, 93);
            this.sensitiveDataNoMatchPicbox.Name = "sensitiveDataNoMatchPicbox";
            this.sensitiveDataNoMatchPicbox.Padding = new Padding(0, 0, 0, 6);
            this.sensitiveDataNoMatchPicbox.Size = new Size(17, 24);
            this.sensitiveDataNoMatchPicbox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.sensitiveDataNoMatchPicbox.TabIndex = 9;
            this.sensitiveDataNoMatchPicbox.TabStop = false;
            this.toolTipAddList.SetToolTip(this.sensitiveDataNoMatchPicbox, "The sensitive codeplug's radio model is not the same as the selected radio model.");
            this.sensitiveDataNoMatchPicbox.Visible = false;
            // 
            // radioModelVersionGroupBox
            // 
            this.radioModelVersionGroupBox.Controls.Add(this.selectModelLayout);
            this.radioModelVersionGroupBox.Dock = DockStyle.Fill;
            this.radioModelVersionGroupBox.Location = new Point(3, 3);
            this.radioModelVersionGroupBox.Name = "radioModelVersionGroupBox";
            this.radioModelVersionGroupBox.Size = new Size(526, 256);
            this.radioModelVersionGroupBox.TabIndex = 3;
            this.radioModelVersionGroupBox.TabStop = false;
            this.radioModelVersionGroupBox.Text = "Radio Model/Version Selection";
            // 
            // selectModelLayout
            // 
            this.selectModelLayout.ColumnCount = 5;
            this.selectModelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.selectModelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.selectModelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.selectModelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 81F));
            this.selectModelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 91F));
            this.selectModelLayout.Controls.Add(this.label_static_version, 1, 3);
            this.selectModelLayout.Controls.Add(this.radioVersionList, 2, 3);
            this.selectModelLayout.Controls.Add(this.label_modeltype, 4, 2);
            this.selectModelLayout.Controls.Add(this.label_static_modeltype, 3, 2);
            this.selectModelLayout.Controls.Add(this.label_static_modeltypenumber, 1, 2);
            this.selectModelLayout.Controls.Add(this.toolStrip1, 0, 1);
            this.selectModelLayout.Controls.Add(this.label_modeltypenumber, 2, 2);
            this.selectModelLayout.Controls.Add(this.button_stripup, 0, 0);
            this.selectModelLayout.Controls.Add(this.button_stripdown, 0, 3);
            this.selectModelLayout.Controls.Add(this.codeplugModelList, 1, 0);
            this.selectModelLayout.Dock = DockStyle.Fill;
            this.selectModelLayout.Location = new Point(3, 16);
            this.selectModelLayout.Name = "selectModelLayout";
            this.selectModelLayout.RowCount = 4;
            this.selectModelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.selectModelLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.selectModelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.selectModelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.selectModelLayout.Size = new Size(520, 237);
            this.selectModelLayout.TabIndex = 0;
            // 
            // label_static_version
            // 
            this.label_static_version.Anchor = AnchorStyles.Right;
            this.label_static_version.AutoSize = true;
            this.label_static_version.Location = new Point(151, 215);
            this.label_static_version.Name = "label_static_version";
            this.label_static_version.Size = new Size(79, 13);
            this.label_static_version.TabIndex = 57;
            this.label_static_version.Text = "Radio Version: ";
            // 
            // label_modeltype
            // 
            this.label_modeltype.Anchor = AnchorStyles.Left;
            this.label_modeltype.AutoSize = true;
            this.label_modeltype.Location = new Point(432, 187);
            this.label_modeltype.Name = "label_modeltype";
            this.label_modeltype.Size = new Size(18, 13);
            this.label_modeltype.TabIndex = 59;
            this.label_modeltype.Text = "mt";
            // 
            // label_static_modeltype
            // 
            this.label_static_modeltype.Anchor = AnchorStyles.Right;
            this.label_static_modeltype.AutoSize = true;
            this.label_static_modeltype.Location = new Point(357, 187);
            this.label_static_modeltype.Name = "label_static_modeltype";
            this.label_static_modeltype.Size = new Size(69, 13);
            this.label_static_modeltype.TabIndex = 65;
            this.label_static_modeltype.Text = "Model Type: ";
            // 
            // label_static_modeltypenumber
            // 
            this.label_static_modeltypenumber.Anchor = AnchorStyles.Right;
            this.label_static_modeltypenumber.AutoSize = true;
            this.label_static_modeltypenumber.Location = new Point(148, 187);
            this.label_static_modeltypenumber.Name = "label_static_modeltypenumber";
            this.label_static_modeltypenumber.Size = new Size(82, 13);
            this.label_static_modeltypenumber.TabIndex = 56;
            this.label_static_modeltypenumber.Text = "Model Number: ";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = SystemColors.Control;
            this.toolStrip1.BackgroundImageLayout = ImageLayout.None;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = DockStyle.Fill;
            this.toolStrip1.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new Point(0, 30);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.selectModelLayout.SetRowSpan(this.toolStrip1, 2);
            this.toolStrip1.Size = new Size(110, 177);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 63;
            // 
            // label_modeltypenumber
            // 
            this.label_modeltypenumber.Anchor = AnchorStyles.Left;
            this.label_modeltypenumber.AutoSize = true;
            this.label_modeltypenumber.Location = new Point(236, 187);
            this.label_modeltypenumber.Name = "label_modeltypenumber";
            this.label_modeltypenumber.Size = new Size(21, 13);
            this.label_modeltypenumber.TabIndex = 66;
            this.label_modeltypenumber.Text = "mn";
            // 
            // button_stripup
            // 
            this.button_stripup.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.button_stripup.Location = new Point(39, 3);
            this.button_stripup.Name = "button_stripup";
            this.button_stripup.Size = new Size(32, 24);
            this.button_stripup.TabIndex = 62;
            this.button_stripup.UseVisualStyleBackColor = true;
            this.button_stripup.Click += new EventHandler(this.button_stripup_Click);
            // 
            // button_stripdown
            // 
            this.button_stripdown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.button_stripdown.Location = new Point(39, 210);
            this.button_stripdown.Name = "button_stripdown";
            this.button_stripdown.Size = new Size(32, 24);
            this.button_stripdown.TabIndex = 61;
            this.button_stripdown.UseVisualStyleBackColor = true;
            this.button_stripdown.Click += new EventHandler(this.button_stripdown_Click);
            // 
            // codeplugModelList
            // 
            this.selectModelLayout.SetColumnSpan(this.codeplugModelList, 4);
            this.codeplugModelList.Dock = DockStyle.Fill;
            this.codeplugModelList.FormattingEnabled = true;
            this.codeplugModelList.HorizontalScrollbar = true;
            this.codeplugModelList.Location = new Point(113, 3);
            this.codeplugModelList.Name = "codeplugModelList";
            this.selectModelLayout.SetRowSpan(this.codeplugModelList, 2);
            this.codeplugModelList.Size = new Size(404, 175);
            this.codeplugModelList.TabIndex = 54;
            this.codeplugModelList.SelectedIndexChanged += new EventHandler(this.codeplugModelList_SelectedIndexChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanelMain);
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanelLeft);
            this.splitContainer.Size = new Size(835, 622);
            this.splitContainer.SplitterDistance = 532;
            this.splitContainer.TabIndex = 0;
            // 
            // toolTipAddList
            // 
            this.toolTipAddList.AutoPopDelay = 5000;
            this.toolTipAddList.InitialDelay = 500;
            this.toolTipAddList.ReshowDelay = 100;
            this.toolTipAddList.ShowAlways = true;
            // 
            // EmptyRadioFlashFrm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(835, 622);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmptyRadioFlashFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Empty Radio Flash";
            this.FormClosing += new FormClosingEventHandler(this.EmptyRadioFlashFrm_FormClosing);
            this.Load += new EventHandler(this.EmptyRadioFlashFrm_Load);
            this.tableLayoutPanelLeft.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxBl2B.ResumeLayout(false);
            this.groupBoxBl2B.PerformLayout();
            ((ISupportInitialize)(this.b2BPic)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBoxFs.ResumeLayout(false);
            this.groupBoxFs.PerformLayout();
            ((ISupportInitialize)(this.fsPic)).EndInit();
            this.groupBoxUk.ResumeLayout(false);
            this.groupBoxUk.PerformLayout();
            ((ISupportInitialize)(this.ukPic)).EndInit();
            this.groupBoxBl3.ResumeLayout(false);
            this.groupBoxBl3.PerformLayout();
            ((ISupportInitialize)(this.b3Pic)).EndInit();
            this.groupBoxBl2.ResumeLayout(false);
            this.groupBoxBl2.PerformLayout();
            ((ISupportInitialize)(this.b2Pic)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.programmingSettingsGroupBox.ResumeLayout(false);
            this.programmingSettingsTableLayoutPanel.ResumeLayout(false);
            this.programmingSettingsTableLayoutPanel.PerformLayout();
            this.sourceDataGroupBox.ResumeLayout(false);
            this.sourceDataTableLayoutPanel.ResumeLayout(false);
            this.sourceDataTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.sensitiveDataNoMatchPicbox)).EndInit();
            this.radioModelVersionGroupBox.ResumeLayout(false);
            this.selectModelLayout.ResumeLayout(false);
            this.selectModelLayout.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
