/*
 * Fixture setup copies SimulatedRadios.xml with every radio set to programming mode and points
 * DeviceServiceManager at the copy. It then waits for the BFON radio to be announced. Each test
 * logs in a RoleAccount first, and the per-test teardown clears both the account and workbench
 * singletons, so tests do not leak roles or windows to each other. Lab tests show a workbench
 * built from the shipped plug-in tree, open new documents, switch into lab mode with LabModeCmd
 * and work on the root data grid, checking the results against bytes of the codeplug image. Radio
 * tests run named tasks through the task manager by CPU id and read the S-record files they write
 * into the fixture's temporary folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic;
using BELVEVEX.ComFeature.Basic.Account;
using BELVEVEX.ConfigManager;
using BELVEVEX.ConfigManager.Modules;
using BELVEVEX.Controller;
using BELVEVEX.Controls;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.TaskManager;
using NUnit.Framework;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.CccProxy;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Basic;
using Tetra.Functional.Basic.SDS;
using Tetra.Functional.LabView;
using Tetra.Functional.Util;
using Tetra.RadioOperation;

namespace CPS.Tests
{
    /// <summary>
    /// Jobs behind the Lab and Depot roles: each test logs in an account of the role first (the
    /// edition's own account never has it). Lab grid editing, clipboard, compare and leaving lab
    /// mode on a shown workbench; packet manager, flash report, reset log and clean damaged flag
    /// on the shipped stand-in radios (in programming mode); the SDS service-file dialog.
    /// </summary>
    [TestFixture]
    public class RoleJobsTests
    {
        /// <summary>
        /// Root data node; the lab grid shows its fields by name in column 0.
        /// </summary>
        private const string RootData = "/cp_all_t/cp_root_block/root_data";
        private const string Issi = RootData + "/issi";
        /// <summary>
        /// CPU ids by which the device and task managers find radios from the settings file.
        /// </summary>
        private const string DesktopRadio = "0A1B2C3D4E5F6072";
        private const string BfonRadio = "0A1B2C3D4E5F6074";
        /// <summary>
        /// Per-run temporary folder for report files, deleted with its contents at fixture end.
        /// </summary>
        private string folder;

        /// <summary>An account in the given roles.</summary>
        private sealed class RoleAccount : AccountManager
        {
            private readonly string[] roles;

            public RoleAccount(string[] roles)
            {
                this.roles = roles;
            }

            public override string CurAccount
            {
                get { return "tester"; }
            }

            protected override IPrincipal GetPrincipal()
            {
                return new GenericPrincipal(new GenericIdentity("tester"), roles);
            }
        }

        [TestFixtureSetUp]
        public void StartDeviceService()
        {
            // The "N" format gives 32 hex digits without hyphens, so each run gets its own folder
            // name.
            folder = Path.Combine(Path.GetTempPath(), "RoleJobsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The shipped radios, in programming mode, beside the shipped settings (block files).
            XmlDocument radios = new XmlDocument();
            radios.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulatedRadios.xml"));
            foreach (XmlElement radio in radios.DocumentElement.GetElementsByTagName("Radio"))
            {
                // Every radio is put into programming mode, which the flash, erase and flag jobs
                // below run against.
                radio.SetAttribute("mode", "ProgMode");
            }
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RoleJobsTests_radios.xml");
            radios.Save(settings);
            // From here the device service takes its radios from the modified copy.
            DeviceServiceManager.SettingsFile = settings;
            // Polls at most 100 times at 50 ms, about 5 seconds, and moves on without failing if
            // the radio has not appeared.
            for (int i = 0; i < 100 && DeviceManagerSingleton.Instance.GetDeviceInfo(BfonRadio) == null; i++)
            {
                Thread.Sleep(50);
            }
        }

        [TestFixtureTearDown]
        public void RemoveFolder()
        {
            Directory.Delete(folder, true);
        }

        [TearDown]
        public void LogOut()
        {
            // Runs after every test, so each test starts logged out and without a workbench.
            AccountManagerSingleton.AccountManager = null;
            WorkbenchSingleton.Workbench = null;
        }

        private static void LogIn(params string[] roles)
        {
            AccountManager account = new RoleAccount(roles);
            // The account is installed as the current one before it logs in.
            AccountManagerSingleton.AccountManager = account;
            account.Login();
        }

        /// <summary>A shown main window with the shipped plug-in tree.</summary>
        private static frmDefaultWorkbench StartWorkbench()
        {
            // Set first, so that the workbench created next builds its menus, including the Edit
            // items used below, from the shipped tree.
            PlugInTreeSingleton.PlugInTree = new PlugInTree(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PlugInTreeSingleton.PlugInTreeFileName));
            frmDefaultWorkbench workbench = new frmDefaultWorkbench();
            WorkbenchSingleton.Workbench = workbench;
            // Shown so that its child windows and grids lay out and display rows.
            workbench.Show();
            return workbench;
        }

        /// <summary>Switches the active window into lab mode through the Lab menu's command (a Lab user's).</summary>
        private static void ToggleLabMode()
        {
            // The same command switches lab mode on and off; the Leaving test runs it twice.
            LabModeCmd command = new LabModeCmd();
            Assert.IsTrue(command.IsEnabled, "lab mode is offered to a Lab user");
            command.Run();
        }

        /// <summary>The lab grid of the window, showing the root data fields.</summary>
        private static DataGridView RootDataGrid(IChildWindow window)
        {
            ((LabLeftView)window.LeftView).FindNodeByDlPath(RootData);
            Application.DoEvents();
            // Searches nested controls, and Single fails unless exactly one grid of that name
            // exists.
            return (DataGridView)window.RightView.View.Controls.Find("dataGridView1", true).Single();
        }

        private static DataGridViewCell ValueCell(DataGridView grid, string field)
        {
            // Compares with field.Equals so that empty name cells do not throw; Single fails if
            // the field is missing or listed twice.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => field.Equals(r.Cells[0].Value)).Cells[1];
        }

        private static byte[] ImageBytes(IChildWindow window, string path, int count)
        {
            // Offset of the field inside the raw codeplug image; e.g. for issi with count 4 the
            // result is the four bytes starting there.
            int offset = Tetra.Functional.LabView.Util.GetCpFieldOffset(LabSwitchStatusBag.GetCodeplugObj(window), path);
            return LabSwitchStatusBag.GetCodeplugImage(window).Skip(offset).Take(count).ToArray();
        }

        private static MenuCommandItem EditMenuItem(Form workbench, string id)
        {
            // Copy and Paste are looked up by item name in the Edit drop-down of the window's only
            // menu strip.
            MenuStrip menu = workbench.Controls.OfType<MenuStrip>().Single();
            return (MenuCommandItem)((ToolStripMenuItem)menu.Items["Edit"]).DropDownItems[id];
        }

        /// <summary>Runs the task on the radio as the radio commands do and waits for its end.</summary>
        private static RunWorkerCompletedEventArgs RunTask(string taskName, string cpuId, params object[] args)
        {
            // Creates the task by registered name for the radio with that CPU id, then passes the
            // job arguments to Init.
            ITask task = TaskManagerSingleton.TaskManager.CreateTask(taskName, cpuId);
            task.Init(args);
            ManualResetEvent done = new ManualResetEvent(false);
            RunWorkerCompletedEventArgs result = null;
            // The handler is attached before the task starts, so a fast completion is not missed.
            task.RunWorkerCompleted += (s, e) => { result = e; done.Set(); };
            TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            // Waits in 50 ms slices, pumping messages so that events raised on the UI thread can
            // run, and gives up after 60 seconds.
            for (DateTime end = DateTime.Now.AddSeconds(60); !done.WaitOne(50) && DateTime.Now < end; )
            {
                Application.DoEvents();
            }
            // A null result means the task did not end within the time limit.
            Assert.IsNotNull(result, taskName + " ends");
            Assert.IsNull(result.Error, result.Error == null ? null : result.Error.ToString());
            return result;
        }

        /// <summary>The data of an S-record file from the flash report, in address order.</summary>
        private static byte[] SRecordData(string file)
        {
            // Only S3 lines carry data. Characters 2 to 3 give the byte count, which covers 4
            // address bytes, the data and 1 checksum byte, so the data is count minus 5 bytes
            // starting at character 12. E.g. count 0x15 gives 16 data bytes. The address field is
            // not read; records are joined in file order.
            return File.ReadAllLines(file).Where(l => l.StartsWith("S3", StringComparison.Ordinal))
                .SelectMany(l => Enumerable.Range(0, Convert.ToInt32(l.Substring(2, 2), 16) - 5)
                    .Select(i => Convert.ToByte(l.Substring(12 + 2 * i, 2), 16))).ToArray();
        }

        #region Lab view

        [Test]
        public void LabGridHexCellEditsInItsNumberBoxWhichRefusesNonHexDigits()
        {
            LogIn("Lab");
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                // The new document opens in a child window that becomes the active one.
                workbench.ShowDocument(FileNewUtility.CreateDocument("7500", "7301"));
                IChildWindow window = workbench.ActiveChildWindow;
                ToggleLabMode();
                DataGridView grid = RootDataGrid(window);
                grid.CurrentCell = ValueCell(grid, "issi");
                // BeginEdit(true) selects the cell text, and the cell's own editing control is
                // what the next line expects.
                Assert.IsTrue(grid.BeginEdit(true));
                NumberEditBox box = grid.EditingControl as NumberEditBox;
                Assert.IsNotNull(box, "the cell's own number box edits");

                box.Text = "0x1G";
                // The G is dropped and the remaining digit 1 is shown padded to eight hex digits.
                Assert.AreEqual("0x00000001", box.Text, "a non-hex digit is refused");
                box.Text = "0x10A";
                Assert.IsTrue(grid.EndEdit());

                // 0x10A is written to the image most significant byte first.
                CollectionAssert.AreEqual(new byte[] { 0x00, 0x00, 0x01, 0x0A }, ImageBytes(window, Issi, 4));
            }
        }

        [Test]
        public void EditCopyAndPasteHandOnToTheActiveLabViewsClipboardHandler()
        {
            LogIn("Lab");
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                workbench.ShowDocument(FileNewUtility.CreateDocument("7500", "7301"));
                IChildWindow window = workbench.ActiveChildWindow;
                MenuCommandItem copy = EditMenuItem(workbench, "Copy");
                MenuCommandItem paste = EditMenuItem(workbench, "Paste");
                Assert.AreEqual(Keys.Control | Keys.C, copy.ShortcutKeys);
                // Outside lab mode the copy command is disabled.
                Assert.IsFalse(((AbstractMenuCommand)copy.Command).IsEnabled, "the field grid offers no clipboard");

                ToggleLabMode();
                DataGridView grid = RootDataGrid(window);
                grid.CurrentCell = ValueCell(grid, "issi");
                // PerformClick runs the item's command as a menu click would.
                copy.PerformClick();
                grid.CurrentCell = ValueCell(grid, "home_mcc");
                Assert.IsTrue(((AbstractMenuCommand)paste.Command).IsEnabled);
                paste.PerformClick();

                // Both the grid text and the bytes in the image must match after the paste.
                Assert.AreEqual(ValueCell(grid, "issi").Value, ValueCell(grid, "home_mcc").Value);
                CollectionAssert.AreEqual(ImageBytes(window, Issi, 4), ImageBytes(window, RootData + "/home_mcc", 4));
            }
        }

        [Test]
        public void CompareNavigatesBothRestoredLabWindowsToTheSelectedField()
        {
            LogIn("Lab");
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                IDLDocument first = FileNewUtility.CreateDocument("7500", "7301");
                IDLDocument second = FileNewUtility.CreateDocument("7500", "7301");
                // Changing issi in the second document makes the two differ, so the comparison
                // lists that field.
                second.Root.GetField(Issi).CPValue = 2;
                workbench.ShowDocument(first);
                workbench.ShowDocument(second);
                // The compare command is visible to a Lab user once two documents are open.
                Assert.IsTrue(new CompareInLabModeCmd().IsVisible);

                using (CompareForm compare = new CompareForm(workbench, first, second, true))
                {
                    compare.Show();
                    ListView list = compare.Controls.OfType<ListView>().Single();
                    // Gives the form up to 200 message rounds to fill its difference list.
                    for (int i = 0; i < 200 && list.Items.Count == 0; i++)
                    {
                        Application.DoEvents();
                    }
                    // The windows were minimised while the views were rebuilt; back to normal, their
                    // grids show rows again, so a field below the first row can become current.
                    list.Items.Cast<ListViewItem>().Single(r => r.Text == Issi).Selected = true;
                    Application.DoEvents();

                    foreach (IChildWindow window in workbench.ChildWindows)
                    {
                        // Every open window is checked, not only the active one.
                        DataGridView grid = (DataGridView)window.RightView.View.Controls.Find("dataGridView1", true).Single();
                        Assert.Greater(grid.DisplayedRowCount(false), 0);
                        Assert.AreEqual("issi", grid.CurrentRow.Cells[0].Value);
                    }
                    compare.Close();
                }
            }
        }

        [Test]
        public void LeavingLabModeKeepsTheModifiedMarkOfALabEdit()
        {
            LogIn("Lab");
            using (frmDefaultWorkbench workbench = StartWorkbench())
            {
                IDLDocument doc = FileNewUtility.CreateDocument("7500", "7301");
                workbench.ShowDocument(doc);
                IChildWindow window = workbench.ActiveChildWindow;
                ToggleLabMode();
                // Marked clean after entering lab mode, so only the grid edit below can make it
                // dirty.
                doc.SetDocumentClean();
                DataGridView grid = RootDataGrid(window);
                grid.CurrentCell = ValueCell(grid, "issi");
                ValueCell(grid, "issi").Value = "0x0000010A";
                // The second toggle leaves lab mode, and the edit must survive that switch.
                ToggleLabMode();
                Assert.IsTrue(doc.IsDocumentDirty(), "the lab edit is still to be saved");
                // 0x0000010A is 266, now held by the field itself.
                Assert.AreEqual(266, Convert.ToInt32(doc.Root.GetField(Issi).CPValue));
            }
        }

        #endregion

        #region Radio jobs

        [Test]
        public void PacketManagerPackCellsOfferTheirRadiosPacks()
        {
            LogIn("Lab");
            // The packet manager command is visible to a Lab user.
            Assert.IsTrue(new PackManagerCmd().IsVisible);
            using (PackManagerDlg dialog = new PackManagerDlg())
            {
                dialog.Show();
                // Waits up to 30 seconds until the desktop radio's language choices have been
                // read.
                for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end
                     && !dialog.SelectedResultList.Any(r => r.CPUID == DesktopRadio && r.LanChoices != null); )
                {
                    Application.DoEvents();
                }
                DataGridView grid = dialog.Controls.Find("_radioSelDataGridView", true).OfType<DataGridView>().Single();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((PackManagerInfo)r.DataBoundItem).CPUID == DesktopRadio);
                // The language column of that radio's row is the cell under test.
                grid.CurrentCell = row.Cells["SelLanString"];
                Assert.IsTrue(grid.BeginEdit(false));

                // The cell offers that radio's own language packs.
                CollectionAssert.AreEqual(new[] { "English", "German" }, ((DataGridViewCheckBoxComboBoxCell)grid.CurrentCell).DataSource);
                // The editing control starts on the language the radio currently has.
                Assert.AreEqual("English", ((IDataGridViewEditingControl)grid.EditingControl).EditingControlFormattedValue);
                grid.CancelEdit();
            }
        }

        [Test]
        public void FlashReportOfTheCodeplugRegionHoldsTheRadiosCodeplug()
        {
            LogIn("Lab");
            Assert.IsTrue(new FlashReportCmd().IsVisible);
            string file = Path.Combine(folder, "codeplug.s19");
            // Writes the whole codeplug region of the desktop radio to an S-record file.
            RunTask("flash_report_task", DesktopRadio, CommConstants.MEM_REGION_CODEPLUG, file, 0u, 0u, 32u);

            byte[] data = SRecordData(file);
            // 0x100000 bytes is the full 1 MiB region.
            Assert.AreEqual(0x100000, data.Length);
            // 0xFF is the value of erased flash, so any other first byte means the region begins
            // with written data.
            Assert.AreNotEqual(0xFF, data[0], "the codeplug blocks start the region");
        }

        [Test]
        public void ResetLogRangeComesFromTheRadiosFdtAndIsExportedAndErased()
        {
            LogIn("Lab");
            Assert.IsTrue(new ResetLogCmd().IsVisible);
            ResetLogRadioInfo info = new ResetLogRadioInfo { CPUID = DesktopRadio };
            // Initialize reads the log range for this radio and sets the address strings checked
            // next.
            info.Initialize();
            Assert.AreEqual("0Xf0000", info.StartAddress);
            Assert.AreEqual("0X100000", info.EndAddress);

            string file = Path.Combine(folder, "resetlog.s19");
            // Exports the log range reported above.
            RunTask("flash_report_task", DesktopRadio, CommConstants.MEM_REGION_FLASH_RANGE, file, 0xF0000u, 0x100000u, 32u);
            // The data is decoded as ASCII text so that the log entries can be searched.
            StringAssert.Contains(" reset: ", System.Text.Encoding.ASCII.GetString(SRecordData(file)), "the radio logged its resets");

            // erase_task takes its addresses as strings, and int.ToString gives them in decimal.
            RunTask("erase_task", DesktopRadio, CommConstants.MEM_REGION_FLASH_RANGE, (0xF0000).ToString(), (0x100000).ToString());
            RunTask("flash_report_task", DesktopRadio, CommConstants.MEM_REGION_FLASH_RANGE, file, 0xF0000u, 0xFFFFFu, 32u);
            // Every byte read back after the erase must be 0xFF.
            Assert.IsTrue(SRecordData(file).All(b => b == 0xFF), "the log is erased");
        }

        [Test]
        public void CleanDamagedFlagClearsTheFlagOfADamagedRadioOfTheBfonLine()
        {
            // The clean-flag job belongs to the Depot role.
            LogIn("Depot");
            Assert.IsTrue(new CleanDamagedFlagCmd().IsVisible);
            CleanDamagedRadioInfo bfon = new CleanDamagedRadioInfo { CPUID = BfonRadio };
            CleanDamagedRadioInfo milan = new CleanDamagedRadioInfo { CPUID = DesktopRadio };
            bfon.Initialize();
            milan.Initialize();
            Assert.IsNull(bfon.InitException);
            // Bit 0 of the health state marks the damaged partition.
            Assert.AreEqual(1, bfon.HealthState & 1, "the partition is marked damaged");
            // The desktop radio is turned down during Initialize with this error code, so only the
            // BFON line's radio is accepted.
            Assert.AreEqual(ROErrorCode.ROB_CHANGE_MODEL_UNSUPPORTED.ToString(), ((Pritatro.Common.Communication.TetraUtility.CCustomException)milan.InitException).ErrorID);

            RunTask("clean_damaged_flag_task", BfonRadio);
            // The radio restarts and is announced again with its partition health.
            for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end
                 && (DeviceManagerSingleton.Instance.GetDeviceInfo(BfonRadio) == null || DeviceManagerSingleton.Instance.GetDeviceInfo(BfonRadio).PartionHealthState != 0); )
            {
                Thread.Sleep(50);
            }
            Assert.AreEqual(0, DeviceManagerSingleton.Instance.GetDeviceInfo(BfonRadio).PartionHealthState);
        }

        #endregion

        #region SDS service file

        [Test]
        public void SdsServiceFileModelColumnOffersTheSdsModelsInItsCells()
        {
            LogIn("Lab");
            // The SDS service-file command is visible to a Lab user.
            Assert.IsTrue(new ApplySDSCmd().IsVisible);
            using (ApplySDSFrm form = new ApplySDSFrm())
            {
                form.Show();
                // Lets the form finish loading its grid before the first row is read.
                Application.DoEvents();
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)form.GridViewModels.Rows[0].Cells[form.ColumnModels.Index];
                // The model used by the document tests above is among the cell's choices.
                CollectionAssert.Contains((System.Collections.IList)cell.DataSource, "7301(M2E Mobile)");
            }
        }

        #endregion
    }
}
