/*
 * A modal dialog for picking a model group, a model in that group and a codeplug version. Init
 * builds one toolstrip button for each group that has models, and shows them 14 at a time in two
 * columns; the up and down buttons move that window. Clicking a group button binds its models to
 * the list box. Selecting a model fills the labels and a version combo, with versions in
 * descending ordinal order. Callers read CpModel and CpVersion once OK or Cancel has set the
 * DialogResult.
 */
namespace Tetra.Functional.Basic
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    using BELVEVEX.Gui.HelpProvider;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.Tetra.PackManager;
    using BELVEVEX.Base;

    using Tetra.Functional.Util;

    using Pritatro.CommonTool.GUI.Controls;

    using System.Drawing;

    public class CreateCodeplugFrm : Form
    {
        /// <summary>
        /// group_button_Click looks up groups by the button's Text, which Init sets to info.Name,
        /// so the lookup depends on each key matching its group's Name.
        /// </summary>
        private Dictionary<string, ModelGroupInfo> modelGroupInfoList = new Dictionary<string, ModelGroupInfo>();

        /// <summary>
        /// Holds buttons for every non-empty group, in the dictionary's enumeration order;
        /// UpdateToolStrip copies a window of them into toolStrip1.
        /// </summary>
        private List<ToolStripButton> toolStripButtonList = new List<ToolStripButton>();

        /// <summary>
        /// Index of the first visible button. The arrows move it by ColumnNumber, so it stays even
        /// and whole rows scroll together.
        /// </summary>
        private int currentToolStripButtonFirstIndex = 0;
        /// <summary>
        /// 14 buttons fill 7 rows of ColumnNumber (2) columns.
        /// </summary>
        private const int MaxShowButton = 14;

        private const int ColumnNumber = 2;

        private const string AttributeForName = "group_name";
        private const string DisplayNameOfIModel = "Description";

        private BELVEVEXHelpProviderCps helpProvider;

        /// <summary>
        /// GetSmallPic scales icons to fit these bounds; the button height of 2 * 32 + 2 = 66
        /// leaves room for the text below the image.
        /// </summary>
        private const int PicMaxHeight = 32;

        private const int PicMaxWidth = 46;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Button okBtn;
        private ToolStrip toolStrip1;
        private Label label_codepage;
        private ListBox listBox1;
        private Label label_static_modeltypenumber;
        private Label label_static_version;
        private ComboBox comboBox1;
        private Label label_modeltype;
        private Button button_stripup;
        private Label label_static_selectmodeltype;
        private Button button_stripdown;
        private Button cancelBtn;
        private Label label_static_modeltype;
        private Label label_modeltypenumber;

        public CreateCodeplugFrm()
        {
            this.InitializeComponent();

            if (this.helpProvider == null)
            {
                this.helpProvider = new BELVEVEXHelpProviderCps();
                this.helpProvider.SetHelpKeyword(this, "app0013001");
            }

            this.Text = ResourceServiceSingleton.LanguageResource().GetString("__newcodeplug_form_label__Title");
            this.label_static_modeltype.Text = ResourceServiceSingleton.LanguageResource().GetString("__newcodeplug_form_label__ModelType");
            this.label_static_modeltypenumber.Text = ResourceServiceSingleton.LanguageResource().GetString("__newcodeplug_form_label__ModelTypeNumber");
            this.label_static_selectmodeltype.Text = ResourceServiceSingleton.LanguageResource().GetString("__newcodeplug_form_label__SelectModelType");
            this.label_static_version.Text = ResourceServiceSingleton.LanguageResource().GetString("__newcodeplug_form_label__Version");

            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;

            // Runs after InitializeComponent because it sets up toolStrip1 and the arrow buttons
            // created there.
            this.Init();
        }

        /// <summary>
        /// Empty when the version combo has no selection, for example after a model with no listed
        /// versions.
        /// </summary>
        public string CpVersion
        {
            get
            {
                return this.comboBox1.Text;
            }
        }

        /// <summary>
        /// Gives the selected model's ModelType as text, or an empty string when nothing is
        /// selected.
        /// </summary>
        public string CpModel
        {
            get
            {
                if (this.listBox1.SelectedIndex > -1)
                {
                    return ((IModel)this.listBox1.SelectedValue).ModelType.ToString();
                }

                return string.Empty;
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void Init()
        {
            this.button_stripdown.BackgroundImage = (Image)ResourceServiceSingleton.LanguageResource().GetBitmap("Image_NewCodeplug_Down");
            this.button_stripup.BackgroundImage = (Image)ResourceServiceSingleton.LanguageResource().GetBitmap("Image_NewCodeplug_Up");

            this.button_stripdown.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_stripup.BackgroundImageLayout = ImageLayout.Stretch;

            this.toolStrip1.Items.Clear();
            this.modelGroupInfoList.Clear();
            this.toolStripButtonList.Clear();

            this.modelGroupInfoList = FileNewUtility.GetAllSupportedGroupModels();

            foreach (ModelGroupInfo info in this.modelGroupInfoList.Values)
            {
                // Groups without models get no button, so they can never be chosen.
                if (info.Models.Count > 0)
                {
                    ToolStripButton toolStripButton = new ToolStripButton();

                    //get pic to a thumb
                    Image pic = ResourceServiceSingleton.LanguageResource().GetBitmap(info.Icon);
                    toolStripButton.Image = this.GetSmallPic(pic);

                    toolStripButton.ToolTipText = info.Description;
                    toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
                    toolStripButton.Text = info.Name;
                    toolStripButton.ImageAlign = ContentAlignment.MiddleCenter;
                    toolStripButton.TextAlign = ContentAlignment.BottomCenter;
                    toolStripButton.ImageScaling = ToolStripItemImageScaling.None;

                    toolStripButton.AutoSize = false;
                    toolStripButton.Size = new Size(105, PicMaxHeight * 2+2);

                    toolStripButton.Click += new EventHandler(this.group_button_Click);

                    this.toolStripButtonList.Add(toolStripButton);
                }
            }

            // The cast works because InitializeComponent sets toolStrip1 to Table layout; two
            // columns make the buttons wrap into a grid.
            TableLayoutSettings tableStyleSettings = this.toolStrip1.LayoutSettings as TableLayoutSettings;
            tableStyleSettings.ColumnCount = ColumnNumber;

            this.UpdateToolStrip();
            // Preselects the first visible group, so the list and version combo are filled when
            // the dialog opens.
            if (this.toolStrip1.Items.Count > 0)
            {
                this.group_button_Click(this.toolStrip1.Items[0], new EventArgs());
            }
        }

        private void group_button_Click(object sender, EventArgs e)
        {
            string groupName = ((ToolStripButton)sender).Text;

            // Throws KeyNotFoundException if the button text is not a dictionary key.
            ModelGroupInfo groupInfo = this.modelGroupInfoList[groupName];

            this.listBox1.DataSource = groupInfo.Models;
            this.listBox1.DisplayMember = DisplayNameOfIModel;
            // Setting index 0 runs listBox1_SelectedIndexChanged, which fills the model labels and
            // the versions.
            if (this.listBox1.Items.Count > 0)
            {
                this.listBox1.SelectedIndex = 0;
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, the labels and the version list are cleared, so CpModel and
            // CpVersion both come back empty.
            if (this.listBox1.SelectedIndex < 0)
            {
                this.label_modeltypenumber.Text = string.Empty;
                this.label_modeltype.Text = string.Empty;
                this.label_codepage.Text = string.Empty;
                this.comboBox1.Items.Clear();
                return;
            }

            IModel model = (IModel)this.listBox1.SelectedValue;
            // SelectedValue can be null while the list is being rebound, so the details are left
            // as they are.
            if (model == null)
            {
                return;
            }

            this.label_modeltype.Text = model.ModelType.ToString();
            this.label_modeltypenumber.Text = model.UniqueModelNumber;

            this.comboBox1.Items.Clear();
            IModelHanlder modelhandler = ModelHandlerFactorySingleton.GetInstance();
            // Sorting reverses the arguments to CompareOrdinal. Comparing "2.0" with "10.0", '2'
            // is greater than '1', so "2.0" is listed first.
            string[] versionList = modelhandler.GetSupportedCpVersions(model.ModelType.ToString());
            //do sorting first
            Array.Sort(versionList, new ReverseComparer());

            foreach (string version in versionList)
            {
                //remove MR5.6 up to MR5.9
                if (FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(model.ModelType.ToString(), version) == false)
                {
                    this.comboBox1.Items.Add(version);
                }
            }

            // The first entry, the highest in reverse ordinal order, becomes the default version.
            if (this.comboBox1.Items.Count > 0)
            {
                this.comboBox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows buttons from currentToolStripButtonFirstIndex up to 13 past it, then sets arrow
        /// visibility. With 20 buttons the limit is 20 - 14 + 1 = 7. Starting at 0, 2, 4 or 6 shows
        /// the down arrow; at 8, buttons 8 to 19 are visible and the down arrow is hidden.
        /// </summary>
        private void UpdateToolStrip()
        {
            this.toolStrip1.Items.Clear();

            for (int i = 0; i < MaxShowButton; i++)
            {
                if ((i + this.currentToolStripButtonFirstIndex) < this.toolStripButtonList.Count)
                {
                    this.toolStrip1.Items.Add(this.toolStripButtonList[i + this.currentToolStripButtonFirstIndex]);
                }
            }

            if (this.currentToolStripButtonFirstIndex < (this.toolStripButtonList.Count - MaxShowButton + 1))
            {
                this.button_stripdown.Show();
            }
            else
            {
                this.button_stripdown.Hide();
            }
            if (this.currentToolStripButtonFirstIndex > 0)
            {
                this.button_stripup.Show();
            }
            else
            {
                this.button_stripup.Hide();
            }
        }

        private void button_stripup_Click(object sender, EventArgs e)
        {
            // Index changes only by steps of 2 from 0, so a check for greater than 0 keeps it from
            // going negative.
            if (this.currentToolStripButtonFirstIndex > 0)
            {
                this.currentToolStripButtonFirstIndex =
                    this.currentToolStripButtonFirstIndex - ColumnNumber;
            }

            this.UpdateToolStrip();
        }

        private void button_stripdown_Click(object sender, EventArgs e)
        {
            // Uses the same limit as UpdateToolStrip, so scrolling down stops once the last button
            // is visible.
            if (this.currentToolStripButtonFirstIndex < (this.toolStripButtonList.Count - MaxShowButton + 1))
            {
                this.currentToolStripButtonFirstIndex =
                    this.currentToolStripButtonFirstIndex + ColumnNumber;
            }

            this.UpdateToolStrip();
        }

        /// <summary>
        /// Maintain the scale ratio and scale the pic to a thumb
        /// </summary>
        private Image GetSmallPic(Image image)
        {           
            // Tall or square images are scaled to height 32, wide images to width 46, and the
            // aspect ratio is kept. An image already within its bound is returned unchanged.
            // Example: 40 wide by 64 high gives rate 2 and a 20x32 thumbnail. 92 wide by 40 high
            // gives 46x20.
            double height =(double)image.Height;
            double w=(double)image.Width;
            double rate;
 
            if (height >= w)
            {
                if (height <= PicMaxHeight)
                {
                    return image;
                }

                rate = height / PicMaxHeight;
                w = w / rate;
                height = PicMaxHeight;
            }
            else
            {
                if (w <= PicMaxWidth)
                {
                    return image;
                }
                
                rate = w / PicMaxWidth;
                height = height / rate;
                w = PicMaxWidth;
            }

            // The int casts drop any fraction of the scaled size.
            return image.GetThumbnailImage((int)w, (int)height, null, IntPtr.Zero);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 6-column, 7-row grid. toolStrip1 sits in column 0 and spans rows 2 to 5, with
        /// the up arrow above it and the down arrow below. The list box spans columns 1 to 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.toolStrip1 = new ToolStrip();
            this.label_static_selectmodeltype = new Label();
            this.listBox1 = new ListBox();
            this.label_static_version = new Label();
            this.comboBox1 = new ComboBox();
            this.button_stripup = new Button();
            this.cancelBtn = new Button();
            this.label_codepage = new Label();
            this.okBtn = new Button();
            this.button_stripdown = new Button();
            this.label_static_modeltypenumber = new Label();
            this.label_static_modeltype = new Label();
            this.label_modeltype = new Label();
            this.label_modeltypenumber = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 206F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 119F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 119F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.7931F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 86.20689F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 86F));
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_static_selectmodeltype, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.listBox1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_static_version, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.button_stripup, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cancelBtn, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label_codepage, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.okBtn, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.button_stripdown, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_static_modeltypenumber, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_static_modeltype, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_modeltype, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_modeltypenumber, 2, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 432F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new Size(667, 564);
            this.tableLayoutPanel1.TabIndex = 43;

            // toolStrip1
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = SystemColors.Control;
            this.toolStrip1.BackgroundImageLayout = ImageLayout.None;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = DockStyle.Fill;
            this.toolStrip1.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.Table;
            this.toolStrip1.Location = new Point(0, 28);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.tableLayoutPanel1.SetRowSpan(this.toolStrip1, 4);
            this.toolStrip1.Size = new Size(206, 512);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 51;

            // label_static_selectmodeltype
            this.label_static_selectmodeltype.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label_static_selectmodeltype, 4);
            this.label_static_selectmodeltype.Dock = DockStyle.Bottom;
            this.label_static_selectmodeltype.Location = new Point(209, 13);
            this.label_static_selectmodeltype.Name = "label_static_selectmodeltype";
            this.label_static_selectmodeltype.Size = new Size(368, 13);
            this.label_static_selectmodeltype.TabIndex = 52;
            this.label_static_selectmodeltype.Text = "Select a model type for the new codeplug:";

            // listBox1
            this.listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.listBox1, 5);
            this.listBox1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new Point(209, 31);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(455, 424);
            this.listBox1.TabIndex = 54;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);

            // label_static_version
            this.label_static_version.Anchor = AnchorStyles.Right;
            this.label_static_version.AutoSize = true;
            this.label_static_version.Location = new Point(529, 467);
            this.label_static_version.Name = "label_static_version";
            this.label_static_version.Size = new Size(48, 13);
            this.label_static_version.TabIndex = 57;
            this.label_static_version.Text = "Version: ";

            // comboBox1
            this.comboBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(583, 464);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(70, 21);
            this.comboBox1.TabIndex = 58;

            // button_stripup
            this.button_stripup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.button_stripup.Location = new Point(87, 3);
            this.button_stripup.Name = "button_stripup";
            this.button_stripup.Size = new Size(32, 20);
            this.button_stripup.TabIndex = 62;
            this.button_stripup.UseVisualStyleBackColor = true;
            this.button_stripup.Click += new EventHandler(this.button_stripup_Click);

            // cancelBtn
            this.cancelBtn.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.cancelBtn, 2);
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(476, 525);
            this.cancelBtn.Name = "cancelBtn";
            this.tableLayoutPanel1.SetRowSpan(this.cancelBtn, 2);
            this.cancelBtn.Size = new Size(72, 28);
            this.cancelBtn.TabIndex = 47;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;

            // label_codepage
            this.label_codepage.Anchor = AnchorStyles.Left;
            this.label_codepage.AutoSize = true;
            this.label_codepage.Location = new Point(465, 494);
            this.label_codepage.Name = "label_codepage";
            this.label_codepage.Size = new Size(0, 13);
            this.label_codepage.TabIndex = 4;

            // okBtn
            this.okBtn.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.okBtn, 2);
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new Point(289, 525);
            this.okBtn.Name = "okBtn";
            this.tableLayoutPanel1.SetRowSpan(this.okBtn, 2);
            this.okBtn.Size = new Size(72, 28);
            this.okBtn.TabIndex = 46;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;

            // button_stripdown
            this.button_stripdown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.button_stripdown.Location = new Point(87, 543);
            this.button_stripdown.Name = "button_stripdown";
            this.button_stripdown.Size = new Size(32, 18);
            this.button_stripdown.TabIndex = 61;
            this.button_stripdown.UseVisualStyleBackColor = true;
            this.button_stripdown.Click += new EventHandler(this.button_stripdown_Click);

            // label_static_modeltypenumber
            this.label_static_modeltypenumber.Anchor = AnchorStyles.Right;
            this.label_static_modeltypenumber.AutoSize = true;
            this.label_static_modeltypenumber.Location = new Point(240, 467);
            this.label_static_modeltypenumber.Name = "label_static_modeltypenumber";
            this.label_static_modeltypenumber.Size = new Size(82, 13);
            this.label_static_modeltypenumber.TabIndex = 56;
            this.label_static_modeltypenumber.Text = "Model Number: ";

            // label_static_modeltype
            this.label_static_modeltype.Anchor = AnchorStyles.Right;
            this.label_static_modeltype.AutoSize = true;
            this.label_static_modeltype.Location = new Point(253, 494);
            this.label_static_modeltype.Name = "label_static_modeltype";
            this.label_static_modeltype.Size = new Size(69, 13);
            this.label_static_modeltype.TabIndex = 65;
            this.label_static_modeltype.Text = "Model Type: ";

            // label_modeltype
            this.label_modeltype.Anchor = AnchorStyles.Left;
            this.label_modeltype.AutoSize = true;
            this.label_modeltype.Location = new Point(328, 494);
            this.label_modeltype.Name = "label_modeltype";
            this.label_modeltype.Size = new Size(0, 13);
            this.label_modeltype.TabIndex = 59;

            // label_modeltypenumber
            this.label_modeltypenumber.Anchor = AnchorStyles.Left;
            this.label_modeltypenumber.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label_modeltypenumber, 2);
            this.label_modeltypenumber.Location = new Point(328, 467);
            this.label_modeltypenumber.Name = "label_modeltypenumber";
            this.label_modeltypenumber.Size = new Size(0, 13);
            this.label_modeltypenumber.TabIndex = 66;

            // CreateCodeplugFrm
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new Size(667, 564);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateCodeplugFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create Codeplug";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Swaps the arguments to CompareOrdinal, so strings sort in descending ordinal order.
    /// </summary>
    public class ReverseComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return string.CompareOrdinal(y, x);
        }
    }
}
