/*
 * Checks the codeplug migration and the Lab view end to end against a temporary pack folder that
 * is built once per fixture. SetUp copies the shipped models and 7400 layout into that folder,
 * writes a 7600 layout from the 7500 one, and points PackStore and the migrator's rules file at
 * it. TearDown clears those static settings and deletes the folder. The migration tests build a
 * 7400 document through OldDoc, send it through the migrator or the file upgrade, and read fields
 * back by path. The Lab view tests start a shown workbench, switch a window with LabModeCmd, and
 * compare raw codeplug image bytes with document fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Controller;
using BELVEVEX.CPService;
using BELVEVEX.Gui;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.PackManager;
using NUnit.Framework;
using Tetra.Functional.LabView;
using Tetra.Functional.Util;
using Tetra.MigrationFeatures;
using Tetra.MigrationHandler;

namespace CPS.Tests
{
    /// <summary>
    /// 021/025 codeplug migration (Upgrade codeplug with the 025 actions named by the shipped
    /// migration rules) and 020 Lab view. The migration runs between the shipped 7400 layout (no sts
    /// target type) and 7600, a copy of the shipped 7500 one.
    /// </summary>
    [TestFixture]
    public class LabAndMigrationTests
    {
        /// <summary>
        /// Model number passed with every version to FileNewUtility.CreateDocument and to the
        /// codeplug pool lookup.
        /// </summary>
        private const string Model = "7301";
        private const string Issi = "/cp_all_t/cp_root_block/root_data/issi";
        /// <summary>
        /// Present only in the 7600 layout; the upgrade test expects the rules to fill it from the
        /// target SSI that OldDoc writes.
        /// </summary>
        private const string TargetType = "/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_type";
        private const string TargetSsi = "/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_id/short_subscriber_identity";
        /// <summary>
        /// OldDoc sets this to 5 and the migration is expected to give 300, which is 5 × 60 under
        /// the minutes-to-seconds rule.
        /// </summary>
        private const string KeypadLock = "/cp_all_t/cp_ergo_block/ergo_data/rw/keypad_autolock_time";
        /// <summary>
        /// Unique temporary root holding Packs and repository for this fixture; deleted in
        /// TearDown.
        /// </summary>
        private string folder;
        /// <summary>
        /// Repository root found by FindRepository, used to reach the shipped packs, the rules file
        /// and the plug-in tree file.
        /// </summary>
        private DirectoryInfo repo;

        [TestFixtureSetUp]
        public void SetUp()
        {
            // Looks upward from the test directory first and falls back to the working directory
            // only when no ancestor there holds the data.
            repo = FindRepository(TestContext.CurrentContext.TestDirectory) ?? FindRepository(Environment.CurrentDirectory);
            // With NUnit, a failed Assume here marks the fixture's tests inconclusive instead of
            // failed when the repository is not found.
            Assume.That(repo != null, "repository data not found");
            // The GUID suffix gives every run its own folder, so runs never share or delete each
            // other's files.
            folder = Path.Combine(Path.GetTempPath(), "LabAndMigrationTests_" + Guid.NewGuid().ToString("N"));
            // Mirrors the shipped Packs/TetraBase layout, which PackStore.ShippedFolder is pointed
            // at below.
            string pack = Path.Combine(folder, "Packs", "TetraBase");
            Directory.CreateDirectory(pack);
            string shipped = Path.Combine(repo.FullName, "BELVEVEX", "Tetra", "PackManager", "data", "Packs", "TetraBase");
            File.Copy(Path.Combine(shipped, "Models.xml"), Path.Combine(pack, "Models.xml"));
            File.Copy(Path.Combine(shipped, "Codeplug_7400.xml"), Path.Combine(pack, "Codeplug_7400.xml"));
            string definition = File.ReadAllText(Path.Combine(shipped, "Codeplug_7500.xml"));
            // Only the exact version="7500" text is replaced, so the 7600 definition keeps every
            // field of the 7500 one.
            File.WriteAllText(Path.Combine(pack, "Codeplug_7600.xml"), definition.Replace("version=\"7500\"", "version=\"7600\""));
            // The pack lists the models file and just the two codeplug layouts, so 7400 and 7600
            // are the versions this pack declares.
            File.WriteAllText(Path.Combine(pack, "pack.xml"), "<Pack guid='1' fileName='TetraBase.rpk' projectName='t' scmVersion='1'><Metadata type='Models' file='Models.xml' />"
                + "<Metadata type='Codeplug' file='Codeplug_7400.xml' cpVersion='7400' product='MILAN2E' />"
                + "<Metadata type='Codeplug' file='Codeplug_7600.xml' cpVersion='7600' product='MILAN2E' /></Pack>");
            // These are static settings, so they stay in force for any code in the process until
            // TearDown resets them.
            PackStore.ShippedFolder = Path.Combine(folder, "Packs");
            PackStore.RepositoryFolder = Path.Combine(folder, "repository");
            // The rules are read from the repository's own data folder, not from the temporary
            // copy.
            CodeplugMigrator.RulesFile = Path.Combine(repo.FullName, "Tetra", "MigrationHandler", "data", CodeplugMigrator.RulesFileName);
        }

        [TestFixtureTearDown]
        public void TearDown()
        {
            // Static settings are reset so later fixtures do not keep pointing at the folder
            // deleted below.
            PackStore.ShippedFolder = null;
            PackStore.RepositoryFolder = null;
            CodeplugMigrator.RulesFile = null;
            // Clears the workbench that StartWorkbench left in the singleton.
            WorkbenchSingleton.Workbench = null;
            // Recursive delete of everything the tests wrote under the temporary root.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Walks from the start directory through its parents until one contains
        /// Tetra/MigrationHandler; returns null once the root has been passed without a match.
        /// </summary>
        private static DirectoryInfo FindRepository(string start)
        {
            DirectoryInfo dir = new DirectoryInfo(start);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "Tetra", "MigrationHandler")))
            {
                dir = dir.Parent;
            }
            return dir;
        }

        /// <summary>A shown main window with the shipped plug-in tree, as the program's workbench.</summary>
        private frmDefaultWorkbench StartWorkbench()
        {
            // Loads the plug-in tree from the repository file each time and stores it in the
            // static singleton before the workbench is created.
            PlugInTreeSingleton.PlugInTree = new PlugInTree(Path.Combine(repo.FullName, "BELVEVEX", "ConfigManager", "data", PlugInTreeSingleton.PlugInTreeFileName));
            frmDefaultWorkbench workbench = new frmDefaultWorkbench();
            // Callers dispose the returned workbench through using, but this static reference
            // stays until TearDown sets it to null.
            WorkbenchSingleton.Workbench = workbench;
            workbench.Show();
            return workbench;
        }

        /// <summary>
        /// Builds a new 7400 document with three values the migration tests check afterwards: the
        /// ISSI, which must carry over, the target SSI the target type is filled from, and a keypad
        /// lock time of 5.
        /// </summary>
        private static IDLDocument OldDoc()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7400", Model);
            doc.Root.GetField(Issi).CPValue = 4242;
            doc.Root.GetField(TargetSsi).CPValue = 1234;
            doc.Root.GetField(KeypadLock).CPValue = 5;
            return doc;
        }

        #region Migration

        [Test]
        public void UpgradeCodeplugRewritesTheFileInTheNewVersionThroughTheRules()
        {
            string file = Path.Combine(folder, "old.cpe");
            // The 7400 document is saved to disk first, because the upgrade works on a file path.
            Assert.IsTrue(FileSaveUtility.Run(OldDoc(), file, true, true));

            // Rewrites the file in place; the check at the end expects the earlier content kept
            // beside it as file.bak.
            MigrationCodeplugForm.UpgradeCodeplugFile(file, "7600", null);

            IDLDocument upgraded;
            FileOpenUtility.OpenDoc(file, out upgraded);
            // The reopened file reports the new layout version through RadioInfor.
            Assert.AreEqual("7600", upgraded.RadioInfor.Version);
            // A field whose rules leave it alone keeps the value 4242 from OldDoc.
            Assert.AreEqual(4242, Convert.ToInt32(upgraded.Root.GetField(Issi).CPValue));
            // KeypadAutolockTime (minutes to seconds) and SDS_sts_default_target_target_type (new field from the target id).
            Assert.AreEqual(300, Convert.ToInt32(upgraded.Root.GetField(KeypadLock).CPValue));
            // The new target type is filled from the target SSI of 1234 set in OldDoc.
            Assert.AreEqual(1, Convert.ToInt32(upgraded.Root.GetField(TargetType).CPValue));
            Assert.IsTrue(File.Exists(file + ".bak"));
        }

        [Test]
        public void RulesOutsideTheirVersionsOrLayoutDoNotRun()
        {
            // Migrates in memory without a file, then sets the target type back to 0 so a second
            // run of its rule would show.
            IDLDocument first = CodeplugMigrator.MigrateCodeplug(OldDoc(), "7600", null);
            first.Root.GetField(TargetType).CPValue = 0;

            // Migrating a document that is already 7600 to 7600 again must not run rules tied to
            // the 7400 to 7600 step.
            IDLDocument second = CodeplugMigrator.MigrateCodeplug(first, "7600", null);

            // Still 300, not 300 × 60 = 18000, so the minutes-to-seconds rule did not run a second
            // time.
            Assert.AreEqual(300, Convert.ToInt32(second.Root.GetField(KeypadLock).CPValue));
            Assert.AreEqual(0, Convert.ToInt32(second.Root.GetField(TargetType).CPValue));
        }

        #endregion

        #region Migration actions on a source without the node

        [Test]
        public void OneTouchTemplatesGetTheirAddressTypeWhenTheSourceHasNoOneTouchTable()
        {
            // The target document is built directly in 7600, the layout the action writes into.
            IDLDocument dest = FileNewUtility.CreateDocument("7600", Model);
            // The one-touch table is indexed by row number and column name.
            IRecSet table = (IRecSet)dest.Root.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table");
            // As the migrator does, the actions run with the target's constraints suspended.
            dest.SuspendConstraint();
            // Only row 2 is given a button function before the action runs, and the assertion
            // checks that same row.
            table[2, "prog_button_function"].CPValue = 15;

            // The migrator passes no source node when the source lacks the table.
            MigrationActionFactory.CreateAction("ConvertTemplateISDN_OTB").DoMigration(null, table);

            // The action fills the address type of row 2 even though it was given no source node
            // to read from.
            Assert.AreEqual(1, Convert.ToInt32(table[2, "template_message_user_address_type"].CPValue));
        }

        #endregion

        #region Lab view

        [Test]
        public void LabModePacksTheDocumentIntoItsImageAndBack()
        {
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                IDLDocument doc = FileNewUtility.CreateDocument("7600", Model);
                // Showing the document makes its window the active child window that LabModeCmd
                // acts on.
                workbench.ShowDocument(doc);
                IChildWindow window = workbench.ActiveChildWindow;

                // The first run switches the window into Lab view and packs the document into a
                // byte image.
                new LabModeCmd().Run();
                Assert.IsTrue(window.IsLabView);
                // The test writes into the array it gets back and expects the change to reach the
                // document, so this is the live image that the second run reads.
                byte[] image = LabSwitchStatusBag.GetCodeplugImage(window);
                // Byte offset of the ISSI field inside the image, taken from the codeplug object
                // kept for the window.
                int offset = Util.GetCpFieldOffset(LabSwitchStatusBag.GetCodeplugObj(window), Issi);
                // A new document's ISSI bytes read 00 00 00 01; writing 01 and 0A into the last
                // two bytes gives 00 00 01 0A, which is 0x10A = 266 read big-endian.
                image[offset + 2] = 0x01;
                image[offset + 3] = 0x0A;

                // The second run leaves Lab view and unpacks the edited image back into the
                // document fields.
                new LabModeCmd().Run();
                Assert.IsFalse(window.IsLabView);
                Assert.AreEqual(266, Convert.ToInt32(doc.Root.GetField(Issi).CPValue));
            }
        }

        [Test]
        public void LabGridEditWritesTheFieldBitsIntoTheImage()
        {
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                workbench.ShowDocument(FileNewUtility.CreateDocument("7600", Model));
                IChildWindow window = workbench.ActiveChildWindow;
                // Lab view must be active before the left view can be cast to LabLeftView.
                new LabModeCmd().Run();
                ((LabLeftView)window.LeftView).FindNodeByDlPath("/cp_all_t/cp_root_block/root_data");
                // Pumps the message loop so selecting the node fills the right-hand grid before it
                // is searched.
                Application.DoEvents();
                // Searches nested controls by name; Single fails the test if there is no such grid
                // or more than one.
                DataGridView grid = (DataGridView)window.RightView.View.Controls.Find("dataGridView1", true).Single();
                // Matches the row whose first cell holds the field name, not the full path.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => "issi".Equals(r.Cells[0].Value));

                // The current cell is set first, so the edit below applies to the ISSI row, which
                // CurrentFields then reports.
                grid.CurrentCell = row.Cells[1];
                // Hex text 0x0000010A, which is 266, typed into the value cell as a user would.
                row.Cells[1].Value = "0x0000010A";

                CollectionAssert.AreEqual(new[] { Issi }, window.RightView.CurrentFields);

                byte[] image = LabSwitchStatusBag.GetCodeplugImage(window);
                int offset = Util.GetCpFieldOffset(LabSwitchStatusBag.GetCodeplugObj(window), Issi);
                // The four ISSI bytes come out big-endian, most significant byte first.
                CollectionAssert.AreEqual(new byte[] { 0x00, 0x00, 0x01, 0x0A }, image.Skip(offset).Take(4).ToArray());
            }
        }

        [Test]
        public void CompareListsTheFieldsWhoseBytesDiffer()
        {
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                IDLDocument first = FileNewUtility.CreateDocument("7600", Model);
                IDLDocument second = FileNewUtility.CreateDocument("7600", Model);
                // Only the ISSI differs: the second document has 2, while the first keeps the
                // default shown below as 00-00-00-01.
                second.Root.GetField(Issi).CPValue = 2;
                workbench.ShowDocument(first);
                workbench.ShowDocument(second);

                using (CompareForm compare = new CompareForm(workbench, first, second, true))
                {
                    compare.Show();
                    ListView list = compare.Controls.OfType<ListView>().Single();
                    // Pumps the message loop until the list has items, at most 200 passes, so the
                    // test cannot hang when none ever appear.
                    for (int i = 0; i < 200 && list.Items.Count == 0; i++)
                    {
                        Application.DoEvents();
                    }
                    // Rows are keyed by the full field path, with each document's bytes as
                    // hyphen-separated hex in the next two columns.
                    ListViewItem item = list.Items.Cast<ListViewItem>().Single(r => r.Text == Issi);
                    Assert.AreEqual("00-00-00-01", item.SubItems[1].Text);
                    Assert.AreEqual("00-00-00-02", item.SubItems[2].Text);
                    // Opening the compare form has put every open document window into Lab view.
                    Assert.IsTrue(workbench.ChildWindows.All(w => w.IsLabView));

                    // The diff-fields button narrows each window's tree to the parts holding
                    // differing fields.
                    compare.Controls.OfType<ToolStrip>().Single().Items["DiffFieldsBtn"].PerformClick();
                    Application.DoEvents();
                    IChildWindow window = workbench.ChildWindows.First(w => w.GetDocument() == first);
                    // The only differing field lives in cp_root_block, so that is the only block
                    // left under the first document's top node.
                    CollectionAssert.AreEqual(new[] { "cp_root_block" }, window.LeftView.TopNode.ChildNodes.Select(n => n.Text).ToArray());
                    compare.Close();
                }
            }
        }

        [Test]
        public void LabValueFormatsShowAndParseTheRawBytes()
        {
            // Field definition taken from the codeplug pool for version 7600 and this model, not
            // from a document.
            TetraCpField issi = (TetraCpField)CodeplugPoolSingleton.Instance.GetCodeplug("7600", Model).CpElementTable.GetRecord(Issi);
            byte[] raw = { 0x00, 0x00, 0x01, 0x0A };
            Formatter formatter = new Formatter();

            // Hex output always shows all 4 bytes as 8 digits.
            Assert.AreEqual("0x0000010A", formatter.FromCpValue(raw, issi, FormatterType.Hex));
            Assert.AreEqual("266", formatter.FromCpValue(raw, issi, FormatterType.Decimal));
            // Binary output is "0%" followed by 32 digits: 23 zeros and then 100001010, the 9 bits
            // of 0x10A = 266.
            Assert.AreEqual("0%" + new string('0', 23) + "100001010", formatter.FromCpValue(raw, issi, FormatterType.Binary));
            // Input shorter than the field is padded, so "0x10A" gives the full 4 bytes 00 00 01
            // 0A.
            CollectionAssert.AreEqual(raw, formatter.ToCpValue("0x10A", issi, FormatterType.Hex));
            CollectionAssert.AreEqual(raw, formatter.ToCpValue("266", issi, FormatterType.Decimal));
            // 4294967296 is 2^32, one more than the largest 32-bit unsigned value, so parsing it
            // overflows.
            Assert.Throws<OverflowException>(() => LabUtility.GetValueFromString(issi.CodeplugFieldType, "4294967296", FormatterType.Decimal));
        }

        #endregion

        #region Lab view grid edits

        /// <summary>
        /// Array field; its elements are reached by appending [index] to this path.
        /// </summary>
        private const string TuneTable = "/cp_all_t/cp_tune_block/tune_data/tune_table";

        /// <summary>The Lab grid of the window once the node of the path is selected, with the row of the field named.</summary>
        private static DataGridView LabGrid(IChildWindow window, string nodePath, string fieldName, out DataGridViewRow row)
        {
            ((LabLeftView)window.LeftView).FindNodeByDlPath(nodePath);
            // Lets the grid fill after the node selection, as in
            // LabGridEditWritesTheFieldBitsIntoTheImage.
            Application.DoEvents();
            DataGridView grid = (DataGridView)window.RightView.View.Controls.Find("dataGridView1", true).Single();
            row = grid.Rows.Cast<DataGridViewRow>().Single(r => fieldName.Equals(r.Cells[0].Value));
            // Makes the value cell current, so later keys and pastes act on the named row.
            grid.CurrentCell = row.Cells[1];
            return grid;
        }

        [Test]
        public void DeleteOnAnArrayRowLeavesTheArrayInTheImage()
        {
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                IDLDocument doc = FileNewUtility.CreateDocument("7600", Model);
                // Elements 0 to 4 get 10 to 14, so the array holds something that a wrongful clear
                // would change.
                for (int i = 0; i < 5; i++)
                {
                    doc.Root.GetField(TuneTable + "[" + i + "]").CPValue = 10 + i;
                }
                workbench.ShowDocument(doc);
                IChildWindow window = workbench.ActiveChildWindow;
                new LabModeCmd().Run();
                DataGridViewRow row;
                DataGridView grid = LabGrid(window, "/cp_all_t/cp_tune_block/tune_data", "tune_table", out row);
                // A clone keeps the bytes from before the key, because the bag returns the live
                // image; the reflected call that follows reaches the protected Control.OnKeyDown,
                // so Delete arrives without keyboard focus.
                byte[] before = (byte[])LabSwitchStatusBag.GetCodeplugImage(window).Clone();

                // The Delete key as the grid receives it, on the read-only value cell of the array row.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });

                // Every byte of the image is unchanged after Delete on the read-only array row.
                CollectionAssert.AreEqual(before, LabSwitchStatusBag.GetCodeplugImage(window));
            }
        }

        [Test]
        public void RejectedEditAfterAPasteKeepsThePastedValue()
        {
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                workbench.ShowDocument(FileNewUtility.CreateDocument("7600", Model));
                IChildWindow window = workbench.ActiveChildWindow;
                new LabModeCmd().Run();
                DataGridViewRow row;
                LabGrid(window, "/cp_all_t/cp_root_block/root_data", "issi", out row);
                Clipboard.SetText("0x0000010A");
                // Pastes through the right view's clipboard handler with no sender, as a menu
                // command would.
                window.RightView.ClipboardHandler.Paste(null, EventArgs.Empty);
                // The pasted text shows in the value cell before the rejected edit below.
                Assert.AreEqual("0x0000010A", row.Cells[1].Value);
                // CMsgDialog answers OK on its own while this is set, and the finally block resets
                // it so later tests get normal dialogs.
                CMsgDialog.UnattendedResult = DialogResult.OK;
                try
                {
                    // 0xZZ is not valid hex, so the edit is refused and its dialog is answered
                    // with OK.
                    row.Cells[1].Value = "0xZZ";
                }
                finally
                {
                    CMsgDialog.UnattendedResult = null;
                }

                byte[] image = LabSwitchStatusBag.GetCodeplugImage(window);
                int offset = Util.GetCpFieldOffset(LabSwitchStatusBag.GetCodeplugObj(window), Issi);
                // The image still holds the pasted 0x10A, not a cleared or partial value.
                CollectionAssert.AreEqual(new byte[] { 0x00, 0x00, 0x01, 0x0A }, image.Skip(offset).Take(4).ToArray());
            }
        }

        #endregion
    }
}
