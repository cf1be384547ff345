/*
 * Runs the device manager singleton against simulated radios described in a settings file that is
 * written once per fixture. It checks discovery, memory read and write, mode switching, password
 * checks, hardware facts and flash pack headers. StartDeviceService builds that file from three
 * radios made by Radio plus the shipped model 7302 radio, points DeviceServiceManager at it and
 * waits for the pack radio to be announced. Each test connects its own radio by cpu id and
 * disconnects it afterwards, so no radio is left connected for the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using NUnit.Framework;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.CccProxy;
using Tetra.Comm.FlashPack.FPCommonUtil;
using Tetra.Comm.FlashPack.FPRadioComm;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;

namespace CPS.Tests
{
    /// <summary>
    /// 017's device manager and RadioHL over the stand-in device service (stubs/DeviceService),
    /// one simulated radio per test so the tests do not share radio state; the flash pack radio is
    /// the shipped one whose flash holds the shipped firmware file.
    /// </summary>
    [TestFixture]
    public class DeviceLayerTests
    {
        private const string ReadRadio = "DLT0000000000001";
        private const string SwitchRadio = "DLT0000000000002";
        private const string LockedRadio = "DLT0000000000003";
        /// <summary>
        /// cpuId of the shipped model 7302 radio, read from SimulatedRadios.xml in
        /// StartDeviceService.
        /// </summary>
        private string _packRadio;

        [TestFixtureSetUp]
        public void StartDeviceService()
        {
            XmlDocument shipped = new XmlDocument();
            shipped.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulatedRadios.xml"));
            XmlElement packRadio = (XmlElement)shipped.SelectSingleNode("//Radio[@model='7302']");
            _packRadio = packRadio.GetAttribute("cpuId");
            // Only the in-memory copy is changed, and its OuterXml goes into the new file, so that
            // radio starts in ProgMode whatever the shipped file says.
            packRadio.SetAttribute("mode", "ProgMode");
            // Beside the shipped settings, so the radio finds its firmware file in Firmware/.
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceLayerTests_radios.xml");
            File.WriteAllText(settings,
                "<SimulatedRadios rebootDelayMs='100'>" +
                Radio(ReadRadio, "") + Radio(SwitchRadio, "") + Radio(LockedRadio, "secret") + packRadio.OuterXml +
                "</SimulatedRadios>");
            DeviceServiceManager.SettingsFile = settings;
            // The radios are announced from the service's thread once identified.
            for (int i = 0; i < 100 && DeviceManagerSingleton.Instance.GetDeviceInfo(_packRadio) == null; i++)
            {
                // Polls up to 100 times at 50 ms, about 5 s. If the pack radio is still not
                // announced, setup carries on without error.
                Thread.Sleep(50);
            }
        }

        private static string Radio(string cpuId, string password)
        {
            // The cpuId is also used in radioId, location and tei. All three radios share flash,
            // codeplug and version settings; only ReadRadio gets hwId 1316, the others 4242, and
            // the password is the second argument.
            return string.Format("<Radio radioId='R{0}' cpuId='{0}' location='Port_{0}' mode='ProgMode' tei='{0}' " +
                "softwareVersion='1.2.3' flashSize='0x10000' codeplugAddress='0x8000' codeplugSize='0x4000' password='{1}' " +
                "hwId='{2}' flashId='0x00010001' model='7301' codeplugVersion='7500'/>", cpuId, password,
                cpuId == ReadRadio ? 1316 : 4242);
        }

        [Test]
        public void DiscoveredRadioConnectsReadsMemoryAndIsFreedOnDisconnect()
        {
            Assert.IsNotNull(DeviceManagerSingleton.Instance.GetDeviceInfo(ReadRadio), "announced at discovery");

            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(ReadRadio, 1000);
            Assert.IsNotNull(radio);
            FlashMemoryUnit unit = new FlashMemoryUnit();
            // Loads three bytes at address 4096, given as a string.
            unit.ChargeUnit("4096", new byte[] { 1, 2, 3 });
            MemoryImage image = new MemoryImage();
            image.AddItem(unit);
            radio.WriteImage(image);
            MemoryImage read = radio.ReadImage("4095", 5);
            // Reading 5 bytes from 4095 takes one byte before and one after the three written at
            // 4096; those untouched bytes read 0xFF.
            CollectionAssert.AreEqual(new byte[] { 0xFF, 1, 2, 3, 0xFF }, read[0].Data);
            DeviceManagerSingleton.Instance.DisconnectRadio(radio);

            // After DisconnectRadio the radio must be Available again and open to a new
            // connection.
            Assert.AreEqual(CpsRadioState.Available, DeviceManagerSingleton.Instance.GetDeviceInfo(ReadRadio).State);
            IRadio again = DeviceManagerSingleton.Instance.ConnectRadio(ReadRadio, 1000);
            Assert.IsNotNull(again, "a disconnected radio can be connected again");
            DeviceManagerSingleton.Instance.DisconnectRadio(again);
        }

        [Test]
        public void ModeSwitchAnnouncesTheRadioAgainInTheNewMode()
        {
            List<DeviceChangedEventArgs> events = new List<DeviceChangedEventArgs>();
            // Events arrive from the service's thread, so the list is locked both when adding and
            // when checking.
            EventHandler<DeviceChangedEventArgs> handler = (s, e) => { lock (events) events.Add(e); };
            DeviceManagerSingleton.Instance.DeviceChangedEvent += handler;
            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(SwitchRadio, 1000);
            try
            {
                // SwitchRadio is already in ProgMode, yet the switch must still detach the radio
                // and attach it again, as the events below check.
                radio.SwitchMode(DeviceMode.ProgMode, false, false);
            }
            finally
            {
                // The handler is removed in finally so later tests do not add to this list.
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
                DeviceManagerSingleton.Instance.DeviceChangedEvent -= handler;
            }

            Assert.AreEqual(DeviceMode.ProgMode, radio.Profile.DeviceMode);
            lock (events)
            {
                Assert.IsTrue(events.Exists(e => e.AttachType == DeviceEventType.Detached && e.HwInfoList[0].Key == SwitchRadio));
                Assert.IsTrue(events.Exists(e => e.AttachType == DeviceEventType.Attached && e.HwInfoList[0].Key == SwitchRadio
                    && e.HwInfoList[0].Value.DeviceMode == DeviceMode.ProgMode));
            }
        }

        [Test]
        public void WrongPasswordIsRefusedAndCounted()
        {
            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(LockedRadio, 1000);
            try
            {
                // Ar takes the SHA-256 of the password, not its text. A wrong hash throws
                // RadioPasswordInvalid and raises AuthenticatedTimes to 1.
                CCustomException ex = Assert.Throws<CCustomException>(() => radio.Ar(Sha256("wrong"), true));
                Assert.AreEqual(CommRC.RadioPasswordInvalid.ToString(), ex.ErrorID);
                Assert.AreEqual(1, DeviceManagerSingleton.Instance.GetDeviceInfo(LockedRadio).AuthenticatedTimes);

                // The second argument is the current password; a wrong one throws PWD_VERIFY_FAIL.
                ex = Assert.Throws<CCustomException>(() => radio.SetRadioPasswd(Sha256("new"), Sha256("wrong")));
                Assert.AreEqual(CommRC.PWD_VERIFY_FAIL.ToString(), ex.ErrorID);

                // The hash of "secret", LockedRadio's password in the settings, leaves the radio
                // in AUTH_OK.
                radio.Ar(Sha256("secret"), true);
                Assert.AreEqual(RadioPwdAuthState.AUTH_OK, radio.PwdAuthState);
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

        [Test]
        public void HardwareFactsAndMemoryMapOfARadioComeFromTheCommConfig()
        {
            IRadio known = DeviceManagerSingleton.Instance.ConnectRadio(ReadRadio, 1000);
            IRadio unknown = DeviceManagerSingleton.Instance.ConnectRadio(SwitchRadio, 1000);
            try
            {
                // ReadRadio gets big-endian order, flash 0 to 0x1FFFFF and a codeplug section at
                // 0x100000. These differ from the flashSize 0x10000 and codeplugAddress 0x8000 in
                // its settings, so they come from elsewhere than those attributes.
                Assert.AreEqual(ByteOrder.BigEndian, known.ByteOrder);
                FlashAttribute flash;
                Assert.IsTrue(CommUtil.GetFlashAttributes(known, out flash));
                Assert.AreEqual(0u, flash.startAddr);
                Assert.AreEqual(0x1FFFFFu, flash.lastAddr);
                Assert.AreEqual("7301", known.CommonModelNumber);
                Assert.AreEqual(0x100000u, known.MemoryMap.MapDefinition[CommConstants.MEM_MAP_CP_SECTION][0].Address);

                // SwitchRadio differs from ReadRadio in cpuId and hwId only, and gets no byte
                // order and no flash attributes.
                Assert.AreEqual(ByteOrder.Undefine, unknown.ByteOrder);
                Assert.IsFalse(CommUtil.GetFlashAttributes(unknown, out flash));
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(known);
                DeviceManagerSingleton.Instance.DisconnectRadio(unknown);
            }
        }

        [Test]
        public void FlashPackAccessReadsTheReleaseIdAndPackChainOfTheShippedLittleEndianRadio()
        {
            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(_packRadio, 1000);
            try
            {
                // Unlike ReadRadio, the shipped 7302 radio is little-endian.
                Assert.AreEqual(ByteOrder.LittleEndian, radio.ByteOrder);
                FPCommInterface packs = new FPCommInterface(radio);
                fp_version_t[] versions;
                packs.GetFPVersion(out versions);
                Assert.IsNotNull(versions, "the release ID has a flash pack area");

                List<PackHeader> headers;
                packs.ReadRadioLPHeader(out headers);
                Assert.AreEqual(4, headers.Count, "the packs of the firmware file, the chain ending at the erased flash");
                Assert.AreEqual(new[] { "L1", "L12" }, new[] { headers[1].packid, headers[2].packid });
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

        private static byte[] Sha256(string password)
        {
            // Gives the 32-byte SHA-256 of the UTF-8 bytes, the form in which Ar and
            // SetRadioPasswd take passwords.
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(password));
            }
        }
    }
}
