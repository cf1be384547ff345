/*
 * Shows the tracked-field dependencies of the parent window's document as a two-column list. Each
 * root field gets a row, followed by up to LimitDependencies starred rows for its other tracked
 * fields. The list is not filled in Init; it is first filled when the document raises
 * DocumentUpdated, which calls UpdateList, and it is rebuilt from scratch on each later update. A
 * right click on a row enables a delete entry, but only for root rows. A double click asks
 * CPSWindow to find the row's GUI path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Utility.TrackedDocument;
using BELVEVEX.ResourceManager;
using Pritatro.CommonTool.GUI.Controls;

namespace Tetra.Functional.Basic
{
    public abstract class TrackedFieldsView : OutputView
    {
        private const int ColumnMargin = 22;

        /// <summary>
        /// Maximum number of non-root tracked rows shown per root before a summary row replaces the
        /// rest. Subclasses may change it.
        /// </summary>
        protected int LimitDependencies { get; set; } = 10;

        private ListView fieldList;
        private ToolStripMenuItem deleteItem;
        private INoneRecSet root;

        /// <summary>
        /// Maps each root data-layer path to the text shown for it. It is recreated on every
        /// UpdateList.
        /// </summary>
        private IDictionary<string, string> _trackedRootPathDictionary;

        /// <summary>
        /// The leading "*" is what CheckIsDependency and FieldList_DoubleClick use to recognise
        /// dependency rows.
        /// </summary>
        private string dependencyString;
        private string missingNodeString;
        private string missingNodeRootString;

        private string additionalDependencies;

        /// <summary>
        /// Guards against running the unsubscribe and base disposal twice.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Returning true means the document is used as an ITrackableDocument; Init casts it
        /// without checking.
        /// </summary>
        protected abstract bool OnInit(IDLDocument doc);

        /// <summary>
        /// A null or empty result marks the path as missing from the GUI, and UpdateList then uses
        /// the missing-node texts.
        /// </summary>
        protected abstract string GetGuiPath(string dlPath);

        protected ContextMenuStrip Ctxmenustrip { get; private set; }

        protected ColumnHeader ColField { get; private set; }

        protected ColumnHeader ColValue { get; private set; }

        protected ITrackableDocument Document { get; private set; }

        protected TrackedFieldsView() : base()
        {
            InitializeComponent();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void InitializeComponent()
        {
            this.ColField = new ColumnHeader();
            this.ColValue = new ColumnHeader();
            this.fieldList = new ListView();

            SuspendLayout();

            this.fieldList.Columns.AddRange(new ColumnHeader[] { this.ColField, this.ColValue });
            this.fieldList.Dock = DockStyle.Fill;
            this.fieldList.FullRowSelect = true;
            this.fieldList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.fieldList.Location = new Point(0, 0);
            this.fieldList.Name = "fieldList";
            this.fieldList.Size = new Size(200, 100);
            this.fieldList.TabIndex = 0;
            this.fieldList.LabelWrap = true;
            this.fieldList.UseCompatibleStateImageBehavior = false;
            this.fieldList.View = View.Details;
            this.fieldList.Resize += new EventHandler(this.FieldList_Resize);
            this.fieldList.MouseClick += new MouseEventHandler(this.FieldList_MouseClick);
            this.fieldList.DoubleClick += new EventHandler(this.FieldList_DoubleClick);
            this.fieldList.MouseUp += new MouseEventHandler(this.FieldList_MouseUp);
            this.fieldList.MultiSelect = false;
            this.ColField.Width = 150;
            this.ColValue.Text = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_SDSListColumn_Value");
            Controls.Add(this.fieldList);

            this.dependencyString = "*    {0}";
            this.missingNodeString = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_SDSList_MissingNode");
            this.missingNodeRootString = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_SDSList_MissingNode_Root");

            this.additionalDependencies = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_SDSList_AdditionalDependencies");

            this.deleteItem = new ToolStripMenuItem
            {
                Name = "Delete record",
                Text = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_SdsList_ContextMenu_DeleteRecord"),
            };

            this.deleteItem.Click += ContextMenuStrip1_DeleteItemClick;
            this.Ctxmenustrip = new ContextMenuStrip();
            this.Ctxmenustrip.Items.Add(deleteItem);

            ResumeLayout();
        }

        private void ContextMenuStrip1_DeleteItemClick(object sender, EventArgs e)
        {
            // Reads the first selected row and returns if none is selected. Summary rows have no
            // tag and return here.
            if (this.fieldList.SelectedItems.Count == 0)
            {
                return;
            }

            // Root and dependency rows carry their data-layer path in Tag.
            string dataLayerPath = (String)(this.fieldList.SelectedItems[0]).Tag;
            if (dataLayerPath == null)
            {
                return;
            }

            // The list is not rebuilt here; it is rebuilt only through HandleRecordsChanged.
            this.Document.RemoveBlock(dataLayerPath);

            this.Document.GetCpValueDiffs();
        }

        private void FieldList_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Clicking empty space disables the strip, so no delete action runs without a row
                // under the pointer.
                if (this.fieldList.HitTest(e.Location).Item == null)
                {
                    this.Ctxmenustrip.Enabled = false;
                }
            }
        }

        private void FieldList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (fieldList.ContextMenuStrip == null)
                {
                    fieldList.ContextMenuStrip = Ctxmenustrip;
                }

                this.Ctxmenustrip.Enabled = true;
                // The item is found by its Name, not its localized Text. Delete stays disabled for
                // starred dependency rows, so only root rows can be removed.
                Ctxmenustrip.Items.Find("Delete record", true)[0].Enabled = !CheckIsDependency();
            }
        }

        private bool CheckIsDependency()
        {
            foreach (ListViewItem item in this.fieldList.SelectedItems)
            {
                if (item.Text.StartsWith("*", StringComparison.Ordinal))
                {
                    return true;
                }
            }

            return false;
        }

        private void FieldList_DoubleClick(object sender, EventArgs e)
        {
            if (fieldList.SelectedItems.Count == 0 || fieldList.SelectedItems[0] == null)
            {
                return;
            }

            string selected = (string) this.fieldList.SelectedItems[0].Text;
            if (selected != null)
            {
                if (selected.Contains("*"))
                {
                    // Turns "*    Field" into "Field" before the search. Root rows are searched
                    // with their text as shown.
                    string noAsteriskString = RemoveCharacters(selected);
                    this.CPSWindow.FindByGuiPath(noAsteriskString);
                }
                else
                {
                    this.CPSWindow.FindByGuiPath(selected);
                }
            }
        }

        protected void UpdateList()
        {
            this.fieldList.Items.Clear();
            this._trackedRootPathDictionary = new Dictionary<string, string>();

            foreach (IDependencyBlock dependencyBlock in this.Document.ShowAllDependencies())
            {
                int count = 0;
                // If the root has no GUI path, the missing-root text is prefixed to the raw data
                // path.
                string rootGuiPath = this.GetGuiPath(dependencyBlock.RootFieldPath);
                if (string.IsNullOrEmpty(rootGuiPath))
                {
                    rootGuiPath = this.missingNodeRootString + dependencyBlock.RootFieldPath;
                }

                // Dictionary.Add throws if two blocks share the same root path.
                this._trackedRootPathDictionary.Add(dependencyBlock.RootFieldPath, rootGuiPath);

                // A field that is absent from the root gives null, which leaves the value cell
                // empty.
                string rootValue = root.GetField(dependencyBlock.RootFieldPath)?.StrValue;

                ListViewItem rootItem = new ListViewItem(new[] { rootGuiPath, rootValue });
                rootItem.Tag = dependencyBlock.RootFieldPath;
                this.fieldList.Items.Add(rootItem);

                foreach (string trackedFieldPath in dependencyBlock.TrackedFieldPaths)
                {
                    if (!trackedFieldPath.Equals(dependencyBlock.RootFieldPath))
                    {
                        // The count increases before the role check, so hidden missing-node rows
                        // still use up the limit. Example: with the default 10 and 16 tracked
                        // paths, the first ten non-root paths are checked, and the eleventh adds a
                        // summary formatted with 16 - 10 = 6 and stops.
                        if ((this.LimitDependencies <= count++))
                        {
                            // The summary row has no Tag, so delete and GetSelectedPath treat it
                            // as having no path.
                            this.fieldList.Items.Add(new ListViewItem(string.Format(this.additionalDependencies, dependencyBlock.TrackedFieldPaths.Count - this.LimitDependencies)));
                            break;
                        }

                        string guiPath = this.GetGuiPath(trackedFieldPath);
                        string value = root.GetField(trackedFieldPath)?.StrValue;

                        string name = "";
                        if (string.IsNullOrEmpty(guiPath))
                        {
                            // Missing nodes are listed only for users in the "Lab" role. Other
                            // users skip them.
                            if (!TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                            {
                                continue;
                            }
                            name = string.Format(this.missingNodeString, trackedFieldPath);
                        }
                        else
                        {
                            name = string.Format(this.dependencyString, guiPath);
                        }

                        ListViewItem item = new ListViewItem(new[] { name, value });
                        item.Tag = trackedFieldPath;
                        this.fieldList.Items.Add(item);
                    }
                }
            }
        }

        private string RemoveCharacters(string input)
        {
            string strippedCharacters = "^\\*\\s+"; //Removes * then removes any number of whitespaces after it
            input = System.Text.RegularExpressions.Regex.Replace(input, strippedCharacters, "");
            return input;
        }

        private void FieldList_Resize(object sender, EventArgs e)
        {
            // With a 400-pixel list, the columns become 200 and 178 pixels wide, leaving
            // ColumnMargin spare.
            this.fieldList.Columns[0].Width = this.fieldList.Width / 2;
            this.fieldList.Columns[1].Width = this.fieldList.Width / 2 - ColumnMargin;
        }

        public override void Init(IChildWindow parent)
        {
            base.Init(parent);
            IDLDocument doc = parent.GetDocument();
            // If OnInit fails, the view is hidden and Document stays null. Dispose then has
            // nothing to unsubscribe.
            if (OnInit(doc))
            {
                this.Document = (ITrackableDocument)doc;
                root = doc.Root;
                Document.DocumentUpdated += HandleRecordsChanged;

                _trackedRootPathDictionary = new Dictionary<string, string>();
            }
            else
            {
                Visible = false;
            }
        }

        protected virtual void HandleRecordsChanged(object value, EventArgs args)
        {
            UpdateList();
            NotifyContentChange();
        }

        protected string GetSelectedPath()
        {
            // With no row selected there is no path, as for a summary row without a tag.
            if (fieldList.SelectedItems.Count == 0)
            {
                return null;
            }

            return (String)fieldList.SelectedItems[0].Tag;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int showContextMenu = 0x007B;
            if (m.Msg == showContextMenu)
            {
                // After the base has handled the context-menu message, the strip is detached. It
                // is reattached only by a right click that raises MouseClick.
                fieldList.ContextMenuStrip = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                if (disposing && Document != null)
                {
                    // Detaching the handler keeps the document from calling into a disposed view.
                    Document.DocumentUpdated -= HandleRecordsChanged;
                }
                base.Dispose(disposing);
            }
        }
    }
}
