/*
 * Tests build FDI images, flash packs and local-language prompt data in memory, then check that
 * they parse back, refuse broken input and keep to the language limits. Packs come from the
 * Pack(type, size, order, body) helper. A first instance stamps a checksum with
 * UpdateImageChecksum, and a fresh instance parses the bytes with InitData. The two radio tests
 * save a changed copy of the simulated radio settings, point DeviceServiceManager at it, poll
 * until the device appears, connect, and disconnect in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using BELVEVEX.Tetra.PackManager.Helper;
using FDISystem;
using NUnit.Framework;
using Pritatro.Common.Communication.TetraUtility;
using Tetra;
using Tetra.Comm.CccProxy;
using Tetra.Comm.FlashPack.FPCommonUtil;
using Tetra.Comm.FlashPack.FPHelper;
using Tetra.Comm.FlashPack.FPRadioComm;
using Tetra.Comm.Interfaces;

namespace CPS.Tests
{
    /// <summary>FDI images (004), flash packs (009/010/011) and Huffman prompt coding (016).</summary>
    [TestFixture]
    public class FlashPackTests
    {
        /// <summary>
        /// Builds three blocks of 300, 2000 and 5000 bytes, keyed 0, 1 and 2. Byte i is (i*7 +
        /// size) cut to a byte, so the blocks differ and a mixed-up block fails the comparison. For
        /// example, block 0 starts with 300 mod 256 = 44, then 51.
        /// </summary>
        private static List<KeyValuePair<ushort, byte[]>> Codeplug()
        {
            List<KeyValuePair<ushort, byte[]>> blocks = new List<KeyValuePair<ushort, byte[]>>();
            foreach (int size in new[] { 300, 2000, 5000 })
            {
                byte[] data = new byte[size];
                for (int i = 0; i < size; i++) data[i] = (byte)(i * 7 + size);
                blocks.Add(new KeyValuePair<ushort, byte[]>((ushort)blocks.Count, data));
            }
            return blocks;
        }

        private static ICodeplugFDIPack Pack(IFDI fdi)
        {
            // The pack class is chosen by version: CodeplugPack for V5x and CodeplugSplitter
            // otherwise. Both are looked up by name in the FDI assembly and built with non-public
            // binding flags allowed.
            Type packType = typeof(IFDI).Assembly.GetType(fdi.Version == FDIVersion.V5x ? "FDISystem.CodeplugPack" : "FDISystem.CodeplugSplitter");
            return (ICodeplugFDIPack)Activator.CreateInstance(packType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { fdi }, null);
        }

        [Test]
        public void FdiImageWithCodeplugValidatesAndReadsBack([Values(FDIVersion.V5x, FDIVersion.V2x)] FDIVersion version)
        {
            List<KeyValuePair<ushort, byte[]>> blocks = Codeplug();
            byte[] raw;
            using (IFDI blank = FDIEntity.CreateFDI(8, 0x4000, 32, ByteOrder.BigEndian, version))
            {
                Pack(blank).WriteCodeplug(blocks, 7300);
                raw = blank.FDIRawStream;
            }
            using (IFDI image = FDIEntity.CreateFDI(raw, version, ByteOrder.BigEndian))
            {
                // The reopened image must report the block size 0x4000 and granularity 32 it was
                // created with.
                Assert.AreEqual(0x4000, image.BlockSize);
                Assert.AreEqual(32, image.UnitGranularity);
                List<KeyValuePair<ushort, byte[]>> back = Pack(image).GetCodeplugBlockDataSet();
                // Blocks may come back in another order, so they are sorted by key before
                // comparing with the originals, which are already in key order.
                back.Sort((a, b) => a.Key.CompareTo(b.Key));
                Assert.AreEqual(blocks, back);
            }
        }

        [Test]
        public void FdiImageRefusesBytesThatAreNoImage()
        {
            // 0x8000 zero bytes hold no valid image and must throw CCustomException.
            Assert.Throws<CCustomException>(() => FDIEntity.CreateFDI(new byte[0x8000], FDIVersion.V5x, ByteOrder.BigEndian));
        }

        /// <summary>A pack: 16-byte header (type, platform 7, release 1, revision 2) and body; checksum left 0.</summary>
        private static byte[] Pack(uint type, int size, ByteOrder order, byte[] body)
        {
            // Header as written: type at byte 4, 7, 1 and 2 at bytes 6 to 8, the total size as a
            // 32-bit value at byte 12, and the body from byte 16.
            byte[] pack = new byte[size];
            pack[4] = (byte)type; pack[6] = 7; pack[7] = 1; pack[8] = 2;
            byte[] length = BitConverter.GetBytes((uint)size);
            // BitConverter returns the host's byte order; it is reversed here for big-endian
            // packs.
            if (order == ByteOrder.BigEndian) Array.Reverse(length);
            length.CopyTo(pack, 12);
            body.CopyTo(pack, 16);
            return pack;
        }

        [Test]
        public void LanguagePackParsesAndRefusesABrokenChecksum()
        {
            // The body is 24 info bytes, followed by 64 bytes each holding its own offset, 24 to
            // 87.
            byte[] info = new byte[24 + 64];
            info[0] = 12;                                   // language id
            info[23] = 5;                                   // language/font id 5, stored big-endian
            for (int i = 24; i < info.Length; i++) info[i] = (byte)i;
            // The pack totals 16 + 88 = 104 bytes.
            byte[] data = Pack(1, 16 + info.Length, ByteOrder.BigEndian, info);
            // This instance only stamps the checksum into data. A new instance parses the stamped
            // bytes below.
            new FPLanguagePack(data, (uint)data.Length, ByteOrder.BigEndian).UpdateImageChecksum(data);

            FPLanguagePack pack = new FPLanguagePack(data, (uint)data.Length, ByteOrder.BigEndian);
            Assert.IsTrue(pack.InitData());
            Assert.AreEqual("L12", pack.Description);
            Assert.AreEqual(5u, pack.LanguageFontID);
            // Language id 12 appears as hex 0C in the image name, between 0701 and 0200.
            Assert.AreEqual("FL07010C0200", pack.GetImageName());

            // Flipping one bit at offset 50, inside the body, must make InitData fail the checksum
            // check.
            data[50] ^= 0x10;
            Assert.IsFalse(new FPLanguagePack(data, (uint)data.Length, ByteOrder.BigEndian).InitData());
        }

        [Test]
        public void UserDefinedLanguageRoundTripsPromptsThroughHuffman()
        {
            byte[] ids = System.Text.Encoding.ASCII.GetBytes("101 102 103");
            byte[] body = new byte[24 + ids.Length];
            // The id-list size here is 11, the length of "101 102 103".
            body[12] = (byte)ids.Length;                     // size of the id list
            body[16] = 1;                                    // based on language 1
            ids.CopyTo(body, 24);
            // The pack is built at the fixed local-language pack size, little-endian.
            byte[] data = Pack(3, (int)CommConstants.LocalLanguagePackSize, ByteOrder.LittleEndian, body);
            new FPLocalLanguage(data, (uint)data.Length, ByteOrder.LittleEndian).UpdateImageChecksum(data);
            FPLocalLanguage llp = new FPLocalLanguage(data, (uint)data.Length, ByteOrder.LittleEndian);
            Assert.IsTrue(llp.InitData());

            // The prompts include an umlaut and a non-ASCII symbol, so the coding is exercised
            // beyond ASCII.
            string[] prompts = { "Notruf", "Gruppe wählen", "Akku schwach ⚠" };
            llp.BuildLLPData(prompts);

            // The new instance parses llp.Data, the bytes BuildLLPData produced, not the original
            // data.
            FPLocalLanguage back = new FPLocalLanguage(llp.Data, (uint)llp.Data.Length, ByteOrder.LittleEndian);
            Assert.IsTrue(back.InitData());
            List<string> backIds;
            string[] backPrompts;
            back.ParseLLPData(out backIds, out backPrompts);
            Assert.AreEqual(new[] { "101", "102", "103" }, backIds);
            Assert.AreEqual(prompts, backPrompts);
        }

        private static PackHeader Language(uint id, uint size)
        {
            // The image name is FL0701, then the id as two hex digits, then 0200; id 3 gives
            // FL0701030200.
            return new PackHeader { type = fp_pack_type_t.LANGUAGE_PACK, compareID = id, size = size, imageName = "FL0701" + id.ToString("X2") + "0200" };
        }

        [Test]
        public void FittingCheckRefusesTooManyLanguagesConflictsAndTooBigSelections()
        {
            List<PackHeader> all = new List<PackHeader>();
            for (uint id = 1; id <= 19; id++) all.Add(Language(id, 1000));
            List<PackHeader> none = new List<PackHeader>();

            // Eighteen packs of 1000 bytes fill exactly 18000. Nineteen languages fail even with
            // room to spare, and eighteen fail with one byte less.
            Assert.IsTrue(FPOperation.VerifyLanguagePacks(all.GetRange(0, 18), all, none, 18000));
            Assert.IsFalse(FPOperation.VerifyLanguagePacks(all, all, none, 100000), "19 languages");
            Assert.IsFalse(FPOperation.VerifyLanguagePacks(all.GetRange(0, 18), all, none, 17999), "over the flash pack area");
            // Adds a second pack with compareID 3 but another image name. Choosing it together
            // with the first id-3 pack must fail as the same language twice.
            all.Add(Language(3, 1000));
            all[19].imageName = "FL0701030201";
            Assert.IsFalse(FPOperation.VerifyLanguagePacks(new List<PackHeader> { all[2], all[19] }, all, none, 100000), "same language twice");
        }

        /// <summary>The shipped firmware files, big-endian (7301) and little-endian (7302), read by the byte order of their signature.</summary>
        [TestCase("R070010000.z19", "R07.001.0000", 1316)]
        [TestCase("R070010001.z19", "R07.001.0001", 1317)]
        public void FirmwareFileListsItsPacks(string file, string swVer, int hwId)
        {
            PackHelper.Init();
            List<PackHeader> packs;
            // ByteOrder.NONE is passed, leaving the reader to take the order from the file. Both
            // shipped files must list four packs, including the font pack F1.
            FPHelper.ReadFlashPacksFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Firmware", file), out packs, swVer, ByteOrder.NONE, 0, (uint)hwId, null);
            Assert.AreEqual(4, packs.Count);
            PackHeader font = packs.Find(h => h.type == fp_pack_type_t.FONT_PACK);
            Assert.AreEqual("F1", font.packid);
            Assert.AreEqual("FF0701010200", font.imageName);
        }

        /// <summary>The packs read from the shipped little-endian 7302 radio (its flash holds R070010001.z19).</summary>
        [Test]
        public void LittleEndianRadioListsItsFontPackByTheFontId()
        {
            PackHelper.Init();
            XmlDocument radios = new XmlDocument();
            radios.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulatedRadios.xml"));
            XmlElement shipped = (XmlElement)radios.SelectSingleNode("//Radio[@model='7302']");
            // Only the saved copy has the 7302 radio switched to ProgMode; the shipped file is
            // left unchanged.
            shipped.SetAttribute("mode", "ProgMode");
            string cpuId = shipped.GetAttribute("cpuId");
            // Beside the shipped settings, so the radio finds its firmware file in Firmware/.
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FlashPackTests_radios.xml");
            radios.Save(settings);
            DeviceServiceManager.SettingsFile = settings;
            // Polls up to 100 times at 50 ms, about 5 seconds, for the device to appear.
            // ConnectRadio is tried even if it never does.
            for (int i = 0; i < 100 && DeviceManagerSingleton.Instance.GetDeviceInfo(cpuId) == null; i++) Thread.Sleep(50);
            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(cpuId, 1000);
            try
            {
                List<PackHeader> headers;
                new FPCommInterface(radio).ReadRadioLPHeader(out headers);
                PackHeader font = headers.Find(h => h.type == fp_pack_type_t.FONT_PACK);
                Assert.AreEqual("F1", font.packid);
                Assert.AreEqual("FF0701010200", font.imageName, "the name of the pack file in the firmware");
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

        /// <summary>A local-language pack of another size than the radio's rewrites the chain, so the packs after it stay.</summary>
        [Test]
        public void LocalLanguagePackOfAnotherSizeKeepsTheRadiosOtherPacks()
        {
            PackHelper.Init();
            XmlDocument radios = new XmlDocument();
            radios.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulatedRadios.xml"));
            XmlElement shipped = (XmlElement)radios.SelectSingleNode("//Radio[@model='7302']");
            shipped.SetAttribute("mode", "ProgMode");
            string cpuId = shipped.GetAttribute("cpuId");
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FlashPackTests_radios.xml");
            radios.Save(settings);
            DeviceServiceManager.SettingsFile = settings;
            // Same wait as in the test above: about 5 seconds for the device to appear.
            for (int i = 0; i < 100 && DeviceManagerSingleton.Instance.GetDeviceInfo(cpuId) == null; i++) Thread.Sleep(50);
            IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(cpuId, 1000);
            try
            {
                FPCommInterface fp = new FPCommInterface(radio);
                List<PackHeader> headers;
                // Writes two local-language packs, first of the standard size and then 0x800 bytes
                // larger. After each write, the radio must still list the font pack and both
                // language packs.
                foreach (uint size in new[] { CommConstants.LocalLanguagePackSize, CommConstants.LocalLanguagePackSize + 0x800 })
                {
                    byte[] body = new byte[24 + 3];
                    body[12] = 3;                                    // size of the id list
                    body[16] = 1;                                    // based on language 1
                    System.Text.Encoding.ASCII.GetBytes("101").CopyTo(body, 24);
                    byte[] data = Pack(3, (int)size, ByteOrder.LittleEndian, body);
                    new FPLocalLanguage(data, size, ByteOrder.LittleEndian).UpdateImageChecksum(data);
                    fp.WriteRadioLLP(data);
                    fp.ReadRadioLPHeader(out headers);
                    // The header read back must report the size just written.
                    Assert.AreEqual(size, headers.Find(h => h.type == fp_pack_type_t.FP_TYPE_LOCAL_LANGUAGE).size);
                    Assert.IsNotNull(headers.Find(h => h.type == fp_pack_type_t.FONT_PACK), "the font pack after a local-language pack of " + size + " bytes");
                    Assert.AreEqual(2, headers.FindAll(h => h.type == fp_pack_type_t.LANGUAGE_PACK).Count, "the language packs after a local-language pack of " + size + " bytes");
                }
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

        /// <summary>A software version shorter than the optional-software pattern, with no file of its name, finds no file.</summary>
        [Test]
        public void ShortSoftwareVersionFindsNoFirmwareFile()
        {
            PackHelper.Init();
            // "R07.1" is shorter than a version such as R07.001.0000 and must yield an empty path.
            Assert.AreEqual(string.Empty, FPHelper.GetSwPathViaSwName("R07.1"));
        }
    }
}
