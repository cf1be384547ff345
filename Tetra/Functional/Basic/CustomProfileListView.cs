/*
 * A list view of tracked fields that accepts only custom profile documents and shows each DL path
 * as a GUI path looked up through CPSWindow. Looked-up paths are cached per DL path, and a context
 * menu item opens a modal dialog listing every GUI path for the selected entry.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Tetra.ProfileHandler;

namespace Tetra.Functional.Basic
{
    public class CustomProfileListView : TrackedFieldsView
    {
        private readonly Dictionary<string, string> _pathCache;

        public CustomProfileListView()
        {
            LimitDependencies = 70;
            _pathCache = new Dictionary<string, string>();
            InitializeComponent();    
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void InitializeComponent()
        {
            SuspendLayout();
            ColField.Text =
                ResourceServiceSingleton.LanguageResource().GetString(
                    "__frmDefaultWorkbench_CustomProfileListColumn_Field");
            ToolStripMenuItem showAllItem = new ToolStripMenuItem
            {
                Name = "Show details",
                Text = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_CustomProfileListView_ShowDetails")
            };
            showAllItem.Click += ContextMenuStrip_ShowAllFieldsItemClick;

            Ctxmenustrip.Items.Add(showAllItem);
            ResumeLayout();
        }

        private void ContextMenuStrip_ShowAllFieldsItemClick(object sender, System.EventArgs e)
        {
            using (var frm = new CustomProfileFieldsViewFrm(CPSWindow.FindGuiPathByDLPartialPath(GetSelectedPath())))
            {
                frm.ShowDialog(CPSWindow);
            }
        }

        protected override bool OnInit(IDLDocument doc)
        {
            // Only a CustomProfileDocument makes OnInit return true.
            return (doc as CustomProfileDocument) != null;
        }

        protected override string GetGuiPath(string dlPath)
        {
            if (_pathCache.ContainsKey(dlPath))
            {
                return _pathCache[dlPath];
            }

            var paths = CPSWindow.FindGuiPathByDLPartialPath(dlPath);
            // With no matches, FirstOrDefault gives null, and that null is cached too.
            var path = paths.FirstOrDefault();
            // With several matches, e.g. "A" and "B", the first is shown with a marker: "A, ...".
            if (paths.Count > 1)
            {
                path += ", ...";
            }
            _pathCache[dlPath] = path;
            return path;
        }
    }
}
