/*
 * Integration tests that drive radio operations against the device service, which is pointed at a
 * settings file of simulated radios built once by StartDeviceService. That file holds four radios
 * generated by Radio(), the first two Radio entries of SimulatedRadios.xml, and a renamed copy of
 * the first of those. Every test shares this one service and its radio list through
 * DeviceManagerSingleton. Several tests subscribe to DeviceChangedEvent, or run a named task
 * through the task manager, and then block on a ManualResetEvent with a timeout until the expected
 * event or completion arrives. Singleton events are unsubscribed in finally blocks so that no
 * handler outlives its test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NUnit.Framework;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.CccProxy;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util.Version;
using Tetra.RadioOperation;
using Tetra.RadioOperation.Criteria;

namespace CPS.Tests
{
    /// <summary>
    /// 028's own code over the stand-in device service: the auto-start indicator, switching all
    /// radios to application mode, the read selection and ESN rows, the radio panel's context
    /// menu, partner highlight and detach delay of the radio window, the SUK choice of a
    /// migration, authenticating a locked radio and setting a radio password. Needs the data
    /// files (Packs, Languages, PlugInTree.xml) next to the tests.
    /// </summary>
    [TestFixture]
    public class RadioOperationTests
    {
        /// <summary>
        /// Radio() turns each of the first four ids into a full entry, deriving radio id, port
        /// location, TEI and ESN from it. PasswordRadio instead becomes the radioId, cpuId and
        /// location of the cloned shipped radio.
        /// </summary>
        private const string AppModeRadio = "ROT0000000000001";
        private const string IndicatorRadio = "ROT0000000000002";
        private const string PowerOffRadio = "ROT0000000000003";
        private const string LockedRadio = "ROT0000000000004";
        private const string PasswordRadio = "ROT0000000000005";
        /// <summary>
        /// Filled in StartDeviceService with the cpuId of the first two Radio elements of
        /// SimulatedRadios.xml. Indexes 0 and 1 are the radio argument of the read/write test
        /// cases.
        /// </summary>
        private static readonly string[] ShippedRadios = new string[2];

        /// <summary>
        /// Runs once before any test of the fixture. Every test depends on the radios it announces.
        /// </summary>
        [TestFixtureSetUp]
        public void StartDeviceService()
        {
            // The shipped radios (big-endian 7301, little-endian 7302, each with a default codeplug) in
            // programming mode, beside the shipped settings so that their block files are found.
            System.Xml.XmlDocument shipped = new System.Xml.XmlDocument();
            shipped.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulatedRadios.xml"));
            string radios = string.Empty;
            for (int i = 0; i < 2; i++)
            {
                // The loop relies on the shipped file holding at least two Radio elements.
                // Indexing past the last one returns null and the cast element then fails.
                System.Xml.XmlElement radio = (System.Xml.XmlElement)shipped.DocumentElement.GetElementsByTagName("Radio")[i];
                // The mode is overwritten whatever the shipped file says, so both shipped radios
                // start in programming mode like the generated ones.
                radio.SetAttribute("mode", "ProgMode");
                ShippedRadios[i] = radio.GetAttribute("cpuId");
                radios += radio.OuterXml;
            }
            // A copy of the 7301 on its own port, whose radio password is set.
            System.Xml.XmlElement copy = (System.Xml.XmlElement)shipped.DocumentElement.GetElementsByTagName("Radio")[0].Clone();
            foreach (string attribute in new[] { "radioId", "cpuId", "location" })
            {
                // All three identity attributes get the same string, so the copy cannot collide
                // with the original's radio id, CPU id or port.
                copy.SetAttribute(attribute, PasswordRadio);
            }
            radios += copy.OuterXml;
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RadioOperationTests_radios.xml");
            // Entries are written in order: the generated radios, then the shipped ones, then the
            // copy. The locked radio's empty password='' is replaced by 'secret', the password the
            // authenticate test passes.
            File.WriteAllText(settings, "<SimulatedRadios rebootDelayMs='100'>" + Radio(AppModeRadio) + Radio(IndicatorRadio) + Radio(PowerOffRadio) + Radio(LockedRadio).Replace("password=''", "password='secret'") + radios + "</SimulatedRadios>");
            DeviceServiceManager.SettingsFile = settings;
            // The radios are announced from the service's thread once identified.
            for (int i = 0; i < 100 && DeviceManagerSingleton.Instance.GetDeviceInfo(ShippedRadios[1]) == null; i++)
            {
                // Polls up to 100 times at 50 ms, about 5 s, for the second shipped radio. If it
                // never appears, setup still returns and the tests' own "announced at discovery"
                // asserts fail instead.
                Thread.Sleep(50);
            }
        }

        private static string Radio(string cpuId)
        {
            // The attributes are single-quoted so the text can be concatenated into the root
            // element without escaping. For example, Radio("ROT0000000000001") gives radioId
            // 'RROT0000000000001', location 'Port_ROT0000000000001', tei equal to the id and esn
            // 'ESNROT0000000000001'. The exact text password='' is what StartDeviceService
            // replaces.
            return "<Radio radioId='R" + cpuId + "' cpuId='" + cpuId + "' location='Port_" + cpuId + "' mode='ProgMode' " +
                "tei='" + cpuId + "' esn='ESN" + cpuId + "' softwareVersion='1.2.3' flashSize='0x10000' codeplugAddress='0x8000' " +
                "codeplugSize='0x4000' password='' hwId='1316' flashId='0x00010001' model='7301' codeplugVersion='7500'/>";
        }

        /// <summary>Waits until the radio is announced (attached) in the mode.</summary>
        private static bool AnnouncedIn(string cpuId, DeviceMode mode, Action action)
        {
            ManualResetEvent announced = new ManualResetEvent(false);
            EventHandler<DeviceChangedEventArgs> handler = (s, e) =>
            {
                // Only an Attached event carrying this CPU id in the requested mode counts. A
                // detach, or an attach in another mode, leaves the event unset.
                if (e.AttachType == DeviceEventType.Attached && e.HwInfoList.Exists(hw => hw.Key == cpuId && hw.Value.DeviceMode == mode))
                {
                    announced.Set();
                }
            };
            // The handler is registered before action runs, so an announcement raised during the
            // action is not missed. The method returns false after 15 s without one.
            DeviceManagerSingleton.Instance.DeviceChangedEvent += handler;
            try
            {
                action();
                return announced.WaitOne(15000);
            }
            finally
            {
                DeviceManagerSingleton.Instance.DeviceChangedEvent -= handler;
            }
        }

        [Test]
        public void RadioIndicatorSwitchesARadioAttachedInMasterModeToProgrammingMode()
        {
            Assert.IsNotNull(DeviceManagerSingleton.Instance.GetDeviceInfo(IndicatorRadio), "announced at discovery");
            // The indicator is started before the radio changes mode, so it is running when the
            // radio reappears.
            new RadioIndicator().Run();
            bool switched = AnnouncedIn(IndicatorRadio, DeviceMode.ProgMode, () =>
            {
                IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(IndicatorRadio, 10000);
                // The radio is sent to master mode, but the awaited event is a ProgMode attach,
                // which the indicator must cause.
                radio.SwitchMode(DeviceMode.MasterMode, false, false);
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            });
            Assert.IsTrue(switched, "the indicator switched the radio into programming mode");
        }

        [Test]
        public void PowerOffTaskOfThePanelMenuDetachesTheRadio()
        {
            Assert.IsNotNull(DeviceManagerSingleton.Instance.GetDeviceInfo(PowerOffRadio), "announced at discovery");
            // Hand-built rather than done with AnnouncedIn, because that helper only matches
            // attaches.
            ManualResetEvent detached = new ManualResetEvent(false);
            EventHandler<DeviceChangedEventArgs> handler = (s, e) =>
            {
                if (e.AttachType == DeviceEventType.Detached && e.HwInfoList.Exists(hw => hw.Key == PowerOffRadio))
                {
                    detached.Set();
                }
            };
            DeviceManagerSingleton.Instance.DeviceChangedEvent += handler;
            try
            {
                // The task is not awaited. Success is judged only by the Detached event within 15
                // s.
                BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.RunTaskAsync(
                    BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.CreateTask("turn_off_radio_task", PowerOffRadio));
                Assert.IsTrue(detached.WaitOne(15000), "the powered-off radio detaches");
            }
            finally
            {
                DeviceManagerSingleton.Instance.DeviceChangedEvent -= handler;
            }
        }

        /// <summary>Runs the task on the radio and returns its completion, which has no error.</summary>
        private static System.ComponentModel.RunWorkerCompletedEventArgs RunTask(string taskName, string cpuId, params object[] args)
        {
            System.ComponentModel.RunWorkerCompletedEventArgs result = RunTaskToEnd(taskName, cpuId, args);
            // The error's text becomes the failure message, so a failing task shows its exception
            // in the test output.
            Assert.IsNull(result.Error, result.Error == null ? null : result.Error.ToString());
            return result;
        }

        /// <summary>Runs the task on the radio and returns its completion.</summary>
        private static System.ComponentModel.RunWorkerCompletedEventArgs RunTaskToEnd(string taskName, string cpuId, params object[] args)
        {
            BELVEVEX.TaskManager.ITask task = BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.CreateTask(taskName, cpuId);
            // Init is called only when arguments are given. Tasks such as read_task run without
            // it.
            if (args.Length > 0)
            {
                task.Init(args);
            }
            ManualResetEvent done = new ManualResetEvent(false);
            System.ComponentModel.RunWorkerCompletedEventArgs result = null;
            // Subscribed before RunTaskAsync, so a completion that arrives quickly is still
            // captured.
            task.RunWorkerCompleted += (s, e) => { result = e; done.Set(); };
            BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            // The completion comes back through the thread's context (a WinForms one once a panel was made).
            DateTime end = DateTime.Now.AddSeconds(60);
            // Waits in 50 ms slices and pumps messages between them. A plain WaitOne would block
            // the thread whose context must run the completion. After 60 s the result is still
            // null and the assert below fails.
            while (!done.WaitOne(50) && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            Assert.IsNotNull(result, taskName + " ends");
            return result;
        }

        [TestCase(0, "7301")]
        [TestCase(1, "7302")]
        public void ReadWriteAndReadAgainTheCodeplugOfABigOrLittleEndianRadio(int radio, string model)
        {
            Assert.IsNotNull(DeviceManagerSingleton.Instance.GetDeviceInfo(ShippedRadios[radio]), "announced at discovery");
            // `as` yields null when the result is not a document, which the next assert reports.
            BELVEVEX.DL.Interface.IDLDocument doc = RunTask("read_task", ShippedRadios[radio]).Result as BELVEVEX.DL.Interface.IDLDocument;
            Assert.IsNotNull(doc, "the task's result is the codeplug document");
            Assert.AreEqual("7500", doc.RadioInfor.Version);
            Assert.AreEqual(model, doc.RadioInfor.Model);
            Assert.AreEqual("1", doc.Root.GetField("/cp_all_t/cp_root_block/header/ID").CPValue.ToString(), "block headers as in a new codeplug");
            Assert.IsFalse(doc.IsDocumentDirty(), "a codeplug read from the radio opens unmodified");
            // Written as from the workbench (the write checks look at its active window), with no window to refresh.
            using (BELVEVEX.Gui.frmDefaultWorkbench workbench = new BELVEVEX.Gui.frmDefaultWorkbench())
            {
                // The workbench is cleared again before it is disposed, so later tests do not find
                // a disposed workbench.
                BELVEVEX.Base.WorkbenchSingleton.Workbench = workbench;
                // The document just read is passed as the codeplug to write back to the same
                // radio.
                RunTask("write_task", ShippedRadios[radio], doc, null, true);
                BELVEVEX.Base.WorkbenchSingleton.Workbench = null;
            }
            // Reading again checks that the written codeplug still parses as the same model and
            // opens clean.
            doc = RunTask("read_task", ShippedRadios[radio]).Result as BELVEVEX.DL.Interface.IDLDocument;
            Assert.AreEqual(model, doc.RadioInfor.Model, "the written codeplug reads back");
            Assert.IsFalse(doc.IsDocumentDirty(), "a codeplug read from a radio opens unmodified");
        }

        [Test]
        public void AnEditedCodeplugWhoseWriteFailsKeepsItsUnsavedMark()
        {
            BELVEVEX.DL.Interface.IDLDocument doc = RunTask("read_task", ShippedRadios[0]).Result as BELVEVEX.DL.Interface.IDLDocument;
            // The document is marked dirty first, so the final assert can tell whether the failed
            // write cleared the mark.
            doc.SetModifyFlag();
            // Written to the other radio, whose CPU id is not the codeplug's: the safety check stops the write.
            using (BELVEVEX.Gui.frmDefaultWorkbench workbench = new BELVEVEX.Gui.frmDefaultWorkbench())
            {
                BELVEVEX.Base.WorkbenchSingleton.Workbench = workbench;
                // RunTaskToEnd is used here because RunTask would fail the test on the error this
                // case expects.
                Assert.IsNotNull(RunTaskToEnd("write_task", ShippedRadios[1], doc, null, true).Error, "the write fails");
                BELVEVEX.Base.WorkbenchSingleton.Workbench = null;
            }
            Assert.IsTrue(doc.IsDocumentDirty(), "the edit is still unsaved");
        }

        [Test]
        public void AuthenticateOffersARadioWhosePasswordWasNotGivenAndItsPasswordUnlocksIt()
        {
            using (UnknownRadioInfoBase row = new UnknownRadioInfoBase())
            {
                row.CPUID = LockedRadio;
                // Initialize fills the row from the device service. A null InitException means the
                // radio qualified as a row.
                row.Initialize();
                Assert.IsNull(row.InitException, "the locked radio is a row of Radio > Authenticate Radio");
            }
            // The password matches the one written into the locked radio's entry in
            // StartDeviceService.
            RunTask("authenticate_radio_task", LockedRadio, "secret");
            Assert.AreEqual(RadioPwdAuthState.AUTH_OK, DeviceManagerSingleton.Instance.GetDeviceInfo(LockedRadio).PwdAuthState);
        }

        [Test]
        public void SetRadioPasswordDialogTakesAPasswordWithoutAScopeToChooseAndItsTaskSetsItOnTheRadio()
        {
            object[] args;
            bool closed = false;
            using (SetRadioPasswordDlg dlg = new SetRadioPasswordDlg())
            {
                dlg.FormClosed += (s, e) => closed = true;
                // The dialog is shown so its controls exist and Close raises FormClosed.
                dlg.Show();
                // The text boxes are found by control name and filled as a user would, before the
                // dialog's properties are read.
                dlg.Controls.Find("textBoxNewPassword", true)[0].Text = "abc";
                dlg.Controls.Find("textBoxConfirmNewPassword", true)[0].Text = "abc";
                // The arguments are collected while the dialog is still alive, in the order the
                // task's Init receives them. The fourth is the literal false.
                args = new object[] { dlg.TextBoxNewRadioPassword, dlg.OldCodeplugPassword, dlg.pFlag, false, dlg.MixedProtectionMode };
                // DialogResult is set before Close. The closed flag then shows whether closing
                // with OK went through.
                dlg.DialogResult = System.Windows.Forms.DialogResult.OK;
                dlg.Close();
            }
            Assert.IsTrue(closed, "OK is accepted");
            RunTask("set_radio_password_task", PasswordRadio, args);
            Assert.AreEqual(RadioPwdAuthState.AUTH_OK, DeviceManagerSingleton.Instance.GetDeviceInfo(PasswordRadio).PwdAuthState, "the radio holds the password");
        }

        [Test]
        public void SwitchToAppModeCmdSwitchesAConnectedRadioToApplicationMode()
        {
            Assert.IsNotNull(DeviceManagerSingleton.Instance.GetDeviceInfo(AppModeRadio), "announced at discovery");
            // The lambda runs inside AnnouncedIn after its handler is registered, so the
            // re-announcement in Application mode is caught.
            Assert.IsTrue(AnnouncedIn(AppModeRadio, DeviceMode.Application, () => new SwitchToAppModeCmd().Run()),
                "the radio is announced again in application mode");
        }

        [Test]
        public void ReadSelectionDialogListsTheAttachedRadios()
        {
            using (ReadCPSelectRadioDlg dlg = new ReadCPSelectRadioDlg())
            {
                // The selection is copied into a List only to use Exists.
                Assert.IsTrue(new List<RadioInfoBase>(dlg.SelectedResultList).Exists(row => row.CPUID == AppModeRadio));
            }
        }

        [Test]
        public void EsnRowOfAnAttachedRadioShowsItsEsnAndAGoneRadioIsNotApplicable()
        {
            using (ESNDisplayRadioInfo row = new ESNDisplayRadioInfo())
            {
                row.CPUID = AppModeRadio;
                row.Initialize();
                Assert.IsNull(row.InitException);
                // Both expected values follow from Radio(): the esn is "ESN" plus the id, and the
                // tei is the id itself.
                Assert.AreEqual("ESN" + AppModeRadio, row.ESN);
                Assert.AreEqual(AppModeRadio, row.TEI);
            }
            using (RadioInfoBase gone = new RadioInfoBase())
            {
                // No settings entry has this id, so the service never announces it.
                gone.CPUID = "ROT_NOT_ATTACHED";
                gone.Initialize();
                Assert.IsFalse(gone.Applicable, "a radio that is not attached cannot be selected");
            }
        }

        [Test]
        public void KeepAliveSenderOfADetachedRadioThrowsWithoutLeavingItsTimerRunning()
        {
            // The sender is built in place so that its timer can be seen after the constructor throws.
            object sender = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(KeepAliveMessageSender));
            // Wraps an id the service never announced, so the constructor sees a detached radio.
            IRadio radio = new Tetra.Comm.Proxy.RadioHL(new CpsDeviceInfoEventArgs { CpuID = "ROT_NOT_ATTACHED" });
            // Invoking the constructor through reflection wraps its exception in
            // TargetInvocationException. The exception it actually threw is InnerException.
            System.Reflection.TargetInvocationException thrown = Assert.Throws<System.Reflection.TargetInvocationException>(
                () => typeof(KeepAliveMessageSender).GetConstructor(new[] { typeof(IRadio) }).Invoke(sender, new object[] { radio }));
            Assert.IsInstanceOf<Pritatro.Common.Communication.TetraUtility.CCustomException>(thrown.InnerException, "a detached radio fails the task");
            // Reads the private _timer field by reflection. Either no timer was created (null) or
            // it is stopped, and both pass.
            System.Timers.Timer timer = (System.Timers.Timer)typeof(KeepAliveMessageSender).GetField("_timer",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(sender);
            Assert.IsTrue(timer == null || !timer.Enabled, "no timer keeps sending to the radio that nobody can dispose");
        }

        [Test]
        public void RadioPanelContextMenuHoldsTheCommandsOfThePlugInTreePath()
        {
            using (RadioPanel panel = new RadioPanel())
            {
                // Describes the panel's radio directly, so the menu is built without a device
                // lookup.
                panel.Init(new RadioPanelInfor { CPUID = AppModeRadio, TEI = AppModeRadio, ModelType = 7301, RadioPID = "9001",
                    RadioDisplayName = "Port_1", RadioMode = DeviceMode.Program, HwIdIsValid = true, HwId = 1316 });
                List<string> items = new List<string>();
                foreach (System.Windows.Forms.ToolStripItem item in panel.ContextMenuStrip.Items)
                {
                    items.Add(item.Name);
                }
                // Only checks that these five names are present. Extra items and their order do
                // not matter.
                CollectionAssert.IsSubsetOf(new[] { "ReadPhone", "WritePhone", "AuthenticatePhone", "PowerOff", "Disconnect" }, items);
            }
        }

        [Test]
        public void PartnerHighlightReachesOtherPanelsOnlyWithBothLocations()
        {
            List<HighLighPartnersEventArgs> seen = new List<HighLighPartnersEventArgs>();
            EventHandler<HighLighPartnersEventArgs> handler = (s, e) => seen.Add(e);
            HighLightHelper.Instance.OneOfPartnersIsSelected += handler;
            try
            {
                // Only the first call names a partner location. The second, with an empty partner,
                // must raise nothing, so seen holds exactly one event.
                HighLightHelper.Instance.NotifyOtherPartners("Port_1", "Mobile_1", MouseAction.MouseEnter);
                HighLightHelper.Instance.NotifyOtherPartners("Port_1", string.Empty, MouseAction.MouseEnter);
                Assert.AreEqual(1, seen.Count);
                Assert.AreEqual("Mobile_1", seen[0].PartnerUniqueLocation);
                Assert.AreEqual(MouseAction.MouseEnter, seen[0].MouseAction);
            }
            finally
            {
                // Removed because HighLightHelper is a singleton shared with every later test.
                HighLightHelper.Instance.OneOfPartnersIsSelected -= handler;
            }
        }

        [Test]
        public void FlashstrapDetachIsHeldUntilTheDelayPassed()
        {
            UsbVcomHwProfile profile = new UsbVcomHwProfile { PhysicalLocation = "Port_Flashstrap" };
            // The detach is added once and then queried with different delays. A delay of 3600
            // does not yet return it. A delay of 0 returns it and takes it off the list, so a
            // second call with 0 no longer returns it.
            FlashstrapPnPMsgMgr.Instance.AddFlashstrapDetachMessage(profile);
            Assert.IsFalse(FlashstrapPnPMsgMgr.Instance.GetRemoveList(3600).Contains(profile), "held during the delay");
            Assert.IsTrue(FlashstrapPnPMsgMgr.Instance.GetRemoveList(0).Contains(profile), "released after it");
            Assert.IsFalse(FlashstrapPnPMsgMgr.Instance.GetRemoveList(0).Contains(profile), "released once");
        }

        [Test]
        public void SukItemIsChosenByHardwareIdAndBootLoaderRanges()
        {
            // The parser yields one item: hardware id 1316 with boot-loader ranges 1.0.0–1.9.9 and
            // 2.0.0–2.9. Every radio built by Radio(), including AppModeRadio, has hwId 1316.
            SukConfiguration configuration = new SukConfiguration(new FixedSukParser(
                new SukConfigurationItem(new HwIdListCriterion(new uint[] { 1316 }),
                    new BootLoaderVersionRangeCriterion(new BootLoaderVersion("1.0.0"), new BootLoaderVersion("1.9.9")),
                    new BootLoaderVersionRangeCriterion(new BootLoaderVersion("2.0.0"), new BootLoaderVersion("2.9")),
                    "suk_1316.s19")));
            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(AppModeRadio, 10000);
            try
            {
                // 1.2.10 lies in the first range because 2 ≤ 9 compares as a number. 2.9.0 is
                // accepted against the upper bound 2.9.
                Assert.IsNotNull(configuration.GetConfigurationItem(radio, new BootLoaderVersion("1.2.10"), new BootLoaderVersion("2.9.0")));
                // 2.10.0 is above 2.9 because 10 > 9 as numbers. A text comparison would have put
                // it below 2.9.
                Assert.IsNull(configuration.GetConfigurationItem(radio, new BootLoaderVersion("1.2.10"), new BootLoaderVersion("2.10.0")),
                    "versions compare part by part as numbers");
                // The constructor rejects a range whose lower bound is above its upper bound.
                Assert.Throws<ArgumentException>(() => new BootLoaderVersionRangeCriterion(new BootLoaderVersion("2.0"), new BootLoaderVersion("1.0")));
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

        /// <summary>
        /// Parse returns the same array every time, so SukConfiguration sees only the items given
        /// here and reads no file.
        /// </summary>
        private class FixedSukParser : ISukConfigurationParser
        {
            private readonly SukConfigurationItem[] _items;

            public FixedSukParser(params SukConfigurationItem[] items)
            {
                _items = items;
            }

            public SukConfigurationItem[] Parse()
            {
                return _items;
            }
        }
    }
}
