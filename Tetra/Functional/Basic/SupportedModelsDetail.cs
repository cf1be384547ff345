/*
 * Shows a dialog that browses supported models by group. Init turns every group with at least one
 * model that has supported CP versions into a ToolStripButton. UpdateToolStrip shows a window of
 * at most five of those buttons, and the up and down arrows page that window. Clicking a group
 * fills listBox1 with its qualifying models, and selecting a model fills DetailInfoList with label
 * and value rows. The buttons and the dictionary are linked by text: each button's Text is the
 * group name, and group_button_Click uses that name as the dictionary key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELVEVEX.Constant;
using BELVEVEX.ResourceManager;
using BELVEVEX.Base;
using Tetra.Functional.Util;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic
{
    public partial class SupportedModelsDetail : Form
    {
        public string CpVersion { get { return ""; } }

        /// <summary>
        /// Reads the selected listBox1 entry as an IModel, which holds because group_button_Click
        /// binds a List&lt;IModel&gt; as the DataSource; returns the model type as text, or an
        /// empty string when nothing is selected.
        /// </summary>
        public string CpModel
        {
            get
            {
                if (listBox1.SelectedIndex > -1)
                {
                    return ((IModel)listBox1.SelectedValue).ModelType.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        private const string XPathForGroup = @"Group_List/record";
        private const string AttributeForName = "group_name";
        /// <summary>
        /// Keyed by group name; group_button_Click indexes it with a button's Text, so a name with
        /// no entry would throw KeyNotFoundException.
        /// </summary>
        private Dictionary<String, ModelGroupInfo> modelGroupInfoList = new Dictionary<string, ModelGroupInfo>();
        /// <summary>
        /// Holds every qualifying group button in dictionary enumeration order; toolStrip1 holds
        /// only the visible slice starting at currentToolStripButtonFirstIndex.
        /// </summary>
        List<ToolStripButton> toolStripButtonList = new List<ToolStripButton>();

        /// <summary>
        /// Name of the IModel property that listBox1 shows through DisplayMember.
        /// </summary>
        private const string DisplayNameOfIModel = "Description";
        /// <summary>
        /// Bounds used by GetSmallPic: images are shrunk to fit within 46 wide by 32 high.
        /// </summary>
        private const int PicMaxHeight = 32;
        private const int PicMaxWidth = 46;
        /// <summary>
        /// Index into toolStripButtonList of the first visible button; only the arrow handlers
        /// change it.
        /// </summary>
        private int currentToolStripButtonFirstIndex = 0;
        private const int MaxShowButton = 5;
        private BELVEVEXHelpProviderCps helpProvider;

        public SupportedModelsDetail()
        {
            InitializeComponent();

            // helpProvider has no initializer, so this branch runs on every construction.
            if (helpProvider == null)
            {
                helpProvider = new BELVEVEXHelpProviderCps();
                helpProvider.SetHelpKeyword(this, "app0013001");
            }
            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;

            this.Text = ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_label__Title");
            OKBtn.Text = ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_OK");
            groupBox1.Text = ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_groupBoxText");
            Version v = new Version(BELVEVEX.Tetra.PackManager.Util.PackMgrUtil.PlatFormVersion);
            PackageVer.Text = string.Format("{0}    {1}.{2}",
                ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_packageVer"), v.Major, v.Minor);

            // Must come after InitializeComponent because Init sets images and items on the
            // designer-created controls.
            Init();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void Init()
        {
            button_stripdown.BackgroundImage = (Image)ResourceServiceSingleton.LanguageResource().GetBitmap("Image_NewCodeplug_Down");
            button_stripup.BackgroundImage = (Image)ResourceServiceSingleton.LanguageResource().GetBitmap("Image_NewCodeplug_Up");
            button_stripdown.BackgroundImageLayout = ImageLayout.Stretch;
            button_stripup.BackgroundImageLayout = ImageLayout.Stretch;
            // Everything is cleared before reloading so a repeated Init does not add duplicate
            // buttons or stale groups.
            toolStrip1.Items.Clear();
            modelGroupInfoList.Clear();
            toolStripButtonList.Clear();
            modelGroupInfoList = FileNewUtility.GetAllSupportedGroupModels();
            foreach (ModelGroupInfo info in modelGroupInfoList.Values)
            {
                // The same per-model version test is repeated in group_button_Click, so a button
                // exists only if its list will hold at least one model.
                if (info.Models.Count > 0 && checkExistModelVersion(info))
                {
                    ToolStripButton toolStripButton = new ToolStripButton();
                    Bitmap picture = (Bitmap)ResourceServiceSingleton.LanguageResource().GetBitmap(info.Icon);
                    toolStripButton.Image = GetSmallPic(picture);
                    toolStripButton.ToolTipText = info.Description;
                    toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
                    toolStripButton.Text = info.Name;
                    toolStripButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    toolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                    toolStripButton.ImageScaling = ToolStripItemImageScaling.None;
                    toolStripButton.AutoSize = true;
                    toolStripButton.Size = new Size(80, 66);
                    toolStripButton.Click += new EventHandler(group_button_Click);
                    toolStripButtonList.Add(toolStripButton);
                }
            }
            // UpdateToolStrip must fill toolStrip1 before the check below; a simulated click on
            // the first visible button then preselects a group.
            UpdateToolStrip();
            if (toolStrip1.Items.Count > 0)
            {
                group_button_Click(toolStrip1.Items[0], new EventArgs());
            }
        }

        /// <summary>
        /// Returns true at the first model whose supported CP version list is non-empty, and false
        /// for a group whose models all return empty lists.
        /// </summary>
        private bool checkExistModelVersion(ModelGroupInfo info)
        {
            foreach (IModel model in info.Models)
            {
                if (ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(model.ModelType.ToString()).Length != 0)
                {
                    return true;
                }
            }
            return false;
        }
        
        private void group_button_Click(object sender, EventArgs e)
        {
            // sender must be a ToolStripButton whose Text is a key of modelGroupInfoList.
            string groupName = ((ToolStripButton)sender).Text;
            ModelGroupInfo modelGroupInfo = modelGroupInfoList[groupName];
            List<IModel> models = new List<IModel>();
            foreach (IModel model in modelGroupInfo.Models)
            {
                if (ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(model.ModelType.ToString()).Length != 0)
                {
                    models.Add(model);
                }
            }
            // Replacing the DataSource rebinds the list; DisplayMember then shows each model's
            // Description.
            listBox1.DataSource = models;
            listBox1.DisplayMember = DisplayNameOfIModel;
            if (listBox1.Items.Count > 0)
            {
                // Setting index 0 raises SelectedIndexChanged, so the detail rows for the first
                // model appear at once.
                listBox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds toolStrip1 from the current window; with 7 buttons and first index 2, buttons 2
        /// to 6 are added.
        /// </summary>
        private void UpdateToolStrip()
        {
            toolStrip1.Items.Clear();
            for (int i = 0; i < MaxShowButton; i++)
            {
                if (i + currentToolStripButtonFirstIndex < toolStripButtonList.Count)
                {
                    toolStrip1.Items.Add(toolStripButtonList[i + currentToolStripButtonFirstIndex]);
                }
            }
            // The down arrow shows while the first index is below Count − 4; with 7 buttons that
            // is for first index 0, 1 and 2. The up arrow shows whenever the window does not start
            // at 0.
            if (currentToolStripButtonFirstIndex < toolStripButtonList.Count - MaxShowButton + 1)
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
        /// get the small picture which height &lt;= 32;width &lt;= 46
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private Image GetSmallPic(Image image)
        {
            double height = image.Height;
            double width = image.Width;
            double ratio;
            // Scales by the longer side and keeps the aspect ratio: 64 high by 48 wide gives ratio
            // 2 and becomes 24 by 32; 40 high by 92 wide gives ratio 2 and becomes 46 by 20. An
            // image already within bounds is returned unchanged.
            if (height >= width)
            {
                if (height <= PicMaxHeight)
                {
                    return image;
                }
                ratio = height / PicMaxHeight;
                width = width / ratio;
                height = PicMaxHeight;
            }
            else
            {
                if (width <= PicMaxWidth)
                {
                    return image;
                }
                ratio = width / PicMaxWidth;
                height = height / ratio;
                width = PicMaxWidth;
            }

            // The casts truncate, so 32 / 1.5 = 21.33 becomes 21 pixels.
            return image.GetThumbnailImage((int)width, (int)height, null, IntPtr.Zero);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the bound list is empty or the DataSource is being
            // replaced.
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            DetailInfoList.Items.Clear();
            // Details view shows both columns as property and value pairs, and the header is
            // hidden since each row carries its own label.
            DetailInfoList.View = View.Details;
            DetailInfoList.HeaderStyle = ColumnHeaderStyle.None;

            IModel model = (IModel)listBox1.SelectedValue;
            if (model == null)
            {
                return;
            }
            
            ListViewItem item = new ListViewItem(new string[] {
                ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_ModelNumber"),
                model.ModelNumber});
            DetailInfoList.Items.Add(item);

            ListViewItem item1 = new ListViewItem(new string[] {
                ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_ModelType"),
                model.ModelType.ToString()});
            DetailInfoList.Items.Add(item1);

            string[] versions = ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(model.ModelType.ToString());
            // Array.Sort uses the default string comparer, so versions sort as text, not as
            // numbers.
            Array.Sort(versions);
            StringBuilder s = new StringBuilder();
            if (versions.Length > 0)
            {
                // Builds "first - last {all}"; for sorted versions A, B, C this gives "A - C
                // {A,B,C,}", and the trailing comma is then removed.
                s.Append(versions.GetValue(0) + " - " + versions.GetValue(versions.Length-1) + " {");
                foreach (String v in versions)
                {
                    s.Append(v + ",");
                }
                s.Remove(s.Length - 1, 1);
                s.Append("}");
            }

            ListViewItem item2 = new ListViewItem(new string[] {
                ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_CodeplugVersions"),
                s.ToString()});
            DetailInfoList.Items.Add(item2);

            ListViewItem item3 = new ListViewItem(new string[] {
               ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_ModelBand"),
                model.BandType});
            DetailInfoList.Items.Add(item3);
            
            ListViewItem item4 = new ListViewItem(new string[] {
                ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_TypeInfo"),
                model.MarketingName});
            DetailInfoList.Items.Add(item4);

            // The configured ids are a comma-separated decimal list, and each is shown in
            // hexadecimal: "255,16" becomes "ff,10".
            string hwidlist = ConfigedHwIdInfo.GetSupportedHwIdByModelNumber(model.UniqueModelNumber);
            string[] hwidarray = hwidlist.Split(",".ToCharArray());
            StringBuilder sb = new StringBuilder();
            if (hwidarray.Length > 0)
            {
                foreach (string hwid in hwidarray )
                {
                    sb.Append(Int32.Parse(hwid).ToString("x") + ",");
                }
                if (hwidarray.Length > 0)
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            ListViewItem item5 = new ListViewItem(new string[] {
                ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_SupportedHwId"),
                sb.ToString()});
            DetailInfoList.Items.Add(item5);
            
            // The base id is found from the model's id list, and its sub-id ranges are fetched as
            // another comma-separated decimal list.
            string baseHwId = ConfigedHwIdInfo.GetBaseHwIdbyHwId(hwidlist);
            string subHwIds = ConfigedHwIdInfo.GetAllSubHwIdRangeByBaseHwID(baseHwId);
            string[] arrSubHwIds = subHwIds.Split(",".ToCharArray());
            // Keyed by the decimal text, so a sub id equal to the base id or repeated in the list
            // is shown only once, in hexadecimal.
            Dictionary<String, String> hwidRange = new Dictionary<String, String>();
            if (!string.IsNullOrEmpty(baseHwId))
                hwidRange.Add(baseHwId, int.Parse(baseHwId).ToString("x"));
            foreach (string subHwId in arrSubHwIds)
            {
                if (!hwidRange.ContainsKey(subHwId))
                {
                    hwidRange.Add(subHwId, Int32.Parse(subHwId).ToString("x"));
                }
            }
            StringBuilder hw = new StringBuilder();
            if (hwidRange.Count > 0)
            {
                foreach (KeyValuePair<String, String> pair in hwidRange)
                {
                    hw.Append(pair.Value + ",");
                }
                // Drops the trailing comma added after the last value.
                hw.Remove(hw.Length - 1, 1);
            }
            ListViewItem item6 = new ListViewItem(new string[] {
                ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_HwIdRange"),
                hw.ToString()});
            DetailInfoList.Items.Add(item6);
            
            ListViewItem item7 = new ListViewItem(new string[] {
                ResourceServiceSingleton.LanguageResource().GetString("__supportModels_form_CountryCode"),
                model.RegionType});
            DetailInfoList.Items.Add(item7);

            // Both columns are sized to their widest cell after all eight rows are added.
            DetailInfoList.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            DetailInfoList.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);

            // Builds product metadata from the first version in sorted order and asks the package
            // manager for the matching SCM version.
            BELVEVEX.Tetra.PackManager.Repo.Model.CPSMetadata metadata = new BELVEVEX.Tetra.PackManager.Repo.Model.CPSMetadata();
            metadata.DataType = MetadataType.Product;
            metadata.CPVersion = versions.GetValue(0).ToString();
            string ver = PackManagerSingleton.Instance.GetScmVersion(metadata);
        }

        private void button_stripup_Click(object sender, EventArgs e)
        {
            // Clamped at 0, so extra clicks only redraw the same window.
            if (currentToolStripButtonFirstIndex > 0)
            {
                currentToolStripButtonFirstIndex--;
            }
            UpdateToolStrip();
        }

        private void button_stripdown_Click(object sender, EventArgs e)
        {
            // Uses the same bound as the down arrow's visibility test in UpdateToolStrip.
            if (currentToolStripButtonFirstIndex < toolStripButtonList.Count - MaxShowButton + 1)
            {
                currentToolStripButtonFirstIndex++;
            }
            UpdateToolStrip();
        }

        private void OKBtn_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
