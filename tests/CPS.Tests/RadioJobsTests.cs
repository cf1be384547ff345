/*
 * Drives radio jobs through the task manager against simulated radios listed in a settings file
 * that the fixture writes once. StartDeviceService clones entries of SimulatedRadios.xml, gives
 * each test its own cpu id in programming mode, points DeviceServiceManager at the new file and
 * waits until the last radio appears. RunTask is the shared path: it creates a named task for a
 * cpu id, runs it asynchronously while pumping the message loop, and fails if the task does not
 * finish or finishes with an error. Read and Release build on it and on device info polling. Other
 * tests open selection dialogs, use the serial port radio, or run the flash task directly under a
 * depot account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Tetra.Comm.CccProxy;
using Tetra.Comm.Interfaces;
using Tetra.RadioOperation;

namespace CPS.Tests
{
    /// <summary>
    /// 028's radio jobs over the stand-in radios (copies of the shipped big-endian 7301 and
    /// little-endian 7302 in programming mode, and the shipped radio on serial port COM3): change
    /// model, upgrade, restore from backup, write software, the ESN dialog, the switch-mode stress
    /// test, the select dialog's Start button, the serial port radio and Empty Radio Flash (Depot).
    /// </summary>
    [TestFixture]
    public class RadioJobsTests
    {
        /// <summary>
        /// Cpu id under which the serial port radio appears in the device manager; both serial
        /// tests look it up.
        /// </summary>
        private const string SerialRadio = "0A1B2C3D4E5F6073";
        /// <summary>
        /// Maps a test key such as "Restore" to the cpu id of its cloned radio; filled once by the
        /// fixture setup.
        /// </summary>
        private static readonly Dictionary<string, string> Radios = new Dictionary<string, string>();

        [TestFixtureSetUp]
        public void StartDeviceService()
        {
            System.Xml.XmlDocument shipped = new System.Xml.XmlDocument();
            shipped.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulatedRadios.xml"));
            System.Xml.XmlNodeList radios = shipped.DocumentElement.GetElementsByTagName("Radio");
            string settings = radios[2].OuterXml;
            // Each entry is key:index, and the index picks the Radio entry to clone; "Restore:1"
            // clones radios[1] with cpuId "RJTRestore", radioId "RRJTRestore" and location
            // "Port_RJTRestore".
            foreach (string name in new[] { "ChangeModel:0", "Upgrade:0", "Restore:1", "Software:1", "Stress:1" })
            {
                // Cloning leaves the loaded entries unchanged, so the same index can be cloned
                // more than once.
                System.Xml.XmlElement radio = (System.Xml.XmlElement)radios[int.Parse(name.Split(':')[1])].Clone();
                string cpuId = "RJT" + name.Split(':')[0];
                radio.SetAttribute("radioId", "R" + cpuId);
                radio.SetAttribute("cpuId", cpuId);
                radio.SetAttribute("location", "Port_" + cpuId);
                radio.SetAttribute("mode", "ProgMode");
                settings += radio.OuterXml;
                Radios[name.Split(':')[0]] = cpuId;
            }
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RadioJobsTests_radios.xml");
            // The root element sets reboot and identify delays of 100 ms for the simulated radios.
            File.WriteAllText(file, "<SimulatedRadios rebootDelayMs='100' identifyDelayMs='100'>" + settings + "</SimulatedRadios>");
            DeviceServiceManager.SettingsFile = file;
            // Polls up to 100 times at 50 ms, about 5 seconds, for the Stress radio, the last one
            // added; on timeout the loop ends without asserting.
            for (int i = 0; i < 100 && DeviceManagerSingleton.Instance.GetDeviceInfo(Radios["Stress"]) == null; i++)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>Runs the task on the radio and returns it once completed without error.</summary>
        private static BELVEVEX.TaskManager.ITask RunTask(string taskName, string cpuId, params object[] args)
        {
            BELVEVEX.TaskManager.ITask task = BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.CreateTask(taskName, cpuId);
            // Init is skipped when no arguments are given, as for read_task.
            if (args.Length > 0)
            {
                task.Init(args);
            }
            ManualResetEvent done = new ManualResetEvent(false);
            System.ComponentModel.RunWorkerCompletedEventArgs result = null;
            // The handler is attached before RunTaskAsync, so a task that completes at once is not
            // missed.
            task.RunWorkerCompleted += (s, e) => { result = e; done.Set(); };
            BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            DateTime end = DateTime.Now.AddSeconds(60);
            // Completion may be delivered through this thread's message loop, so DoEvents pumps it
            // between 50 ms waits; after 60 seconds the loop stops and the null check below fails.
            while (!done.WaitOne(50) && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Assert.IsNotNull(result, taskName + " ends");
            // On failure the assertion message is the task's exception text.
            Assert.IsNull(result.Error, result.Error == null ? null : result.Error.ToString());
            return task;
        }

        private static BELVEVEX.DL.Interface.IDLDocument Read(string cpuId)
        {
            return ((ReadRadioTask)RunTask("read_task", cpuId)).CodeplugDocument;
        }

        /// <summary>The software the radio reports once it is back from the reboot into new firmware.</summary>
        private static string Release(string cpuId, string expected)
        {
            CpsDeviceInfoEventArgs info = null;
            // Polls up to 100 times at 50 ms until the reported version equals expected; the last
            // value seen, or null, is returned so the caller's assertion shows what the radio
            // reported on timeout.
            for (int i = 0; i < 100 && (info == null || info.RadioVersion != expected); i++)
            {
                Thread.Sleep(50);
                info = DeviceManagerSingleton.Instance.GetDeviceInfo(cpuId);
            }
            return info == null ? null : info.RadioVersion;
        }

        [Test]
        public void ChangeModelWritesADefaultCodeplugOfTheTargetModel()
        {
            RunTask("change_model_task", Radios["ChangeModel"], "7302", false);
            Assert.AreEqual(7302, DeviceManagerSingleton.Instance.GetDeviceInfo(Radios["ChangeModel"]).ModelType, "the radio reports its new model");
            // Reading the radio back checks that the written codeplug is of the new model, not
            // just the reported device info.
            Assert.AreEqual("7302", Read(Radios["ChangeModel"]).RadioInfor.Model);
        }

        [Test]
        public void UpgradeOffersTheNewerShippedFirmwareAndFlashesIt()
        {
            MigrationPhoneInfo row = new MigrationPhoneInfo();
            row.CPUID = Radios["Upgrade"];
            // Initialize must fill the row from the radio and leave InitException null before its
            // values are used.
            row.Initialize();
            Assert.IsNull(row.InitException);
            StringAssert.EndsWith("R070010001.z19", row.DstSwPathName);
            // The row's computed target values are passed straight through as task arguments.
            RunTask("migration_phone_task", row.CPUID, row.TargetCP, row.DstModelType, row.DstSwPathName, row.MigrationToSw, row.TrueLanguages, false);
            Assert.AreEqual("R07.001.0001", Release(row.CPUID, "R07.001.0001"));
        }

        [Test]
        public void ALittleEndianRadioIsRestoredFromTheBackupOfItsRead()
        {
            // The read comes first so that a backup exists for Initialize to find.
            Read(Radios["Restore"]);
            RestoreRadioInfo row = new RestoreRadioInfo();
            row.CPUID = Radios["Restore"];
            row.Initialize();
            Assert.IsNull(row.InitException, "the backup is found with the radio's software");
            StringAssert.EndsWith("R070010001.z19", row.RestoreToSwFilePath);
            RunTask("restore_radio_task", row.CPUID, row.RestoreToCpFilePath, row.RestoreToSwFilePath, row.DestModelType, row.RestoreToCP.CPVer, false);
        }

        [Test]
        public void WriteSoftwareLeavesTheRadioWithTheFirmwareAndItsPacks()
        {
            RunTask("write_software_task", Radios["Software"], Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Firmware/R070010000.z19"), false, false);
            Assert.AreEqual("R07.001.0000", Release(Radios["Software"], "R07.001.0000"));
            // Connects with a 10000 ms timeout; DisconnectRadio sits in finally so the radio is
            // released even when the pack assertion fails.
            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(Radios["Software"], 10000);
            try
            {
                List<PackHeader> packs;
                PackHeader progPack;
                BELVEVEX.Base.RadioUtilFactory.Instance.ReadLanPacksInfo(radio, out packs, out progPack);
                Assert.IsNotEmpty(packs, "the packs read from the radio's flash");
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

        [Test]
        public void EsnDialogOpens()
        {
            using (ESNDisplayDlg dlg = new ESNDisplayDlg())
            {
                Assert.IsNotNull(dlg);
            }
        }

        [Test]
        public void SwitchModeStressTestRunsTheRoundsOfItsDialogAndShowsThem()
        {
            // Programming -> user mode, then user -> kernel mode with a read and a write there.
            BELVEVEX.TaskManager.ITask task = RunTask("stress_test_task_switch_mode", Radios["Stress"], false, false, false, false, 0, 0, 0, 2);
            // The last task argument is 2, and the description must end with the round counter
            // [2/2].
            StringAssert.EndsWith("[2/2]", ((BELVEVEX.TaskManager.AbstractTask)task).Description);
        }

        [Test]
        public void StartIsEnabledForARowTickedWhileTheRowsAreFilled()
        {
            using (ReadCPSelectRadioDlg dlg = new ReadCPSelectRadioDlg())
            {
                // The first row is ticked right after construction, while the rows may still be
                // filling; the loop then pumps up to 100 times at 20 ms waiting for Start to
                // enable.
                dlg.SelectedResultList[0].IsSelected = true;
                Button start = (Button)dlg.Controls.Find("_btnOK", true)[0];
                for (int i = 0; i < 100 && !start.Enabled; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.IsTrue(start.Enabled);
            }
        }

        [Test]
        public void WriteSoftwareRowOffersTheShippedFirmwareOnceItsRowIsFilled()
        {
            using (WriteSWSelectRadioDlg dlg = new WriteSWSelectRadioDlg())
            {
                DataGridView grid = (DataGridView)dlg.Controls.Find("_radioSelDataGridView", true)[0];
                dlg.Show();
                // Waits until the grid has rows and OK is enabled, so row 0 exists before its cell
                // is selected.
                for (int i = 0; i < 100 && (grid.Rows.Count == 0 || !((Button)dlg.Controls.Find("_btnOK", true)[0]).Enabled); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                grid.CurrentCell = grid.Rows[0].Cells["SelectedSW"];
                Assert.IsTrue(grid.BeginEdit(false));
                // The expected count is the number of .z19 files in Firmware plus one Browse
                // entry; two files would give 3 items.
                Assert.AreEqual(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Firmware"), "*.z19").Length + 1,
                    ((ComboBox)grid.EditingControl).Items.Count, "the firmware files of the platform and Browse");
            }
        }

        [Test]
        public void TheRadioOnASerialPortIsFoundThereAndRead()
        {
            // An unknown port must throw, and COM3 must be accepted.
            Assert.Throws<Pritatro.Common.Communication.TetraUtility.CCustomException>(() => BELVEVEX.Base.RadioUtilFactory.Instance.CreateUartRadio("COM9"));
            Assert.IsTrue(BELVEVEX.Base.RadioUtilFactory.Instance.CreateUartRadio("COM3"));
            // Waits up to 100 times 20 ms for the serial radio to register before its device info
            // is read.
            for (int i = 0; i < 100 && DeviceManagerSingleton.Instance.GetDeviceInfo(SerialRadio) == null; i++)
            {
                Thread.Sleep(20);
            }
            Assert.AreEqual("COM3", DeviceManagerSingleton.Instance.GetDeviceInfo(SerialRadio).DisplayName);
            Assert.AreEqual("7302", Read(SerialRadio).RadioInfor.Model);
        }

        /// <summary>
        /// Account manager that reports the account "depot" with a principal in the role "Depot",
        /// installed before EmptyRadioFlashCmd's visibility is checked.
        /// </summary>
        private class DepotAccount : BELVEVEX.ComFeature.Basic.AccountManager
        {
            public override string CurAccount
            {
                get { return "depot"; }
            }

            protected override System.Security.Principal.IPrincipal GetPrincipal()
            {
                return new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(CurAccount), new[] { "Depot" });
            }
        }

        [Test]
        public void EmptyRadioFlashBootsTheSerialRadioAndFlashesIt()
        {
            BELVEVEX.ComFeature.Basic.Account.AccountManagerSingleton.AccountManager = new DepotAccount();
            BELVEVEX.ComFeature.Basic.Account.AccountManagerSingleton.AccountManager.Login();
            Assert.IsTrue(new EmptyRadioFlashCmd().IsVisible);
            EmptyRadioFlashPara para = new EmptyRadioFlashPara
            {
                FwPathName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Firmware/R070010000.z19"),
                ComPortName = "COM3", RadioModel = "7302", WaitForBootMe = true,
            };
            List<string> log = new List<string>();
            // The DoWork arguments are kept outside the using block; a null Result after the run
            // means success, and the collected log becomes the failure message.
            System.ComponentModel.DoWorkEventArgs work = new System.ComponentModel.DoWorkEventArgs(null);
            using (EmptyRadioFlashTask task = new EmptyRadioFlashTask())
            {
                // log.Add is the log delegate, so every line the flash library writes ends up in
                // the list checked below.
                task.Init(para, null, new TI.AISLib.LogFxnDelegate(log.Add));
                int progress = 0;
                task.progressChangesHandler += (s, e) => progress++; // as the dialog does: a multicast handler
                // OnDoWork runs synchronously on this thread, so progress and Result are final
                // once it returns.
                task.OnDoWork(null, work);
                Assert.Greater(progress, 0);
            }
            Assert.IsNull(work.Result, string.Join("\n", log));
            Assert.Contains("(AIS Parse): Synchronised.\n", log, "the factory upstart kernel was booted over the port");
            // After flashing, the serial radio must come back reporting the written firmware and
            // read as model 7302.
            Assert.AreEqual("R07.001.0000", Release(SerialRadio, "R07.001.0000"));
            Assert.AreEqual("7302", Read(SerialRadio).RadioInfor.Model, "the radio reads the codeplug written");
        }
    }
}
