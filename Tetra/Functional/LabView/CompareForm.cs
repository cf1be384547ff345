/*
 * Compares two codeplug documents field by field and shows them side by side in their lab views.
 * CompareDoc flushes each lab view's image into its document and exports a binary value per field
 * path. It records paths whose bytes differ or that exist in only one document, and CompareResult
 * caches that map after its first read. Index 0 of _docList and _chWindList is always the first
 * document and index 1 the second, which matches list columns 1 and 2. Work that rebuilds the
 * trees follows one order: BeginUpdate minimises the windows and switches them to lab mode,
 * RunHandler starts the work through a wait form, and the handler finishes with EndUpdate, which
 * restores the windows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic;
using BELVEVEX.Controller;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Gui.HelpProvider;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.CP;
namespace Tetra.Functional.LabView
{
    public partial class CompareForm : Form
    {
        /// <summary>
        /// Taken off the list width before splitting it, so the three columns fit without a
        /// horizontal scroll bar.
        /// </summary>
        private const int RowMargin = 20;
        private BELVEVEXHelpProviderCps helpProvider;
        /// <summary>
        /// Written in the report for the side on which a field does not exist.
        /// </summary>
        private const string NotExistStr = "NotExist";

        /// <summary>
        /// Parallel to _chWindList: entry i is the document shown in window i.
        /// </summary>
        private readonly IList<IDLDocument> _docList = new List<IDLDocument>();
        private readonly IList<IChildWindow> _chWindList = new List<IChildWindow>();

        /// <summary>
        /// Null until CompareResult is first read. Key holds the first document's bytes and Value
        /// the second's, and a null side means the field is absent from that document.
        /// </summary>
        private Dictionary<string, KeyValuePair<byte[], byte[]>> _compareResult;
        /// <summary>
        /// When set, Record drops every path ending in "/checksum".
        /// </summary>
        private bool _ignoreCheckSum;

        private IContainer components;
        private ToolStrip compareToolStrip;
        private ListView lstView;
        private ColumnHeader colField;
        private ToolStripButton DiffFieldsBtn;
        private ToolStripButton NormalViewBtn;
        private ImageList imgList;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator6;
        private ColumnHeader colResult1;
        private ToolStripButton ReportBtn;
        private ColumnHeader colResult2;

        #region //Init GUI

        /// <summary>
        /// Stores both documents and their child windows, sizes the columns and centres the form
        /// over mainFrm.
        /// </summary>
        public CompareForm(Form mainFrm, IDLDocument doc1, IDLDocument doc2, bool ignoreCheckSum)
        {
            InitializeComponent();
            if (this.helpProvider == null)
            {
                this.helpProvider = new BELVEVEXHelpProviderCps();
                this.helpProvider.SetHelpKeyword(this, "app000501");
            }

            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            Icon = icon;
            InitString();
            _ignoreCheckSum = ignoreCheckSum;

            _docList.Add(doc1);
            _docList.Add(doc2);
            _chWindList.Add(CompareUtil.FindChildWindowByDocument(doc1));
            _chWindList.Add(CompareUtil.FindChildWindowByDocument(doc2));

            // The field column gets half the usable width and each value column a quarter, so a
            // 420-pixel list gives 200, 100 and 100.
            lstView.Columns[0].Width = (lstView.Width - RowMargin) / 2;
            lstView.Columns[1].Width = lstView.Columns[0].Width / 2;
            lstView.Columns[2].Width = lstView.Columns[1].Width;

            Owner = mainFrm;
            StartPosition = FormStartPosition.Manual;
            int x = mainFrm.Location.X + (mainFrm.Width - Width) / 2;
            int y = mainFrm.Location.Y + (mainFrm.Height - Height) / 2;
            // If centring puts the form at a non-positive x or y, it opens at the main frame's
            // top-left corner instead.
            Location = (x > 0 && y > 0) ? new Point(x, y) : mainFrm.Location;
        }

        private void lstView_Resize(object sender, EventArgs e)
        {         
            lstView.Columns[0].Width = (lstView.Width - RowMargin) / 2;
            lstView.Columns[1].Width = lstView.Columns[0].Width / 2;
            lstView.Columns[2].Width = lstView.Columns[1].Width;
        }

        /// <summary>
        /// Hides the other documents and tiles the two compared windows. Application.DoEvents lets
        /// the form paint before the comparison and the tree switching start.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            CompareUtil.HideOtherDocument(_chWindList);
            ((Form)WorkbenchSingleton.Workbench).LayoutMdi(MdiLayout.TileHorizontal);
            if (_docList.Count > 1)
            {
                // The file names replace the generic result caption that InitString put on column
                // 1.
                lstView.Columns[1].Text = Path.GetFileNameWithoutExtension(_docList[0].ArchFilePath);
                lstView.Columns[2].Text = Path.GetFileNameWithoutExtension(_docList[1].ArchFilePath);
            }

            Application.DoEvents();
            BeginUpdate();
            RunHandler(FirstLoadEventHandler);
        }

        private void InitString()
        {
            var rs = ResourceServiceSingleton.LanguageResource();
            Text = rs.GetString("__Functional_CompareCpInLab_Title");
            NormalViewBtn.Text = rs.GetString("__Functional_CompareCpInLab_All");
            DiffFieldsBtn.Text = rs.GetString("__Functional_CompareCpInLab_Diff");
            ReportBtn.Text = rs.GetString("__Functional_CompareCpInLab_Report");
            lstView.Columns[0].Text = rs.GetString("__Functional_CompareCpInLab_ColField");
            lstView.Columns[1].Text = rs.GetString("__Functional_CompareCpInLab_ColResult");
        }

        #endregion

        /// <summary>
        /// Fills the list with the fields present in both documents whose bytes differ, shown as
        /// hex such as "0A-FF". Fields missing from one side are skipped here but still appear in
        /// the report and in the tree filter.
        /// </summary>
        private void LoadCompareResult()
        {
            lstView.Items.Clear();
            string name1 = Path.GetFileNameWithoutExtension(_docList[0].ArchFilePath);
            string name2 = Path.GetFileNameWithoutExtension(_docList[1].ArchFilePath);

            // Reading CompareResult runs the comparison if it has not run yet.
            foreach (string field in CompareResult.Keys)
            {
                KeyValuePair<byte[], byte[]> kvp = _compareResult[field];//<name1, name2>
                if (kvp.Key == null || kvp.Value == null)
                { continue; }
                ListViewItem item = lstView.Items.Add(field);
                ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
                ListViewItem.ListViewSubItem subItem2 = new ListViewItem.ListViewSubItem();
                subItem1.Text = BitConverter.ToString(kvp.Key);
                subItem2.Text = BitConverter.ToString(kvp.Value);
                item.SubItems.Add(subItem1);
                item.SubItems.Add(subItem2);
            }

            if (lstView.Items.Count > 0)
            {
                // Selecting a row raises lstView_SelectedIndexChanged, which moves both windows to
                // that field. EndUpdate, which follows in FirstLoadEventHandler, clears the
                // selection again.
                lstView.Items[0].Selected = true;
            }
            else
            {
                foreach (var child in _chWindList)
                {
                    child.LeftView.SelectedNode = child.LeftView.TopNode;
                }
            }
        }
        private void DiffFieldsBtn_Click(object sender, EventArgs e)
        {
            BeginUpdate();
            RunHandler(WaitDiffFieldsViewEventHandler);
        }
        private void NormalViewBtn_Click(object sender, EventArgs e)
        {
            BeginUpdate();
            RunHandler(WaitNormalViewEventHandler);
        }
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void RunHandler(EventHandler handler)
        {
            FrmWait wait = new FrmWait(WorkbenchSingleton.Workbench as Form);
            wait.process += handler;
            wait.Show();
        }
        private void WaitNormalViewEventHandler(object sender, EventArgs e)
        {
            ReInitLeftView(false);    
            EndUpdate();
        }
        private void WaitDiffFieldsViewEventHandler(object sender, EventArgs e)
        {
            ViewDiffFieldOnly();
            EndUpdate();
        }
        private void FirstLoadEventHandler(object sender, EventArgs e)
        {
            LoadCompareResult();
            EndUpdate();
        }

        /// <summary>
        /// Switches any compared window that is not in lab view into lab mode by activating it and
        /// running LabModeCmd. It then minimises each window so its tree is not repainted while it
        /// is rebuilt.
        /// </summary>
        private void BeginUpdate()
        {
            foreach (var child in _chWindList)
            {
                if (!child.IsLabView)
                {
                    WorkbenchSingleton.Workbench.ActiveChildWindow = child;
                    new LabModeCmd().Run();
                }

                ((Form)child).WindowState = FormWindowState.Minimized;
                Application.DoEvents();
            }
            Application.DoEvents();
        }
        /// <summary>
        /// Reverses BeginUpdate: each tree is expanded at its top node, which is selected, and each
        /// window is restored. Any selected list row is then deselected.
        /// </summary>
        private void EndUpdate()
        {
            foreach (var child in _chWindList)
            {
                ((CPSTreeNode)child.LeftView.TopNode).Expand();
                child.LeftView.SelectedNode = child.LeftView.TopNode;
                ((Form)child).WindowState = FormWindowState.Normal;
            }

            foreach (var item in lstView.SelectedItems)
            {
                ((ListViewItem)item).Selected = false;
            }
        }
        /// <summary>
        /// Rebuilds both lab trees from the root; with <paramref name="filter"/> they hold only the
        /// nodes on the path of a differing field.
        /// </summary>
        private void ReInitLeftView(bool filter)
        {
            foreach (var child in _chWindList)
            {
                LabLeftView leftView = (LabLeftView)child.LeftView;
                // FilterField is the node filter for the diff view, and null removes filtering so
                // the full tree is built.
                leftView.GuiNodeFilter = filter ? new GuiNodeFilter(FilterField) : null;
                leftView.Clear();
                leftView.Init(child);
            }
        }
        /// <summary>
        /// Shows only the differing fields: the trees are filtered and the list keeps its rows.
        /// </summary>
        private void ViewDiffFieldOnly()
        {
            ReInitLeftView(true);
        }
        /// <summary>
        /// Returns false when the path of at least one recorded field starts with fieldPath, and
        /// true otherwise. With "/a/b/c" recorded, "/a/b" gives false and "/a/x" gives true. The
        /// match is a plain text prefix, so "/a/b" also covers "/a/bc".
        /// </summary>
        private bool FilterField(string fieldPath)
        {
            foreach (var dlPath in CompareResult.Keys)
            {
                if (dlPath.StartsWith(fieldPath, StringComparison.Ordinal))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Moves both windows to the selected field: each window is activated, its tree node is
        /// found by path, and then its right view finds the field by name.
        /// </summary>
        private void lstView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstView.SelectedItems.Count == 0 || lstView.SelectedItems[0] == null)
            {
                return;
            }
            if (lstView.SelectedItems[0].Text != null)
            {
                string nodePath = lstView.SelectedItems[0].Text;
                if (string.IsNullOrEmpty(nodePath))
                {
                    return;
                }
                // Window i matches list column i + 1. No sub-item Tag is set in this form, so both
                // windows are visited.
                for (int i = 0; i < 2; i++)
                {
                    if (lstView.SelectedItems[0].SubItems[i + 1].Tag == null)
                    {
                        // not selected node
                        WorkbenchSingleton.Workbench.ActiveChildWindow = _chWindList[i];
                        ((LabLeftView)_chWindList[i].LeftView).FindNodeByDlPath(nodePath);
                        string fieldName = DLUtil.GetFieldName(nodePath);
                        if (!string.IsNullOrEmpty(fieldName))
                        {
                            ((LabRightView)_chWindList[i].RightView).FindFieldByName(fieldName);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Restores the full trees through the wait form, clears the filters, re-enables every
        /// child window and cascades the MDI layout.
        /// </summary>
        private void CompareUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            BeginUpdate();
            RunHandler(WaitNormalViewEventHandler);
            foreach (var child in _chWindList)
            {
                ((LabLeftView)child.LeftView).GuiNodeFilter = null;
                child.LeftView.SelectedNode = child.LeftView.TopNode;
            }
            CompareUtil.EnableAllChildWindows();
            ((Form)WorkbenchSingleton.Workbench).LayoutMdi(MdiLayout.Cascade);
        }

        #region //Compare Doc

        /// <summary>
        /// The comparison runs once and is reused by the list, the filter and the report.
        /// </summary>
        private Dictionary<string, KeyValuePair<byte[], byte[]>> CompareResult
        {
            get
            {
                if (_compareResult == null)
                {
                    _compareResult = CompareDoc(_docList[0], _docList[1]);
                }
                return _compareResult;
            }
        }

        /// <summary>
        /// Each lab view's image is written into its document before the maps are exported, so the
        /// values compared are the ones shown in lab view. Paths found in both maps are removed
        /// from mapY, so the second loop sees only paths unique to docY. The two key sets are
        /// therefore disjoint, and no path reaches Record twice.
        /// </summary>
        private Dictionary<string, KeyValuePair<byte[], byte[]>> CompareDoc(IDLDocument docX, IDLDocument docY)
        {
            CpvHandler cpvHandler = new CpvHandler(true);
            SaveLabValueInBinCPValue(docX);
            SaveLabValueInBinCPValue(docY);

            var mapX = cpvHandler.ExportBinValueMap(docX, false);
            var mapY = cpvHandler.ExportBinValueMap(docY, false);
            Dictionary<string, KeyValuePair<byte[], byte[]>> result =
                new Dictionary<string, KeyValuePair<byte[], byte[]>>();
            foreach (var dlPath in mapX.Keys)
            {
                if (mapY.ContainsKey(dlPath))
                {
                    if (!IsBinValueEqual(mapX[dlPath], mapY[dlPath]))
                    {
                        Record(result, dlPath, ProBinValue(mapX[dlPath]), ProBinValue(mapY[dlPath]));
                    }
                    mapY.Remove(dlPath);
                }
                else
                {
                    // ProBinValue turns a present but null value into an empty array, so only a
                    // truly absent side stays null.
                    Record(result, dlPath, ProBinValue(mapX[dlPath]), null);
                }
            }

            foreach (var dlPath in mapY.Keys)
            {
                Record(result, dlPath, null, ProBinValue(mapY[dlPath]));
            }
            return result;
        }

        /// <summary>
        /// Only windows in lab view hold a codeplug image to unpack. A CPService for the document's
        /// radio version and model unpacks it into the document and is disposed afterwards.
        /// </summary>
        private void SaveLabValueInBinCPValue(IDLDocument doc)
        {
            IChildWindow child = CompareUtil.FindChildWindowByDocument(doc);
            if (child.IsLabView)
            {
                using (var cpService = BELVEVEX.CPService.CPServiceFactory.CreateCPServices(doc.RadioInfor.Version, doc.RadioInfor.Model))
                {
                    var cp = LabSwitchStatusBag.GetCodeplugImage(child);
                    cpService.UnpackData(cp, doc, false);
                }
            }
        }
        private void Record(Dictionary<string, KeyValuePair<byte[], byte[]>> result,
                            string fieldPath, byte[] binX, byte[] binY)
        {
            if (_ignoreCheckSum && fieldPath.EndsWith("/checksum", StringComparison.Ordinal))
            {
                return;
            }
            var kv = new KeyValuePair<byte[], byte[]>(binX, binY);
            // Add would throw on a repeated path, and CompareDoc's disjoint loops prevent that.
            result.Add(fieldPath, kv);
        }
        private static byte[] ProBinValue(byte[] binValue)
        {
            return binValue ?? new byte[0];
        }
        /// <summary>
        /// Two nulls are equal, and exactly one null is unequal. The same array is equal, and
        /// otherwise the arrays must match in length and in every byte.
        /// </summary>
        private bool IsBinValueEqual(byte[] binX, byte[] binY)
        {
            if (binX == null && binY == null)
            {
                return true;
            }
            if ((binX == null && binY != null) || (binX != null && binY == null))
            {
                return false;
            }
            // at this point, neither binX nor binY is null
            if (binX == binY)
            {
                return true;
            }
            if (binX.Length != binY.Length)
            {
                return false;
            }
            for (int i = 0; i < binX.Length; i++)
            {
                if (binX[i] != binY[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        //report
        private void ReportBtn_Click(object sender, EventArgs e)
        {
            // Writes a tab-separated report with a header of the two file names and one line per
            // recorded field, including fields absent from one side. fs is set to null once the
            // StreamWriter owns it, so the finally block disposes the stream only if the writer
            // was never created. An IOException shows the write error, and any other exception
            // shows the generation error.
            FileStream fs = null;
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                    if (sfd.ShowDialog() != DialogResult.OK)
                    { return; }

                    fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                    using(StreamWriter tw = new StreamWriter(fs))
                    {
                        //dispose
                        fs = null;
                        string str = string.Format("field\t{0}\t{1}",
                            Path.GetFileNameWithoutExtension(_docList[0].ArchFilePath),
                            Path.GetFileNameWithoutExtension(_docList[1].ArchFilePath));
                        tw.WriteLine(str);

                        foreach (var field in CompareResult.Keys)
                        {
                            KeyValuePair<byte[], byte[]> kvp = CompareResult[field];
                            WriteLine(tw, field, kvp.Key, kvp.Value);
                        }
                    }
                }
            }
            catch (IOException)
            {
                new CMsgDialog("__Functional_CompareCpInLab_WriteReportFile_Error").Show(
                    WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                new CMsgDialog("__Functional_CompareCpInLab_GenerateReport_Error").Show(
                    WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        private static void WriteLine(TextWriter tw,
                                     string fieldName, byte[] value1, byte[] value2)
        {
            // An absent side is written as "NotExist", for example "a/b\t0A-FF\tNotExist".
            string str1 = value1 == null ? NotExistStr : BitConverter.ToString(value1);
            string str2 = value2 == null ? NotExistStr : BitConverter.ToString(value2);
            tw.WriteLine("{0}\t{1}\t{2}", fieldName, str1, str2);
        }

        private void lstView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Toggles the sort order. Any state other than Ascending, including None, becomes
            // Ascending.
            if (lstView.Sorting.Equals(SortOrder.Ascending))
            {
                lstView.Sorting = SortOrder.Descending;
            }
            else
            {
                lstView.Sorting = SortOrder.Ascending;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The 1×20 image list on the list view gives its rows a height of 20
        /// pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.compareToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.NormalViewBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.DiffFieldsBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ReportBtn = new System.Windows.Forms.ToolStripButton();
            this.lstView = new System.Windows.Forms.ListView();
            this.colField = new System.Windows.Forms.ColumnHeader();
            this.colResult1 = new System.Windows.Forms.ColumnHeader();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.colResult2 = new System.Windows.Forms.ColumnHeader();
            this.compareToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // compareToolStrip
            // 
            this.compareToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator4,
            this.NormalViewBtn,
            this.toolStripSeparator1,
            this.DiffFieldsBtn,
            this.toolStripSeparator6,
            this.ReportBtn});
            this.compareToolStrip.Location = new System.Drawing.Point(0, 0);
            this.compareToolStrip.Name = "compareToolStrip";
            this.compareToolStrip.Size = new System.Drawing.Size(828, 25);
            this.compareToolStrip.TabIndex = 0;
            this.compareToolStrip.Text = "compareToolBar";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // NormalViewBtn
            // 
            this.NormalViewBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NormalViewBtn.Name = "NormalViewBtn";
            this.NormalViewBtn.Size = new System.Drawing.Size(26, 22);
            this.NormalViewBtn.Text = "All";
            this.NormalViewBtn.Click += new System.EventHandler(this.NormalViewBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // DiffFieldsBtn
            // 
            this.DiffFieldsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DiffFieldsBtn.Name = "DiffFieldsBtn";
            this.DiffFieldsBtn.Size = new System.Drawing.Size(68, 22);
            this.DiffFieldsBtn.Text = "Diff Fields";
            this.DiffFieldsBtn.Click += new System.EventHandler(this.DiffFieldsBtn_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // ReportBtn
            // 
            this.ReportBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReportBtn.Name = "ReportBtn";
            this.ReportBtn.Size = new System.Drawing.Size(50, 22);
            this.ReportBtn.Text = "Report";
            this.ReportBtn.Click += new System.EventHandler(this.ReportBtn_Click);
            // 
            // lstView
            // 
            this.lstView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colField,
            this.colResult1,
            this.colResult2});
            this.lstView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstView.FullRowSelect = true;
            this.lstView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstView.HideSelection = false;
            this.lstView.Location = new System.Drawing.Point(0, 25);
            this.lstView.MultiSelect = false;
            this.lstView.Name = "lstView";
            this.lstView.Size = new System.Drawing.Size(828, 167);
            this.lstView.SmallImageList = this.imgList;
            this.lstView.TabIndex = 1;
            this.lstView.UseCompatibleStateImageBehavior = false;
            this.lstView.View = System.Windows.Forms.View.Details;
            this.lstView.Resize += new System.EventHandler(this.lstView_Resize);
            this.lstView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstView_ColumnClick);
            this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
            // 
            // colField
            // 
            this.colField.Text = "Field";
            this.colField.Width = 178;
            // 
            // colResult1
            // 
            this.colResult1.Text = "Result";
            this.colResult1.Width = 153;
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgList.ImageSize = new System.Drawing.Size(1, 20);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // colResult2
            // 
            this.colResult2.Width = 132;
            // 
            // CompareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 192);
            this.Controls.Add(this.lstView);
            this.Controls.Add(this.compareToolStrip);
            this.Name = "CompareForm";
            this.Text = "Compare Codeplug";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CompareUI_FormClosed);
            this.compareToolStrip.ResumeLayout(false);
            this.compareToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
