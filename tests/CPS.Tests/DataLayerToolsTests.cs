/*
 * Checks the data layer's file tools on real documents and on packets written into a fresh temp
 * folder per test, which TearDown deletes with all its contents. The .cpv tests export a
 * document's values, import them into another document and export again, expecting identical text.
 * They then alter one value line so that IsValidCpv refuses the file; a legacy handler writes and
 * accepts a different form. The packet tests write a release packet with PackEditor, reopen it and
 * read its parameters and data, and read a hand-written super packet. The last test works on a
 * layout XML held in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using BELVEVEX.Tetra.PackManager.Repo.Util;
using BELVEVEX.Tetra.PackManager.Util.Packer;
using BELVEVEX.Tetra.PackManager.Util.Super;
using NUnit.Framework;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Basic;
using Tetra.Functional.Util;

namespace CPS.Tests
{
    /// <summary>The data layer's tools: codeplug value files (.cpv) and release packets opened and written by the pack editor.</summary>
    [TestFixture]
    public class DataLayerToolsTests
    {
        private const string Issi = "/cp_all_t/cp_root_block/root_data/issi";
        private const string AddModel = "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[3]/model_number";
        /// <summary>
        /// Set anew by SetUp before each test, so no test sees another's files.
        /// </summary>
        private string folder;

        [SetUp]
        public void SetUp()
        {
            folder = Path.Combine(Path.GetTempPath(), "dl_tools_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(folder, true);
        }

        [Test]
        public void CpvCarriesTheValuesToAnotherDocumentAndItsHashGuardsThem()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", "7301");
            ((IRangeField)doc.Root.GetField(Issi)).Value = 1234567;
            ((IStrField)doc.Root.GetField(AddModel)).Value = "PMMN4062";
            string cpv = Path.Combine(folder, "a.cpv");
            // This is the non-legacy form: the legacy test shows that CpvHandler(true) and
            // CpvHandler(false) each accept only their own kind.
            new CpvHandler(false).ExportCPV(doc, cpv);
            Assert.IsTrue(new CpvHandler(false).IsValidCpv(cpv));

            IDLDocument other = FileNewUtility.CreateDocument("7500", "7301");
            new CpvHandler(false).ImportCpv(other, cpv);
            Assert.AreEqual(1234567, ((IRangeField)other.Root.GetField(Issi)).Value);
            Assert.AreEqual("PMMN4062", ((IStrField)other.Root.GetField(AddModel)).Value);
            // Importing into a document of the same version and model must raise no warnings.
            CollectionAssert.IsEmpty(((BELVEVEX.DL.DLDocument)other).Warnings);
            string again = Path.Combine(folder, "b.cpv");
            new CpvHandler(false).ExportCPV(other, again);
            // Export, import and export again must give identical text, so nothing is lost or
            // reordered on the way.
            Assert.AreEqual(File.ReadAllText(cpv), File.ReadAllText(again));

            // 0012D687 is 1234567 in hex, the issi set above. Changing it to 0012D688 (1234568)
            // without touching the rest must make the file invalid.
            File.WriteAllText(cpv, File.ReadAllText(cpv).Replace("cp_all_t.cp_root_block.root_data.issi 0012D687", "cp_all_t.cp_root_block.root_data.issi 0012D688"));
            Assert.IsFalse(new CpvHandler(false).IsValidCpv(cpv));
        }

        [Test]
        public void SensitiveOnlyCpvHoldsTheFieldsOfTheShippedSensitiveList()
        {
            string cpv = Path.Combine(folder, "all.cpv"), sensitive = Path.Combine(folder, "sensitive.cpv");
            new CpvHandler(false).ExportCPV(FileNewUtility.CreateDocument("7500", "7301"), cpv);
            // Cuts the full export down to the fields on the sensitive list for version 7500 and
            // model 7301: serial_num stays, issi is gone.
            Assert.IsTrue(new SensitiveDataHelper().CreateNewCpvForSensitiveOnly("7500", "7301", cpv, sensitive));
            string text = File.ReadAllText(sensitive);
            StringAssert.Contains("cp_all_t.cp_root_block.root_data.serial_num ", text);
            StringAssert.DoesNotContain("root_data.issi ", text);
        }

        [Test]
        public void LegacyCpvIsUnsignedAndOnlyTheLegacyHandlerTakesIt()
        {
            string cpv = Path.Combine(folder, "legacy.cpv");
            new CpvHandler(true).ExportCPV(FileNewUtility.CreateDocument("7500", "7301"), cpv);
            // A legacy file has no empty line at all.
            Assert.IsFalse(File.ReadAllLines(cpv).Any(string.IsNullOrEmpty));
            Assert.IsTrue(new CpvHandler(true).IsValidCpv(cpv));
            // The non-legacy handler refuses the legacy file, so a file must be checked by the
            // handler of its own kind.
            Assert.IsFalse(new CpvHandler(false).IsValidCpv(cpv));
        }

        [Test]
        public void PackEditorWritesAPacketThatOpensAgain()
        {
            string data = Path.Combine(folder, "SensitiveFields.xml");
            File.WriteAllText(data, "<SensitiveFields/>");
            string rpk = Path.Combine(folder, "p_radio_feature.rpk");
            // The first editor is disposed before the second one opens the same packet from disk.
            using (var editor = new PackEditor())
            {
                // Project type P1 and component version R01.02.03 given here are what GetSysParam
                // must return after reopening.
                editor.OpenCreate(rpk, folder, "P1", "R01.02.03", false, "radio.x");
                // LinkPath is the source file on disk, and FileName is the name it is listed under
                // in the packet.
                editor.Add(new List<CPSMetadata> { new CPSMetadata { DataType = MetadataType.SensitiveFields, FileName = "SensitiveFields.xml", LinkPath = data } });
            }
            using (var editor = new PackEditor())
            {
                editor.Open(rpk, folder);
                Assert.AreEqual("P1", editor.GetSysParam(SysParam.PrjType));
                Assert.AreEqual("R01.02.03", editor.GetSysParam(SysParam.CompVer));
                List<string> files = editor.GetDataFileLst(new CPSMetadata { DataType = MetadataType.SensitiveFields });
                // The single SensitiveFields data file must come back with exactly the content
                // written above.
                Assert.AreEqual("<SensitiveFields/>", File.ReadAllText(files.Single()));
                Assert.IsEmpty(editor.GetDataInfoLst(new CPSMetadata { DataType = MetadataType.RPK }));
                // A packet written this way holds no RPK data and is not a super packet.
                Assert.IsFalse(SuperRPKUtil.IsSuperRPK(editor));
            }
        }

        [Test]
        public void SuperPacketGivesTheDataOfItsNewestUsableScmVersion()
        {
            string rpk = Path.Combine(folder, "super.rpk");
            // Three Other entries with SCM versions R01.00.00, R02.00.00 and R03.00.00; only c.txt
            // also carries cpsVersion 999.0.
            File.WriteAllText(rpk, "<ReleasePacket guid='g1' projectName='P' scmVersion='R9'>"
                + "<Metadata type='Other' file='a.txt' scmVersion='R01.00.00'/><Metadata type='Other' file='b.txt' scmVersion='R02.00.00'/>"
                + "<Metadata type='Other' file='c.txt' scmVersion='R03.00.00' cpsVersion='999.0'/>"
                + "<File name='a.txt'>YQ==</File><File name='b.txt'>Yg==</File><File name='c.txt'>Yw==</File></ReleasePacket>");
            using (var editor = new PackEditor())
            {
                editor.Open(rpk, folder);
                Assert.IsTrue(SuperRPKUtil.IsSuperRPK(editor));
                // R03.00.00 is expected to be passed over for its cpsVersion, so R02.00.00 is the
                // newest usable version. Only its b.txt is returned, not the older a.txt.
                Assert.AreEqual("R02.00.00", SuperRPKUtil.GetSCMVersion(editor));
                Assert.AreEqual(new[] { "b.txt" }, SuperRPKUtil.GetAllCompatilbeData(editor).Select(m => m.FileName).ToArray());
            }
        }

        [Test]
        public void KeyIdChainRunsFromTheOutermostLayoutNodeAndOnlyListLetsInListLetsAreNested()
        {
            var layout = new XmlDocument();
            layout.LoadXml("<Layout><Node keyId='8602'><item_property><controlType>ListLet</controlType></item_property>"
                + "<Node keyId='8610'><Node keyId='8611'><item_property><controlType>ListLet</controlType></item_property></Node></Node></Node></Layout>");
            XmlNode inner = layout.SelectSingleNode("//Node[@keyId='8611']");
            // The chain joins keyIds with dots, from the outermost Node down to the given one.
            Assert.AreEqual("8602.8610.8611", ProtectedFieldUtils.GetKeyIdChain(inner));
            // 8611 is a ListLet with the ListLet 8602 above it (through 8610), so it counts as
            // nested. 8602 has no ListLet above it.
            Assert.IsTrue(ProtectedFieldUtils.IsNestedListLet(inner));
            Assert.IsFalse(ProtectedFieldUtils.IsNestedListLet(layout.SelectSingleNode("//Node[@keyId='8602']")));
        }
    }
}
