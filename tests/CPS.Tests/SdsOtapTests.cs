/*
 * Drives SDS over-the-air sends end to end against two simulated radios declared in a temporary
 * settings file. One radio is switched into gateway mode once for the whole fixture; the other
 * answers to SSI 2002. Each test builds a payload from a generated SDS profile, from a service
 * file made by the command-line generator, or from a fixed string. It pushes that payload through
 * a subclass of the send command and collects the operations the gateway manager announces through
 * its new-send-operation event. Send then waits until none of those operations is still scheduled
 * or sending, so the assertions read settled states.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BELVEVEX.DL.Interface;
using NUnit.Framework;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.CccProxy;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Basic;
using Tetra.Functional.Util;
using Tetra.ProfileHandler;
using Tetra.RadioOperation;
using Tetra.RadioOperation.RadioPanelMenuCmd;
using Tetra.SdsOtap.GatewayManager;

namespace CPS.Tests
{
    /// <summary>
    /// 019's SDS OTAP jobs: an SDS profile's payload, or an .otap service file made by
    /// "-fwuse generateServicePackage", sent by the send commands through a simulated radio in
    /// gateway mode to another simulated radio (by its SSI), and the tracking window's rows.
    /// </summary>
    [TestFixture]
    public class SdsOtapTests
    {
        /// <summary>
        /// CPU id of the radio put into gateway mode; the settings file gives it ISSI 0.
        /// </summary>
        private const string GatewayRadio = "SDS0000000000001";
        /// <summary>
        /// The target radio gets ISSI 2002, so sends to SSI 2002 find it, while 3003 matches
        /// neither radio.
        /// </summary>
        private const string TargetRadio = "SDS0000000000002";
        /// <summary>
        /// Slash path of a range field in the SDS profile tree; the service-file test names the
        /// same field with dots.
        /// </summary>
        private const string LipMaxAge = "/cp_all_t/cp_gps_app_block/gps_app_data/lip_max_data_age";

        /// <summary>Makes the send command's PerformCommand reachable.</summary>
        private class SendCmd : SendOtapFromFileCmd
        {
            /// <summary>
            /// Passes the payload and address tuples unchanged to the inherited PerformCommand, so
            /// tests choose the addresses directly.
            /// </summary>
            public void Send(string payload, params Tuple<AddressIdentityType, string>[] addresses)
            {
                PerformCommand(payload, addresses);
            }
        }

        /// <summary>
        /// Runs once before all tests. The target radio must be listed by the device manager before
        /// the gateway is switched on, and setup fails if the gateway does not reach GatewayRunning
        /// within Wait's limit.
        /// </summary>
        [TestFixtureSetUp]
        public void SwitchOnGateway()
        {
            // The name is fixed, so each run overwrites the same file in the shared temp folder.
            string settings = Path.Combine(Path.GetTempPath(), "SdsOtapTests_radios.xml");
            File.WriteAllText(settings, "<SimulatedRadios>" + Radio(GatewayRadio, 0) + Radio(TargetRadio, 2002) + "</SimulatedRadios>");
            DeviceServiceManager.SettingsFile = settings;
            Wait(() => DeviceManagerSingleton.Instance.GetDeviceInfo(TargetRadio) != null);
            // The status callback is given an empty body; only RadioState is checked afterwards.
            SdsOtapGwManagerSingleton.Instance.SwitchOnGatewayMode(GatewayRadio, s => { });
            Wait(() => SdsOtapGwManagerSingleton.Instance.RadioState == SdsOtapGwRadioState.GatewayRunning);
        }

        [TestFixtureTearDown]
        public void SwitchOffGateway()
        {
            // Every test relies on the gateway staying on between tests, so it is only switched
            // off here.
            SdsOtapGwManagerSingleton.Instance.SwitchOffGatewayMode();
        }

        /// <summary>
        /// Only radioId, cpuId, location and issi differ between radios. For example,
        /// Radio(TargetRadio, 2002) yields radioId 'RSDS0000000000002', location
        /// 'Port_SDS0000000000002' and issi '2002'.
        /// </summary>
        private static string Radio(string cpuId, int issi)
        {
            return "<Radio radioId='R" + cpuId + "' cpuId='" + cpuId + "' location='Port_" + cpuId + "' mode='ProgMode' issi='" + issi +
                "' flashSize='0x10000' codeplugAddress='0x8000' codeplugSize='0x4000' password='' model='7301' codeplugVersion='7500'/>";
        }

        /// <summary>
        /// Polls up to 100 times with 50 ms sleeps, about five seconds in all, pumping WinForms
        /// messages so events raised on the UI thread are delivered. The final assert checks the
        /// condition once more.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.IsTrue(done());
        }

        /// <summary>Sends through the command and returns the operations the gateway registered.</summary>
        private static List<ISdsOtapSendOperation> Send(string payload, params string[] ssis)
        {
            // The handler is attached only while PerformCommand runs, so the list holds the
            // operations raised by this call in the order they were raised. Tests read sent[0] as
            // the first address's operation.
            List<ISdsOtapSendOperation> sent = new List<ISdsOtapSendOperation>();
            EventHandler<SdsOtapGwOperationEventArgs> collect = (s, e) => sent.Add(e.Operation);
            SdsOtapGwManagerSingleton.Instance.NewSendOperationEventHandler += collect;
            new SendCmd().Send(payload, ssis.Select(a => Tuple.Create(AddressIdentityType.Ssi, a)).ToArray());
            SdsOtapGwManagerSingleton.Instance.NewSendOperationEventHandler -= collect;
            // With an empty list All is true, so the wait passes at once.
            Wait(() => sent.All(o => o.State != SdsOtapSendOperationState.Scheduled && o.State != SdsOtapSendOperationState.Sending));
            return sent;
        }

        /// <summary>
        /// A 7301 codeplug at version 7500 feeds the SDS profile generator with feature list "166".
        /// The profile is loaded back, its temp file removed, and the LIP field set to 12 before
        /// the payload is sent to SSIs 2002 and 3003.
        /// </summary>
        [Test]
        public void SdsProfilePayloadReachesTheRadioAndIsTracked()
        {
            string file = Path.Combine(Path.GetTempPath(), "sds_" + Guid.NewGuid().ToString("N"));
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.Sds);
            handler.GenProfile(FileNewUtility.CreateDocument("7500", "7301"), new List<string> { "166" }, file);
            SdsProfileDocument sds = (SdsProfileDocument)handler.LoadProfileFile(file);
            File.Delete(file);
            // Field dependencies are resolved before the value is assigned.
            sds.FindGuiFieldDependencies(sds.Root.GetField(LipMaxAge));
            ((IRangeField)sds.Root.GetField(LipMaxAge)).Value = 12;

            // The tracking form is fetched before the send so its grid exists when the operations
            // are added as rows.
            OtapTrackingFrm tracking = OtapTrackingSingleton.Instance;
            // The grid is taken positionally: first control of Panel1 of the form's first control,
            // a SplitContainer.
            DataGridView grid = (DataGridView)((SplitContainer)tracking.Controls[0]).Panel1.Controls[0];
            List<ISdsOtapSendOperation> sent = Send(sds.Payload, "2002", "3003");

            // A send counts as Delivered once a radio reports back; status code 0x00 is what the
            // reporting radio returned here.
            Assert.AreEqual(SdsOtapSendOperationState.Delivered, sent[0].State, "the radio with SSI 2002 took it");
            Assert.AreEqual(0x00, sent[0].DeliveryStatusCode);
            Assert.AreEqual(SdsOtapSendOperationState.Sent, sent[1].State, "no radio 3003: no delivery report");
            // Each address gets its own operation and OtapId, so the two rows are distinct.
            Assert.AreNotEqual(sent[0].OtapId, sent[1].OtapId);
            Assert.AreEqual(2, grid.Rows.Count);
            Assert.AreEqual("2002", grid.Rows[0].Cells[0].Value);

            // Only the Delivered operation counts as completed; the Sent one waiting for a report
            // keeps its row.
            tracking.DeleteAllOtapRowsWithCompletedOperation();
            Assert.AreEqual(1, grid.Rows.Count, "the delivered row goes, the waiting one stays");
        }

        [Test]
        public void ServiceFileFromFwUseIsSentAsItsPayload()
        {
            // A fresh unique folder serves as both the generator's input location and its output
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "sds_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xfh = Path.Combine(dir, "in.xfh");
            // The model version "7301(MTP):7500-7600" leads to an output named
            // 7301_7500-7600.otap, without the bracketed part.
            File.WriteAllText(xfh, "<Hotfix><Header><ModelVersion>7301(MTP):7500-7600</ModelVersion></Header>" +
                "<Cpv><Field path='cp_all_t.cp_gps_app_block.gps_app_data.lip_max_data_age' value='12'/></Cpv></Hotfix>");

            FWUseCmdLine.Run(new[] { "-fwuse", "generateServicePackage", xfh, dir });

            string otap = File.ReadAllText(Path.Combine(dir, "7301_7500-7600.otap"));
            // The .otap text is Base64 of "path=value" lines, one per field, each ending in a
            // newline; the same text is then sent as the payload.
            Assert.AreEqual("cp_all_t.cp_gps_app_block.gps_app_data.lip_max_data_age=12\n", Encoding.UTF8.GetString(Convert.FromBase64String(otap)));
            Assert.AreEqual(SdsOtapSendOperationState.Delivered, Send(otap, "2002")[0].State);
            Directory.Delete(dir, true);
        }

        [Test]
        public void A7302IsOfferedAsGatewayAndTheAddressChosenInTheSendDialogIsDelivered()
        {
            // A 7302 panel in CP mode must make the gateway command visible; the panel is disposed
            // before the dialog part.
            using (RadioPanel panel = new RadioPanel())
            {
                panel.RadInfo = new RadioPanelInfor { ModelType = 7302, RadioMode = DeviceMode.CP };
                Assert.IsTrue(new OtapGatewayCmd { Owner = panel }.IsVisible);
            }
            SendOtapWindow window = new SendOtapWindow();
            DataGridView grid = (DataGridView)window.Controls["AddressListDataGridView"];
            Button ok = (Button)window.Controls["SendButton"];
            string emptyError = null;
            // The dialog is modal, so a WinForms timer on the same thread drives it. Each tick
            // first stops the timer so it cannot fire again while a click or edit is still
            // running.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                timer.Stop();
                // emptyError is null only on the first tick. That tick clicks Send with no
                // address, records the error shown on the address cell, and restarts the timer for
                // the filling tick.
                if (emptyError == null)
                {
                    ok.PerformClick();
                    emptyError = grid.Rows[0].Cells[1].ErrorText;
                    timer.Start();
                    return;
                }
                // Row 0 is filled by picking the first entry of the type combo, then typing 2002
                // into the address cell. EndEdit commits the value before Send is clicked, which
                // lets ShowDialog return OK.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true); // Mono's first edit of the new row only adds the next one
                // The second BeginEdit is the one that opens the combo editor.
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedIndex = 0;
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "2002";
                grid.EndEdit();
                ok.PerformClick();
            };
            window.Shown += delegate { timer.Start(); };
            Assert.AreEqual(DialogResult.OK, window.ShowDialog());
            // If the first tick saw an empty ErrorText, the second tick still runs, but this
            // assertion fails.
            Assert.IsNotEmpty(emptyError, "no address: the dialog stays open with its error");
            Tuple<AddressIdentityType, string> address = window.GetAddressList().Single();
            Assert.AreEqual(AddressIdentityType.Ssi, address.Item1);
            // The SSI chosen in the dialog is used for a real send with a fixed payload.
            Assert.AreEqual(SdsOtapSendOperationState.Delivered, Send("b3RhcA==", address.Item2)[0].State);
        }

        [Test]
        public void ServiceFileWithoutFieldsFails()
        {
            // The temp folder itself is the output folder; only the input file gets a unique name.
            string dir = Path.GetTempPath();
            string xfh = Path.Combine(dir, "sds_empty_" + Guid.NewGuid().ToString("N") + ".xfh");
            File.WriteAllText(xfh, "<Hotfix><Header><ModelVersion>7301:7500</ModelVersion></Header><Cpv/></Hotfix>");
            // With an empty Cpv element the generator throws instead of writing a file.
            Assert.Throws<Pritatro.Common.Communication.TetraUtility.CCustomException>(() =>
                FWUseCmdLine.Run(new[] { "-fwuse", "generateServicePackage", xfh, dir }));
            File.Delete(xfh);
        }
    }
}
