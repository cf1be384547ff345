/*
 * Tests drive a document window over a new document the way a user would. Each test opens a
 * ChildFrame at a GUI path, raises key, cell, click and drag events through the controls'
 * protected On... methods, and then checks document fields or grid cells. One workbench, built in
 * the fixture setup, is shared through WorkbenchSingleton. The drag-and-drop and profile tests
 * build their own shown workbench and put the shared one back in finally blocks.
 * CMsgDialog.UnattendedResult answers message boxes without a user and is reset to OK after every
 * test, so a Cancel set by one test never reaches the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager.Helper;
using BELVEVEX.Tetra.PackManager.Repo.Util;
using NUnit.Framework;
using Pritatro.Common.Manager;
using Tetra.Functional.Basic;
using Tetra.Functional.Util;
using Tetra.ProfileFeatures;
using Tetra.ProfileHandler;

namespace CPS.Tests
{
    /// <summary>
    /// The document window over the GUI layout of the shipped pack, as the workbench builds it:
    /// the joins of its views to 019, 024 and 027 (node ids, buttons, masks, colours, Delete and
    /// drop handlers, user event handlers, the menu-configuration tree, access control, help ids).
    /// </summary>
    [TestFixture]
    public class DocumentWindowTests
    {
        /// <summary>
        /// Prefix of the GUI paths of the fixed call-block lists. It has no leading slash, unlike
        /// document field paths, which start with "/cp_all_t".
        /// </summary>
        private const string Fixed = "cp_all_t/cp_call_block/fixed_struct/";

        /// <summary>
        /// Lives for the whole fixture. NewWindow installs it as WorkbenchSingleton.Workbench again
        /// each time, because the tests that build their own workbench swap the singleton.
        /// </summary>
        private static frmDefaultWorkbench fixtureWorkbench;

        [TestFixtureSetUp]
        public void SetUp()
        {
            // Runs once before the workbench is built. The other fixtures that open documents or
            // firmware call it first as well.
            PackHelper.Init();
            fixtureWorkbench = new frmDefaultWorkbench();
        }

        [TestFixtureTearDown]
        public void TearDown()
        {
            // Cleared before Dispose so the singleton never points at a disposed workbench.
            WorkbenchSingleton.Workbench = null;
            fixtureWorkbench.Dispose();
        }

        [TearDown]
        public void Answer()
        {
            // Runs after each test and restores the OK answer that the Delete test changes to
            // Cancel.
            CMsgDialog.UnattendedResult = DialogResult.OK;
        }

        private static ChildFrame NewWindow(out IDLDocument doc, string guiPath)
        {
            // Builds a window the tests can drive. It installs the shared workbench, creates a new
            // document from the "7500"/"7301" pair used throughout, initializes a ChildFrame on
            // it, selects the tree node at guiPath and makes the right view active so keys and
            // cell edits reach its grid. The caller owns and disposes the window, and doc is
            // returned so the test can read and set fields directly.
            WorkbenchSingleton.Workbench = fixtureWorkbench;
            doc = FileNewUtility.CreateDocument("7500", "7301");
            ChildFrame window = new ChildFrame();
            window.Initialize(doc, false);
            window.FindByGuiPath(guiPath);
            window.ActiveView = window.RightView;
            return window;
        }

        private static FieldGrid Grid(ChildFrame window)
        {
            // The right view's first control is cast to FieldGrid. The cast throws if the selected
            // node shows something else, such as the tree of the menu-configuration node.
            return (FieldGrid)window.RightView.View.Controls[0];
        }

        /// <summary>Sends a key to the grid as the keyboard would.</summary>
        private static void Press(Control control, Keys key)
        {
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>Raises a control's event as Windows Forms does (its protected On... method).</summary>
        private static void Raise(object control, string method, EventArgs e)
        {
            // GetMethod finds the protected instance overload whose single parameter is exactly
            // e's runtime type. A wrong method name or args type makes it return null, and Invoke
            // then throws NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        private static DataGridViewCell Cell(ChildFrame window, string title)
        {
            // Flattens every cell of every row and returns the first one whose Tag is a GuiField
            // with that text, or null. A null result is how the hidden-field test sees that no
            // cell carries the field.
            return Grid(window).Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .FirstOrDefault(c => c.Tag is GuiField && ((GuiField)c.Tag).Text == title);
        }

        [Test]
        public void DeleteKeyOnWholeRowsRunsTheDeleteHandlerOfTheNode()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, Fixed + "nam1_dmo_tg_list"))
            {
                // Document field paths start with '/' and index records as [n], unlike the GUI
                // path given to NewWindow.
                IRangeField id = (IRangeField)doc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[0]/id");
                id.Value = 101;
                // The whole row is selected, so Delete acts on rows rather than on one cell's
                // value.
                Grid(window).Rows[0].Selected = true;

                // Node 94's handler asks first: answered No, nothing is deleted.
                CMsgDialog.UnattendedResult = DialogResult.Cancel;
                Press(Grid(window), Keys.Delete);
                // Cancel answers the handler's question as No, so record 0 keeps its id 101.
                Assert.AreEqual(101.0, id.Value);

                CMsgDialog.UnattendedResult = DialogResult.OK;
                Press(Grid(window), Keys.Delete);
                // With OK the handler clears the record, so its id reads back as 0.
                Assert.AreEqual(0.0, id.Value);
            }
        }

        [Test]
        public void TheLayoutKeysTheNodesByTheIdsTheCodeChecks()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, Fixed + "nam1_zone_list"))
            {
                // 024 finds its folder, talkgroup and menu-configuration nodes by these ids.
                Assert.AreEqual("10137", window.LeftView.SelectedNode.StringID);
                // The node must exist in the left tree even though another node is selected.
                Assert.IsNotNull(window.LeftView.FindNodeById("10136"));
                // keyId 8602 is looked up in the layout XML itself, two levels below its root, not
                // in the tree view.
                Assert.IsNotNull(window.LayoutRoot.SelectSingleNode("Node/Node[@keyId = '8602']"));
                // The record placeholder of the code's paths ("[%d]") is the layout's.
                Assert.IsTrue(window.IsFieldEditableInGuiByDLPath("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[%d]/channel_freq"));
            }
        }

        [Test]
        public void ButtonCellRunsTheHandlerItsLayoutNames()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, "cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dynamic_addr_rw"))
            {
                // The button's handler is expected to reset this field. Setting 1234 first makes
                // the reset to 0 visible.
                IRangeField ssi = (IRangeField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr");
                ssi.Value = 1234;
                DataGridViewCell button = Cell(window, "Reset TMO address");
                Assert.IsInstanceOf<DataGridViewButtonCell>(button);
                // A mouse click on the button reaches the grid as CellContentClick with the
                // button's own column and row indexes.
                Raise(Grid(window), "OnCellContentClick", new DataGridViewCellEventArgs(button.ColumnIndex, button.RowIndex));
                Assert.AreEqual(0.0, ssi.Value);
            }
        }

        [Test]
        public void MaskedCellRefusesWhatItsMaskRefuses()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, Fixed + "nam1_tg_list"))
            {
                IStrField alias = (IStrField)doc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list[0]/alias");
                // The mask refuses TG{1}, so the field keeps its initial empty string.
                Cell(window, "alias[0]").Value = "TG{1}";
                Assert.AreEqual(string.Empty, alias.Value);
                // TG1 passes the mask and is written through to the document field.
                Cell(window, "alias[0]").Value = "TG1";
                Assert.AreEqual("TG1", alias.Value);
            }
        }

        [Test]
        public void ReferenceChoicesFollowARecordRenamedOnTheSamePage()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, Fixed + "nam1_zone_list"))
            {
                // Renaming record 0 must refresh the choice list of record 1's parent_folder combo
                // at once, without leaving the page.
                Cell(window, "alias[0]").Value = "FoldA";
                CollectionAssert.Contains(((DataGridViewComboBoxCell)Cell(window, "parent_folder[1]")).Items, "FoldA");
            }
        }

        [Test]
        public void TableCellOfAHiddenFieldIsEmptyUntilAChangeShowsIt()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, "cp_all_t/cp_ergo_block/ergo_data/rw/gpio_ch_table"))
            {
                // While the field is hidden, no cell carries its GuiField, so Cell returns null.
                Assert.IsNull(Cell(window, "prog_gpio_ch_function[0]"));
                // Setting record 0's status to Input shows only record 0's function field. Record
                // 1's status is unchanged, so its field stays hidden.
                Cell(window, "status[0]").Value = "Input";
                Assert.IsNotNull(Cell(window, "prog_gpio_ch_function[0]"));
                Assert.IsNull(Cell(window, "prog_gpio_ch_function[1]"));
            }
        }

        [Test]
        public void WideTableColumnsKeepTheirTitlesAndChoicesReadable()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, "cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table"))
            {
                DataGridViewComboBoxCell function = (DataGridViewComboBoxCell)Cell(window, "function_ID[0]");
                // Each choice, and the column header, must measure narrower than the column in the
                // grid's font. The text is passed as the assertion message so a failure names it.
                foreach (string text in function.Items.Cast<string>().Concat(new[] { function.OwningColumn.HeaderText }))
                {
                    Assert.Greater(function.OwningColumn.Width, TextRenderer.MeasureText(text, Grid(window).Font).Width, text);
                }
            }
        }

        [Test]
        public void UnsoldFeatureFlagIsColouredByTheNodesColourHandler()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, "cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags"))
            {
                ((IBoolField)doc.Root.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Callout")).SetFieldValue(false);
                // The cell is recoloured only after NotifyContentChange, so every change of the
                // sale-feature flag is followed by this call.
                window.NotifyContentChange();
                // While Callout is not sold, the colour handler paints the cell gray.
                Assert.AreEqual(Color.Gray, Cell(window, "callout").Style.BackColor);
                ((IBoolField)doc.Root.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Callout")).SetFieldValue(true);
                window.NotifyContentChange();
                // Once Callout is sold again, the cell is no longer gray.
                Assert.AreNotEqual(Color.Gray, Cell(window, "callout").Style.BackColor);
            }
        }

        [Test]
        public void DroppedFolderRowsMoveWithTheirTalkgroups()
        {
            // The data is set before any window opens. Folder 0 owns two talkgroups and folder 1
            // owns one, and the talkgroups get ids 101, 102 and 201, so each folder's talkgroups
            // sit together in that order.
            IDLDocument doc = FileNewUtility.CreateDocument("7500", "7301");
            IRecSet folders = (IRecSet)doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_zone_list");
            IRecSet talkgroups = (IRecSet)doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list");
            ((IRangeField)folders[0, "talkgroup_list_entries"]).Value = 2;
            ((IRangeField)folders[1, "talkgroup_list_entries"]).Value = 1;
            // ToList forces the Select to run. The index i picks the record that each id goes to.
            new[] { 101, 102, 201 }.Select((id, i) => ((IRangeField)talkgroups[i, "id"]).Value = id).ToList();
            // The drop is made on a window that ShowDocument opens in a shown workbench of its
            // own, not on the shared workbench.
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();
                    workbench.ShowDocument(doc);
                    ChildFrame window = (ChildFrame)workbench.ActiveChildWindow;
                    window.FindByGuiPath(Fixed + "nam1_dmo_zone_list");
                    window.ActiveView = window.RightView;
                    FieldGrid grid = Grid(window);
                    // No drag start is raised here, so the private field dragged is set as if one
                    // row, row 1, had been dragged.
                    typeof(FieldGrid).GetField("dragged", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, new DragdropPara { index = 1, count = 1 });
                    // The drop point is 2 pixels inside the top-left corner of row 0, in screen
                    // coordinates as DragEventArgs carries them.
                    Point target = grid.PointToScreen(grid.GetRowDisplayRectangle(0, false).Location + new Size(2, 2));
                    Raise(grid, "OnDragDrop", new DragEventArgs(null, 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move));
                    // Moving folder 1 above folder 0 moves its talkgroup 201 ahead of 101 and 102,
                    // so the ids read 201, 101, 102.
                    Assert.AreEqual(new[] { 201.0, 101.0, 102.0 }, new[] { 0, 1, 2 }.Select(i => ((IRangeField)talkgroups[i, "id"]).Value).ToArray());
                    // Row 0 now belongs to the moved folder, and its column 2 shows that folder's
                    // count, 1.
                    Assert.AreEqual("1", grid.Rows[0].Cells[2].Value);
                    doc.SetDocumentClean();
                }
                finally
                {
                    // The shared workbench is restored before Close, whether or not the assertions
                    // passed.
                    WorkbenchSingleton.Workbench = fixtureWorkbench;
                    workbench.Close();
                }
            }
        }

        [Test]
        public void EnteringAListNodeCompactsItsList()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, Fixed + "nam1_zone_list"))
            {
                // Only record 2 of the partnership list gets a value, so records 0 and 1 stay
                // empty ahead of it.
                IRecSet partners = (IRecSet)doc.Root.GetSet("/cp_all_t/cp_dll_block/dll_data/dmo_mni_partnership_list/dmo_mni_entry");
                ((IRangeField)partners[2, "dmo_mcc"]).Value = 262;
                // Entering the list node moves record 2's value up into record 0, as the last
                // assertion checks.
                window.FindByGuiPath("cp_all_t/cp_dll_block/dll_data/dmo_mni_partnership_list/dmo_mni_entry");
                Assert.AreEqual("1808", window.LeftView.SelectedNode.StringID);
                Assert.AreEqual(262.0, ((IRangeField)partners[0, "dmo_mcc"]).Value);
            }
        }

        [Test]
        public void MenuConfigurationNodeShowsItsCheckBoxTreeThatKeepsParentsAndChildrenTogether()
        {
            // A GUID in the temp file name keeps repeated or parallel runs apart.
            string path = Path.Combine(Path.GetTempPath(), "menu_cfg_" + Guid.NewGuid().ToString("N") + ".cpe");
            try
            {
                // The tree is checked on a document that was saved to disk and opened again, not
                // on a freshly created one.
                Assert.IsTrue(FileSaveUtility.Run(FileNewUtility.CreateDocument("7500", "7301"), path, true, true));
                WorkbenchSingleton.Workbench = fixtureWorkbench;
                IDLDocument doc;
                Assert.IsTrue(FileOpenUtility.OpenDoc(path, out doc));
                using (ChildFrame window = new ChildFrame())
                {
                    window.Initialize(doc, false);
                    window.FindByGuiPath("cp_all_t/menu_cfg");
                    TreeView tree = (TreeView)window.RightView.View.Controls[0];
                    // Exactly one top-level node must be titled setup, or Single throws.
                    TreeNode setup = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "setup");
                    setup.Checked = true;
                    // AfterCheck is raised with the ByMouse action, as a user's click on the box
                    // would give it.
                    Raise(tree, "OnAfterCheck", new TreeViewEventArgs(setup, TreeViewAction.ByMouse));
                    // Checking the parent node sets its child field setup_vibrate to true in the
                    // document.
                    Assert.IsTrue(((IBoolField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/setup_vibrate")).Value);
                }
            }
            finally
            {
                // The temp file is deleted even when a step fails.
                File.Delete(path);
            }
        }

        [Test]
        public void OpenedProfileShowsOnlyTheBlocksOfItsGroups()
        {
            string file = Path.Combine(Path.GetTempPath(), "prl_groups_" + Guid.NewGuid().ToString("N") + ProfileHandlerFactory.ProfileFileExt);
            // The profile is generated from a new document with the single group "180" and written
            // to the temp file.
            ProfileHandlerFactory.CreateHandler(ProfileType.Profile).GenProfile(FileNewUtility.CreateDocument("7500", "7301"), new List<string> { "180" }, file);
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();
                    Assert.IsTrue(ProfileFileUtil.OpenFile(file, ProfileType.Profile));
                    IList<ICPSTreeNode> shown = workbench.ActiveChildWindow.LeftView.TopNode.ChildNodes;
                    // Only the node with id 99999 and cp_hwconst_block may show at the top level.
                    // The first is compared by id and the other by its text.
                    CollectionAssert.AreEqual(new[] { "99999", "cp_hwconst_block" }, shown.Select(n => n.StringID == "99999" ? n.StringID : n.Text).ToArray());
                }
                finally
                {
                    WorkbenchSingleton.Workbench = fixtureWorkbench;
                    workbench.Close();
                    // The generated profile file is removed after the workbench closes.
                    File.Delete(file);
                }
            }
        }

        [Test]
        public void SelectedNodesHelpIdHasItsPageBesideTheHelpIndex()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, Fixed + "nam1_tg_list"))
            {
                // The selected tg-list node's help id must have its page beside the help index
                // file, named <id>.html.
                string helpId = window.LeftView.CurrHelpID;
                Assert.AreEqual("0000000011", helpId);
                Assert.IsTrue(File.Exists(HelpUtilSingleTon.DefaultRpkIndexFile));
                Assert.IsTrue(File.Exists(Path.Combine(Path.GetDirectoryName(HelpUtilSingleTon.DefaultRpkIndexFile), helpId + ".html")));
            }
        }

        [Test]
        public void PanesHiddenForTheAccountGetNoTab()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, Fixed + "nam1_tg_list"))
            {
                // The window's control tree must hold exactly one TabControl.
                TabControl tabs = Descendants(window).OfType<TabControl>().Single();
                // The property view is still among the output windows; only its tab is missing.
                Assert.IsTrue(window.OutputWindowList.Any(v => v is FieldPropertyView));
                // The only tab left is the help pane.
                CollectionAssert.AreEqual(new[] { typeof(HelpPane) }, tabs.TabPages.Cast<TabPage>().Select(p => p.GetType()).ToArray());
            }
        }

        /// <summary>
        /// Lazily yields every control below parent, depth-first with each parent before its
        /// children. Parent itself is not yielded.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
