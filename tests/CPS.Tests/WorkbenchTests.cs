/*
 * Tests the workbench's document window on a new codeplug that FileNewUtility builds from the
 * shipped pack. They select a node by GUI path, write values into cells of the field grid, and
 * check the effect on the document tree. Most tests share one workbench form created once per
 * fixture, which NewWindow installs as the WorkbenchSingleton before each window is built. The
 * last test uses its own visible workbench, saves a codeplug to a temp file, reopens it through
 * WorkbenchAssociation and undoes a grid edit. Cells are found by the display text of the GuiField
 * in each cell's Tag.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager.Helper;
using NUnit.Framework;
using Pritatro.Common.Manager;
using Tetra.Functional.Util;

namespace CPS.Tests
{
    /// <summary>
    /// Documents in the workbench: the document window (node tree, field grid of the selected
    /// node), edits through the grid, and File > Open of a saved codeplug, over the shipped pack.
    /// </summary>
    [TestFixture]
    public class WorkbenchTests
    {
        /// <summary>
        /// RootData is a GUI path without a leading slash, used with FindByGuiPath and GetGuiPath.
        /// HomeMcc is a document path with a leading slash, used with Root.GetField.
        /// </summary>
        private const string RootData = "cp_all_t/cp_root_block/root_data";
        private const string HomeMcc = "/cp_all_t/cp_root_block/root_data/home_mcc";

        /// <summary>
        /// Shared by every test that calls NewWindow; the last test builds and closes its own
        /// workbench instead.
        /// </summary>
        private static frmDefaultWorkbench fixtureWorkbench;

        [TestFixtureSetUp]
        public void SetUp()
        {
            // Init runs before the workbench or any document is created.
            PackHelper.Init();
            fixtureWorkbench = new frmDefaultWorkbench();
        }

        [TestFixtureTearDown]
        public void TearDown()
        {
            // The singleton is cleared before the form is disposed, so it no longer points at a
            // disposed workbench.
            WorkbenchSingleton.Workbench = null;
            fixtureWorkbench.Dispose();
        }

        private static ChildFrame NewWindow(out IDLDocument doc)
        {
            // A window's title is made unique among the workbench's windows (019's association).
            WorkbenchSingleton.Workbench = fixtureWorkbench;
            doc = FileNewUtility.CreateDocument("7500", "7301");
            ChildFrame window = new ChildFrame();
            window.Initialize(doc, false);
            // Selecting root_data fills the right-hand grid with that node's fields, and Cell
            // searches that grid.
            window.FindByGuiPath(RootData);
            return window;
        }

        private static DataGridViewCell Cell(ChildFrame window, string title)
        {
            // Takes the grid to be the first control of the right view and scans every cell,
            // returning the first whose GuiField has the given text. It returns null when nothing
            // matches, so a wrong title fails the test with a NullReferenceException.
            foreach (DataGridViewRow row in ((FieldGrid)window.RightView.View.Controls[0]).Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    GuiField field = cell.Tag as GuiField;
                    if (field != null && field.Text == title)
                    {
                        return cell;
                    }
                }
            }
            return null;
        }

        [Test]
        public void GridEditSetsTheFieldAndMarksTheDocumentDirty()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc))
            {
                Assert.AreEqual(RootData, window.LeftView.GetGuiPath(window.LeftView.SelectedNode));
                // Marking the document clean first means the dirty check below can only pass
                // because of the grid edit.
                doc.SetDocumentClean();
                Cell(window, "home_mcc").Value = "262";
                Assert.AreEqual("262", doc.Root.GetField(HomeMcc).StrValue);
                Assert.IsTrue(doc.IsDocumentDirty());
                // A dirty document shows a trailing "*" in its window title.
                StringAssert.EndsWith("*", window.Text);
            }
        }

        [Test]
        public void ValueOutsideTheFieldsRangeIsRefused()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc))
            {
                DataGridViewCell cell = Cell(window, "home_mcc");
                // A valid value is set first, so the refused value has a known earlier value to
                // compare against.
                cell.Value = "262";
                // "5000" lies outside the field's range, so both the field and the cell keep
                // "262".
                cell.Value = "5000";
                Assert.AreEqual("262", doc.Root.GetField(HomeMcc).StrValue);
                Assert.AreEqual("262", cell.Value);
            }
        }

        [Test]
        public void GridEditRunsTheConstraintsOfTheFieldsThatDependOnIt()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc))
            {
                window.FindByGuiPath("cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags");
                // Before the edit, tmo_hotmic can still be edited.
                Assert.IsFalse(Cell(window, "tmo_hotmic").ReadOnly);
                // Clearing emgcy_call runs the constraints of the fields that depend on it. Here
                // they force tmo_hotmic to false and make its cell read-only.
                Cell(window, "emgcy_call").Value = false;
                Assert.IsFalse(((IBoolField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic")).Value);
                Assert.AreEqual(false, Cell(window, "tmo_hotmic").Value);
                Assert.IsTrue(Cell(window, "tmo_hotmic").ReadOnly);
            }
        }

        [Test]
        public void RecordSetShowsARowPerRecordAndMapsItsPaths()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc))
            {
                window.FindByGuiPath("cp_all_t/cp_ergo_block/ergo_data/ro/rms/rms_aliases");
                // The record set shows one row per record, 16 in all.
                Assert.AreEqual(16, ((FieldGrid)window.RightView.View.Controls[0]).Rows.Count);
                // The grid title alias[3] stands for the document path rms_aliases[3]/alias, so
                // the index moves from the record to the field.
                Cell(window, "alias[3]").Value = "DISPATCH";
                Assert.AreEqual("DISPATCH", doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/rms/rms_aliases[3]/alias").StrValue);
                // "/no/such" matches nothing and is left out, so only one key remains, and it maps
                // to a list of GUI paths.
                var paths = window.FindUiFieldsGuiPathByDLPathList(new[] { "/cp_all_t/cp_ergo_block/ergo_data/ro/rms/rms_aliases[3]/alias", "/no/such" });
                Assert.AreEqual(1, paths.Count);
                Assert.AreEqual("cp_all_t/cp_ergo_block/ergo_data/ro/rms/rms_aliases/alias[3]", paths["/cp_all_t/cp_ergo_block/ergo_data/ro/rms/rms_aliases[3]/alias"][0]);
            }
        }

        [Test]
        public void SavedCodeplugOpensInTheWorkbenchAndItsEditIsUndone()
        {
            // A GUID in the name keeps runs from sharing a temp file.
            string path = Path.Combine(Path.GetTempPath(), "wb_test_" + Guid.NewGuid().ToString("N") + ".cpe");
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();
                    IDLDocument doc = FileNewUtility.CreateDocument("7500", "7301");
                    doc.Root.GetField(HomeMcc).SetFieldValue("901");
                    Assert.IsTrue(FileSaveUtility.Run(doc, path, true, true));
                    IDLDocument opened = WorkbenchAssociation.OpenFile(path);
                    Assert.AreEqual("901", opened.Root.GetField(HomeMcc).StrValue);
                    Assert.AreEqual(1, workbench.ChildWindows.Length);
                    Assert.AreEqual(Path.GetFileName(path), workbench.ActiveChildWindow.Text);
                    // Opening the same path again returns the same document object and opens no
                    // second window.
                    Assert.AreSame(opened, WorkbenchAssociation.OpenFile(path));
                    Assert.AreEqual(1, workbench.ChildWindows.Length);

                    ChildFrame window = (ChildFrame)workbench.ActiveChildWindow;
                    window.FindByGuiPath(RootData);
                    Cell(window, "home_mcc").Value = "333";
                    Assert.AreEqual("333", opened.Root.GetField(HomeMcc).StrValue);
                    Assert.IsTrue(new UndoCmd().IsEnabled);
                    new UndoCmd().Run();
                    Assert.AreEqual("901", opened.Root.GetField(HomeMcc).StrValue);
                    // The document is marked clean before the finally block closes the workbench.
                    opened.SetDocumentClean();
                }
                finally
                {
                    WorkbenchSingleton.Workbench = null;
                    workbench.Close();
                    // The temp file is removed even when an assertion fails.
                    File.Delete(path);
                }
            }
        }
    }
}
