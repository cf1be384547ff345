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
    /// menu, partner highlight and detach delay of the radio window, and the SUK choice of a
    /// migration. Needs the data files (Packs, Languages, PlugInTree.xml) next to the tests.
    /// </summary>
    [TestFixture]
    public class RadioOperationTests
    {
        private const string AppModeRadio = "ROT0000000000001";
        private const string IndicatorRadio = "ROT0000000000002";
        private const string PowerOffRadio = "ROT0000000000003";
        private const string ReadRadio = "ROT0000000000004";

        [TestFixtureSetUp]
        public void StartDeviceService()
        {
            string settings = Path.Combine(Path.GetTempPath(), "RadioOperationTests_radios.xml");
            File.WriteAllText(settings, "<SimulatedRadios rebootDelayMs='100'>" + Radio(AppModeRadio) + Radio(IndicatorRadio) + Radio(PowerOffRadio) + Radio(ReadRadio).Replace("0x10000", "0x200000").Replace("0x4000", "0x100000").Replace("/>", ">" + DefaultCodeplugBlocks() + "</Radio>") +
                "</SimulatedRadios>");
            DeviceServiceManager.SettingsFile = settings;
            // The radios are announced from the service's thread once identified.
            for (int i = 0; i < 100 && DeviceManagerSingleton.Instance.GetDeviceInfo(ReadRadio) == null; i++)
            {
                Thread.Sleep(50);
            }
        }

        private static string Radio(string cpuId)
        {
            return "<Radio radioId='R" + cpuId + "' cpuId='" + cpuId + "' location='Port_" + cpuId + "' mode='Normal' " +
                "tei='" + cpuId + "' esn='ESN" + cpuId + "' softwareVersion='1.2.3' flashSize='0x10000' codeplugAddress='0x8000' " +
                "codeplugSize='0x4000' password='' hwId='1316' flashId='0x00010001' model='7301' codeplugVersion='7500'/>";
        }

        /// <summary>The blocks of a default 7301/7500 codeplug (split by 028's FDIAdapter), as CodeplugBlock elements.</summary>
        private static string DefaultCodeplugBlocks()
        {
            byte[] image = BELVEVEX.Tetra.CP.Utility.TetraCpUtility.GetDefaultCpImage("7500", 7301);
            // root_data after the 2-byte block header: model_type (U16 at 8), model_num (16 chars at 14).
            image[10] = 7301 >> 8;
            image[11] = 7301 & 0xFF;
            byte[] modelNumber = System.Text.Encoding.ASCII.GetBytes(
                BELVEVEX.Tetra.PackManager.ModelHandlerFactorySingleton.GetInstance().GetModel(7301).ModelNumber);
            Array.Copy(modelNumber, 0, image, 16, Math.Min(16, modelNumber.Length));
            string blocks = string.Empty;
            foreach (KeyValuePair<ushort, byte[]> block in new FDIAdapter().SplitBlock(image, true))
            {
                string file = "RadioOperationTests_block" + block.Key + ".bin";
                File.WriteAllBytes(Path.Combine(Path.GetTempPath(), file), block.Value);
                blocks += "<CodeplugBlock id='" + block.Key + "' file='" + file + "'/>";
            }
            return blocks;
        }

        /// <summary>Waits until the radio is announced (attached) in the mode.</summary>
        private static bool AnnouncedIn(string cpuId, DeviceMode mode, Action action)
        {
            ManualResetEvent announced = new ManualResetEvent(false);
            EventHandler<DeviceChangedEventArgs> handler = (s, e) =>
            {
                if (e.AttachType == DeviceEventType.Attached && e.HwInfoList.Exists(hw => hw.Key == cpuId && hw.Value.DeviceMode == mode))
                {
                    announced.Set();
                }
            };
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
            new RadioIndicator().Run();
            bool switched = AnnouncedIn(IndicatorRadio, DeviceMode.ProgMode, () =>
            {
                IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(IndicatorRadio, 10000);
                radio.SwitchMode(DeviceMode.MasterMode, false, false);
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            });
            Assert.IsTrue(switched, "the indicator switched the radio into programming mode");
        }

        [Test]
        public void PowerOffTaskOfThePanelMenuDetachesTheRadio()
        {
            Assert.IsNotNull(DeviceManagerSingleton.Instance.GetDeviceInfo(PowerOffRadio), "announced at discovery");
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
                BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.RunTaskAsync(
                    BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.CreateTask("turn_off_radio_task", PowerOffRadio));
                Assert.IsTrue(detached.WaitOne(15000), "the powered-off radio detaches");
            }
            finally
            {
                DeviceManagerSingleton.Instance.DeviceChangedEvent -= handler;
            }
        }

        [Test]
        public void ReadTaskReadsTheCodeplugOfTheRadioIntoADocument()
        {
            Assert.IsNotNull(DeviceManagerSingleton.Instance.GetDeviceInfo(ReadRadio), "announced at discovery");
            BELVEVEX.TaskManager.ITask task = BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.CreateTask("read_task", ReadRadio);
            ManualResetEvent done = new ManualResetEvent(false);
            System.ComponentModel.RunWorkerCompletedEventArgs result = null;
            task.RunWorkerCompleted += (s, e) => { result = e; done.Set(); };
            BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            // The completion comes back through the thread's context (a WinForms one once a panel was made).
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done.WaitOne(50) && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            Assert.IsNotNull(result, "the read ends");
            Assert.IsNull(result.Error, result.Error == null ? null : result.Error.ToString());
            BELVEVEX.DL.Interface.IDLDocument doc = result.Result as BELVEVEX.DL.Interface.IDLDocument;
            Assert.IsNotNull(doc, "the task's result is the codeplug document");
            Assert.AreEqual("7500", doc.RadioInfor.Version);
        }

        [Test]
        public void SwitchToAppModeCmdSwitchesAConnectedRadioToApplicationMode()
        {
            Assert.IsNotNull(DeviceManagerSingleton.Instance.GetDeviceInfo(AppModeRadio), "announced at discovery");
            Assert.IsTrue(AnnouncedIn(AppModeRadio, DeviceMode.Application, () => new SwitchToAppModeCmd().Run()),
                "the radio is announced again in application mode");
        }

        [Test]
        public void ReadSelectionDialogListsTheAttachedRadios()
        {
            using (ReadCPSelectRadioDlg dlg = new ReadCPSelectRadioDlg())
            {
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
                Assert.AreEqual("ESN" + AppModeRadio, row.ESN);
                Assert.AreEqual(AppModeRadio, row.TEI);
            }
            using (RadioInfoBase gone = new RadioInfoBase())
            {
                gone.CPUID = "ROT_NOT_ATTACHED";
                gone.Initialize();
                Assert.IsFalse(gone.Applicable, "a radio that is not attached cannot be selected");
            }
        }

        [Test]
        public void RadioPanelContextMenuHoldsTheCommandsOfThePlugInTreePath()
        {
            using (RadioPanel panel = new RadioPanel())
            {
                panel.Init(new RadioPanelInfor { CPUID = AppModeRadio, TEI = AppModeRadio, ModelType = 7301, RadioPID = "9001",
                    RadioDisplayName = "Port_1", RadioMode = DeviceMode.Program, HwIdIsValid = true, HwId = 1316 });
                List<string> items = new List<string>();
                foreach (System.Windows.Forms.ToolStripItem item in panel.ContextMenuStrip.Items)
                {
                    items.Add(item.Name);
                }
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
                HighLightHelper.Instance.NotifyOtherPartners("Port_1", "Mobile_1", MouseAction.MouseEnter);
                HighLightHelper.Instance.NotifyOtherPartners("Port_1", string.Empty, MouseAction.MouseEnter);
                Assert.AreEqual(1, seen.Count);
                Assert.AreEqual("Mobile_1", seen[0].PartnerUniqueLocation);
                Assert.AreEqual(MouseAction.MouseEnter, seen[0].MouseAction);
            }
            finally
            {
                HighLightHelper.Instance.OneOfPartnersIsSelected -= handler;
            }
        }

        [Test]
        public void FlashstrapDetachIsHeldUntilTheDelayPassed()
        {
            UsbVcomHwProfile profile = new UsbVcomHwProfile { PhysicalLocation = "Port_Flashstrap" };
            FlashstrapPnPMsgMgr.Instance.AddFlashstrapDetachMessage(profile);
            Assert.IsFalse(FlashstrapPnPMsgMgr.Instance.GetRemoveList(3600).Contains(profile), "held during the delay");
            Assert.IsTrue(FlashstrapPnPMsgMgr.Instance.GetRemoveList(0).Contains(profile), "released after it");
            Assert.IsFalse(FlashstrapPnPMsgMgr.Instance.GetRemoveList(0).Contains(profile), "released once");
        }

        [Test]
        public void SukItemIsChosenByHardwareIdAndBootLoaderRanges()
        {
            SukConfiguration configuration = new SukConfiguration(new FixedSukParser(
                new SukConfigurationItem(new HwIdListCriterion(new uint[] { 1316 }),
                    new BootLoaderVersionRangeCriterion(new BootLoaderVersion("1.0.0"), new BootLoaderVersion("1.9.9")),
                    new BootLoaderVersionRangeCriterion(new BootLoaderVersion("2.0.0"), new BootLoaderVersion("2.9")),
                    "suk_1316.s19")));
            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(AppModeRadio, 10000);
            try
            {
                Assert.IsNotNull(configuration.GetConfigurationItem(radio, new BootLoaderVersion("1.2.10"), new BootLoaderVersion("2.9.0")));
                Assert.IsNull(configuration.GetConfigurationItem(radio, new BootLoaderVersion("1.2.10"), new BootLoaderVersion("2.10.0")),
                    "versions compare part by part as numbers");
                Assert.Throws<ArgumentException>(() => new BootLoaderVersionRangeCriterion(new BootLoaderVersion("2.0"), new BootLoaderVersion("1.0")));
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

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
