/*
 * Runs NUnit checks for several functional helpers. The first group covers the default CPV export
 * and the linked menu flags of a new codeplug. Another group covers the .mou SFPG loaders and the
 * GCK/KAG imports built on them, using files written by WriteSfpg with a CRC computed by Crc32.
 * Further groups cover the issue-report zip, the ITM client's XML and command helpers, a
 * command-line run of the CPS executable through RunCps, and the signed metadata cache. All tests
 * write into one temp folder that is created once per fixture and removed at the end, so each test
 * uses its own file names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;
using ICSharpCode.SharpZipLib.Zip;
using NUnit.Framework;
using Tetra.Functional;
using Tetra.Functional.Basic;
using Tetra.Functional.Util;

namespace CPS.Tests
{
    /// <summary>
    /// 019 (functional basic): the key-range/key-group (.mou SFPG) parser behind the KAR/KAG
    /// imports, the issue-report zip, the ITM client's XML sort/split and packet description,
    /// and the signed metadata cache.
    /// </summary>
    [TestFixture]
    public class FunctionalBasicTests
    {
        /// <summary>
        /// Temp folder shared by every test in the fixture; SetUp sets it before any test runs.
        /// </summary>
        private string folder;

        [TestFixtureSetUp]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits without dashes, so each fixture run gets a new
            // folder name and runs never see each other's files.
            folder = Path.Combine(Path.GetTempPath(), "FunctionalBasicTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        [TestFixtureTearDown]
        public void TearDown()
        {
            // Recursive delete removes every file the tests wrote, including the zip, the .mou
            // files and the CPS work folders.
            Directory.Delete(folder, true);
        }

        #region Default CPV export

        [Test]
        public void DefaultCpvExportWritesOneFilePerProductVersionAndModel()
        {
            // Looks upward from the test directory first and then from the current directory,
            // because either one may sit inside the repository checkout depending on the runner.
            DirectoryInfo repo = FindRepository(TestContext.CurrentContext.TestDirectory) ?? FindRepository(Environment.CurrentDirectory);
            // A missing repository makes the test inconclusive rather than failed.
            Assume.That(repo != null, "repository data not found");
            // Shipped packs are read from the repository, while the writable repository folder
            // points into the temp folder so the export cannot change checked-in data.
            PackStore.ShippedFolder = Path.Combine(repo.FullName, "BELVEVEX", "Tetra", "PackManager", "data", "Packs");
            PackStore.RepositoryFolder = Path.Combine(folder, "repository");

            string output = Path.Combine(folder, "cpv");
            DefCpvGenerator.Generate(output, true, true, false);

            string[] files = Directory.GetFiles(output, "*.cpv", SearchOption.AllDirectories);
            Assert.IsNotEmpty(files);
            // Sorting with the ordinal comparer picks the same file on every platform, whatever
            // order the file system lists them in.
            string first = files.OrderBy(f => f, StringComparer.Ordinal).First();
            // Each file name is a number, "_cp", a second number and ".cpv", and its lines are
            // dotted paths from the cp_all_t root.
            StringAssert.IsMatch(@"^\d+_cp\d+\.cpv$", Path.GetFileName(first));
            Assert.IsTrue(File.ReadAllLines(first).Any(l => l.StartsWith("cp_all_t.", StringComparison.Ordinal)));
        }

        #endregion

        #region Menu configuration

        [Test]
        public void UntickingAMenuOfANewCodeplugUnticksItsEntries()
        {
            const string Menu = "/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/";
            IDLDocument doc = FileNewUtility.CreateDocument("7500", "7301");
            // The entry field is read before the menu is unticked, so the later assertion shows
            // that changing the parent flag cleared this same child field.
            IBoolField entry = (IBoolField)doc.Root.GetField(Menu + "group_setup_operations_parameters");
            Assert.IsTrue(entry.Value);

            ((IBoolField)doc.Root.GetField(Menu + "group_setup")).Value = false;

            Assert.IsFalse(entry.Value);
        }

        #endregion

        #region KAR / KAG files

        [Test]
        public void KarFileGivesOrderedGtsiRanges()
        {
            // The second record gives its bounds high first (100, then 50), to check that the
            // loader stores them in ascending order; hex and decimal bounds are both accepted.
            string file = WriteSfpg("kar.mou", "720", "None", "5,0x10,0x20", "6,100,50");

            List<KARField> fields = SFPGFile.LoadKarFile(file);

            Assert.AreEqual(2, fields.Count);
            Assert.AreEqual(5, fields[0].GCKN);
            Assert.AreEqual(16, fields[0].GTSI1);
            Assert.AreEqual(32, fields[0].GTSI2);
            // From "6,100,50": GTSI1 is the smaller bound 50 and GTSI2 is the larger bound 100.
            Assert.AreEqual(50, fields[1].GTSI1);
            Assert.AreEqual(100, fields[1].GTSI2);
        }

        [Test]
        public void KagFileIsNotAKarFileAndHoldsOneGroupOnly()
        {
            // Info code 723 marks a KAG file; each record is group, key subset and then the two
            // GTSI bounds.
            string kag = WriteSfpg("kag.mou", "723", "None", "1,2,0x20,0x10", "1,3,7,8");
            // The KAR loader rejects the file written with info code 723.
            Assert.AreEqual(ErrorOf(() => SFPGFile.LoadKarFile(kag)), SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_KAR_FORMAT_INCORRECT);
            // The second record "1,3,7,8" has key subset 3.
            Assert.AreEqual(3, SFPGFile.LoadKagFile(kag)[1].KeySubSet);

            // A second record naming group 2 breaks the one-group rule of KAG files.
            string twoGroups = WriteSfpg("kag2.mou", "723", "None", "1,2,0x20,0x10", "2,2,1,2");
            Assert.AreEqual(ErrorOf(() => SFPGFile.LoadKagFile(twoGroups)), SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_KAG_MORE_THAN_ONE_GROUP);
        }

        [Test]
        public void Crc32OfTheRecordsIsChecked()
        {
            // With "CRC32" in header field 6, the loader recomputes the check over the records and
            // compares it with the value WriteSfpg appended.
            string good = WriteSfpg("crc.mou", "720", "CRC32", "5,1,2");
            Assert.AreEqual(1, SFPGFile.LoadKarFile(good).Count);

            // Changing one record digit while keeping the old check value must give a CRC
            // mismatch.
            File.WriteAllText(good, File.ReadAllText(good).Replace("5,1,2", "5,1,3"));
            Assert.AreEqual(ErrorOf(() => SFPGFile.LoadKarFile(good)), SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_CRC_CHECK_FAILED);

            // The check value is still a CRC, but the header names MD5, so the loader fails on the
            // algorithm name before comparing anything.
            string otherAlg = WriteSfpg("md5.mou", "720", "MD5", "5,1,2");
            Assert.AreEqual(ErrorOf(() => SFPGFile.LoadKarFile(otherAlg)), SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_CRC_ALG_NOT_SUPPORTED);
        }

        [Test]
        public void KarImportGivesTheGckNumberToProgrammedTalkgroupsInRange()
        {
            // Rows 0 and 1 are programmed (value 2) with GSSIs 0x15 and 0x99; row 2 has the
            // in-range GSSI 0x15 but is not programmed (value 0).
            IDLDocument doc = KeyDoc();
            IRecSet tgs = (IRecSet)doc.Root.GetSet(Fixed + "nam1_tg_list");
            SetTalkgroup(tgs, 0, 0x15, 2);
            SetTalkgroup(tgs, 1, 0x99, 2);
            SetTalkgroup(tgs, 2, 0x15, 0);
            // One KAR record gives GCK number 5 to home-network GTSIs 0x10 to 0x20; only row 0 is
            // both programmed and inside that range.
            string kar = WriteSfpg("import.mou", "720", "None", "5," + Gtsi(0x10) + "," + Gtsi(0x20));

            KarKagHandler.ImportGCKKAR(doc, kar, null);

            // Expected result: 5 for row 0, and 0 for row 1 (out of range) and row 2
            // (unprogrammed).
            Assert.AreEqual(new[] { 5.0, 0.0, 0.0 }, new[] { 0, 1, 2 }.Select(i => ((IRangeField)tgs[i, "gck_number"]).Value).ToArray());

            // Where the GUI may not edit the talkgroups, nothing is written.
            ((IRangeField)tgs[0, "gck_number"]).Value = 9;
            // The third argument decides per field path whether writing is allowed; null lets
            // everything be written, and a predicate that always returns false blocks every write.
            KarKagHandler.ImportGCKKAR(doc, kar, path => false);
            Assert.AreEqual(9.0, ((IRangeField)tgs[0, "gck_number"]).Value);
        }

        [Test]
        public void KagImportSetsTheGroupingMethodAndTheDmoKeyGroups()
        {
            IDLDocument doc = KeyDoc();
            // DMO talkgroups live in their own list, apart from the trunked nam1_tg_list used in
            // the KAR test.
            IRecSet tgs = (IRecSet)doc.Root.GetSet(Fixed + "nam1_dmo_tg_list");
            // A DMO talkgroup is programmed only in a folder (the range it takes from it).
            IRecSet folders = (IRecSet)doc.Root.GetSet(Fixed + "nam1_dmo_zone_list");
            ((IStrField)folders[0, "alias"]).Value = "DMO";
            ((IBoolField)folders[0, "programmed_entry"]).Value = true;
            ((IRangeField)folders[0, "talkgroup_list_entries"]).Value = 2;
            SetTalkgroup(tgs, 0, 0x30, 1);
            SetTalkgroup(tgs, 1, 0x40, 1);
            // Key groups are taken by encrypted (class 2) talkgroups with DMO security on.
            tgs[0, "outgoing_security_class"].CPValue = 1;
            tgs[1, "outgoing_security_class"].CPValue = 1;
            // Group 2, key subset 3, range 0x2F to 0x31: the talkgroup with GSSI 0x30 falls inside
            // it and the one with GSSI 0x40 does not.
            string kag = WriteSfpg("import.mou", "723", "None", "2,3," + Gtsi(0x2F) + "," + Gtsi(0x31));

            KarKagHandler.ImportSDMOKAG(doc, kag, null);

            // The group number in the KAG record becomes the DMO key grouping method.
            Assert.AreEqual(2, ((IListField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method")).Value);
            Assert.AreEqual(3, ((IListField)tgs[0, "key_group"]).Value);
            // The talkgroup outside the file's ranges keeps the key group the method's change gave it: its default.
            Assert.AreEqual(((IListField)tgs[1, "key_group"]).Default, ((IListField)tgs[1, "key_group"]).Value);
        }

        /// <summary>
        /// Path prefix of the talkgroup and folder lists used by both import tests.
        /// </summary>
        private const string Fixed = "/cp_all_t/cp_call_block/fixed_struct/";

        /// <summary>
        /// A new codeplug whose home network is MCC 1, MNC 2, with enhanced security bought and GCK
        /// OTAR, DCK air interface encryption and DMO security on (the GCK numbers of talkgroups and the
        /// DMO key groups need them).
        /// </summary>
        private static IDLDocument KeyDoc()
        {
            // Model 7301 of definition 7500, the same pair that FileNewUtility builds in the other
            // tests.
            IDLDocument doc = FileNewUtility.CreateDocument("7500", "7301");
            ((IRangeField)doc.Root.GetField("/cp_all_t/cp_root_block/root_data/home_mcc")).Value = 1;
            ((IRangeField)doc.Root.GetField("/cp_all_t/cp_root_block/root_data/home_mnc")).Value = 2;
            ((IBoolField)doc.Root.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security")).Value = true;
            ((IBoolField)doc.Root.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR")).Value = true;
            ((IBoolField)doc.Root.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption")).Value = true;
            ((IBoolField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck")).Value = true;
            return doc;
        }

        private static void SetTalkgroup(IRecSet list, int index, int gssi, int programmed)
        {
            ((IRangeField)list[index, "id"]).Value = gssi;
            // Stored through CPValue, so the caller passes the raw coded value (2 or 1 for
            // programmed, 0 for not) rather than a typed value.
            list[index, "programmed_entry"].CPValue = programmed;
        }

        /// <summary>The GTSI of a group of the home network, in hex.</summary>
        private static string Gtsi(long gssi)
        {
            // The shift puts MCC 1 above MNC 2 (14 bits) and both above the 24-bit GSSI; for
            // example, Gtsi(0x10) is 0x4002 shifted left by 24, ORed with 0x10, which gives
            // "0x4002000010".
            return "0x" + ((((1L << 14) | 2L) << 24) | gssi).ToString("X");
        }

        #endregion

        #region Issue report zip

        [Test]
        public void ReportZipHoldsTheFolderAndRefusesToGrowPastFiveMegabytes()
        {
            string root = Path.Combine(folder, "report");
            string text = Path.Combine(root, "text");
            string logs = Path.Combine(Path.Combine(root, "logs"), "day");
            Directory.CreateDirectory(text);
            Directory.CreateDirectory(logs);
            File.WriteAllText(Path.Combine(text, "issue.txt"), "it crashed");
            // Random bytes from a fixed seed do not compress, so the 6,000,000-byte log stays
            // above five megabytes inside the zip and gives the same data on every run.
            byte[] noise = new byte[6000000];
            new Random(1).NextBytes(noise);
            File.WriteAllBytes(Path.Combine(logs, "big.log"), noise);

            string zipPath = Path.Combine(folder, "report.zip");
            using (FileStream stream = File.Create(zipPath))
            using (ZipFlie zip = new ZipFlie(root, stream))
            {
                // A small folder fits within the limit, so AddFiles returns true.
                Assert.IsTrue(zip.AddFiles(text));
                // Adding the folder that holds the large log returns false, and that file must not
                // end up in the archive.
                Assert.IsFalse(zip.AddFiles(Path.GetDirectoryName(logs)));
                zip.Close();
            }

            // The archive is reopened with SharpZipLib's reader to check what was actually
            // written.
            using (ZipFile zip = new ZipFile(zipPath))
            {
                Assert.AreEqual(1, zip.Count);
                // Entry names are relative to the root given to ZipFlie; backslashes are turned
                // into slashes so the check passes on both Windows and Unix.
                Assert.AreEqual("text/issue.txt", zip[0].Name.Replace('\\', '/'));
            }
        }

        #endregion

        #region ITM client helpers (S3: -sort, -remove)

        [Test]
        public void SortOrdersFirmwareByVersionAndSplitsByItsLastFourCharacters()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<FirmwareVersions><firmware version='R2000'><model>b</model></firmware>"
                        + "<firmware version='R1000'/><firmware version='S1000'/></FirmwareVersions>");

            // Orders the firmware elements in place by their version attribute, as strings.
            SortUtil.SortByAttrValue(doc, "version");
            Assert.AreEqual(new[] { "R1000", "R2000", "S1000" },
                doc.SelectNodes("//firmware").Cast<XmlElement>().Select(e => e.GetAttribute("version")).ToArray());

            // Groups by the last four characters of the version: R1000 and S1000 go under "1000",
            // and R2000 goes under "2000".
            Dictionary<string, XmlDocument> split = SortUtil.SplitXmlByFirmware(doc);
            Assert.AreEqual(2, split.Count);
            // Each part is a new document with a "root" element that holds copies of the matching
            // firmware elements.
            Assert.AreEqual(2, split["1000"].SelectNodes("/root/firmware").Count);
            // The copy is deep, so R2000's model child comes along.
            Assert.AreEqual("b", split["2000"].SelectSingleNode("/root/firmware/model").InnerText);
        }

        [Test]
        public void PacketDescriptionJoinsAlignedProjectScmVersionAndGuid()
        {
            // Spaces become underscores and the version's dot and space are dropped ("1.2 3"
            // becomes "123"); the parts are then joined with "_".
            Assert.AreEqual("My_Proj_123_ab_c", ITMClientUtil.GenPacketDesc("My Proj", "1.2 3", "ab c"));
            // An empty History still gives the two separators for its three empty parts.
            Assert.AreEqual("__", ITMClientUtil.GenPacketDesc(new History()));
            // A null history gives an empty string instead of throwing.
            Assert.AreEqual(string.Empty, ITMClientUtil.GenPacketDesc((History)null));
        }

        #endregion

        #region ITM client commands (S3: -itm -t propget, batch result)

        [Test]
        public void PropgetArgumentsGiveABatchCodeplugInformationCommand()
        {
            // Option names and the -t value are matched case-insensitively ("-ITM", "PropGet").
            ITMClientInfo info = ITMClientCmd.GenerateITMClientInfo(new[] { "-ITM", "-t", "PropGet", "-i", "a.cpe", "-o", "r.xml" });

            Assert.IsTrue(info.IsBatchMode);
            Assert.AreEqual(ITMClientCMDType.GetCodeplugInformation, info.operation);
            Assert.AreEqual("a.cpe", info.InputFile);
            Assert.AreEqual("r.xml", info.OutputFile);
            // The command is rejected (null) when -t has no value, when an option is unknown, and
            // when -itm is missing.
            Assert.IsNull(ITMClientCmd.GenerateITMClientInfo(new[] { "-itm", "-t" }));
            Assert.IsNull(ITMClientCmd.GenerateITMClientInfo(new[] { "-itm", "-nosuch" }));
            Assert.IsNull(ITMClientCmd.GenerateITMClientInfo(new[] { "-t", "propget" }));
        }

        [Test]
        public void BatchPropgetOfAMissingFileWritesItsResultCode()
        {
            string res = Path.Combine(folder, "propget.xml");
            ITMClientInfo info = ITMClientCmd.GenerateITMClientInfo(new[] { "-itm", "-t", "propget", "-i", Path.Combine(folder, "missing.cpe"), "-o", res });

            // A missing input file is reported through the result code instead of an exception.
            ITMClientResult result = ITMClientCmd.RunCMD(info);
            Assert.AreEqual(ITMClientErrCode.FILE_NOT_FOUND, result.result_code);
            // WriteToFile tries to read the codeplug again for the result document and replaces
            // the code with that failure.
            result.WriteToFile();

            // Reading the codeplug for the result file fails too; that code is written and is the exit code.
            Assert.AreEqual(ITMClientErrCode.FILE_OPEN_FAILED, result.result_code);
            XmlDocument doc = new XmlDocument();
            doc.Load(res);
            // The result file stores the numeric value of the final code at
            // /managedDevice/ResultCode.
            Assert.AreEqual(((int)result.result_code).ToString(), doc.SelectSingleNode("/managedDevice/ResultCode").InnerText);
        }

        [Test]
        public void BatchProfileWithoutAnOutputExtensionReportsTheMissingInput()
        {
            string missing = Path.Combine(folder, "missing.cpe");

            // The run fails with file-not-found both without -o and with an output path that has
            // no extension.
            ITMClientResult result = ITMClientCmd.RunCMD(ITMClientCmd.GenerateITMClientInfo(new[] { "-itm", "-createprofile", "-i", missing }));
            Assert.AreEqual(ITMClientErrCode.FILE_NOT_FOUND, result.result_code);
            result = ITMClientCmd.RunCMD(ITMClientCmd.GenerateITMClientInfo(new[] { "-itm", "-createprofile", "-i", missing, "-o", Path.Combine(folder, "profile") }));
            Assert.AreEqual(ITMClientErrCode.FILE_NOT_FOUND, result.result_code);
        }

        [Test]
        public void UserDataExportsTheModelsToABareFileNameAndExitsWithZero()
        {
            string work = Directory.CreateDirectory(Path.Combine(folder, "userdata")).FullName;
            // Running in the work folder means the bare file name "models.txt" lands there; a
            // successful export exits with 0.
            Assert.AreEqual(0, RunCps(work, "-multi -userdata exportmodels models.txt", false));
            StringAssert.Contains("7301", File.ReadAllText(Path.Combine(work, "models.txt")));
        }

        #endregion

        #region Feature test command line (-featuretest)

        [Test]
        public void FeatureTestRunsTheRegisteredCasesAndExitsWithOneWhenACaseFails()
        {
            // The one registered case, RadioOperation, fails here: its test window assembly is not shipped.
            string work = Directory.CreateDirectory(Path.Combine(folder, "featuretest")).FullName;
            // Exit code 1 means that at least one registered feature-test case failed.
            Assert.AreEqual(1, RunCps(work, "-multi -featuretest", true));
        }

        /// <summary>Runs CPS.exe in the work folder (its temp and data folder too) and returns its exit code.</summary>
        private static int RunCps(string work, string arguments, bool unattended)
        {
            // Runs the assembly that holds FeatureTestComLine under mono, with the arguments
            // appended after the quoted assembly path.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(FeatureTestComLine).Assembly.Location + "\" " + arguments)
            {
                UseShellExecute = false,
                WorkingDirectory = work
            };
            // Case-insensitive path mapping for mono, so file names in Windows style still
            // resolve.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Sets the unattended dialog result to OK, so message dialogs in the child process get
            // an answer without user input.
            if (unattended)
            {
                info.EnvironmentVariables[BELVEVEX.Base.CMsgDialog.UnattendedResultVariable] = "OK";
            }
            // Both TMPDIR and XDG_DATA_HOME point to the work folder, so temp and data files stay
            // in that folder, which is removed with the fixture folder.
            info.EnvironmentVariables["TMPDIR"] = work;
            info.EnvironmentVariables["XDG_DATA_HOME"] = work;
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
            {
                // Waits at most 120000 ms (two minutes); a run that hangs is killed and the test
                // fails instead of blocking the suite.
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    Assert.Fail("CPS " + arguments + " did not end");
                }
                return process.ExitCode;
            }
        }

        #endregion

        #region Metadata cache (S3: -medata_info)

        [Test]
        public void SignedCacheTurnsInvalidWhenAFileChanges()
        {
            string cache = Path.Combine(folder, "cache");
            Directory.CreateDirectory(cache);
            File.WriteAllText(Path.Combine(cache, "FirmwareVersions.xml"), "<FirmwareVersions/>");
            File.WriteAllText(Path.Combine(cache, "LanguageInfo.xml"), "<LanguageInfo/>");

            // Signing records the current state of the files in the cache folder; IsValid checks
            // the folder against it.
            CacheSinger.SignOnCache(cache);
            Assert.IsTrue(CacheSinger.IsValid(cache));

            // Appending one space changes the file, so the signature no longer matches.
            File.AppendAllText(Path.Combine(cache, "LanguageInfo.xml"), " ");
            Assert.IsFalse(CacheSinger.IsValid(cache));

            // The cache is signed again first, so the failure that follows comes from the deleted
            // file alone.
            CacheSinger.SignOnCache(cache);
            File.Delete(Path.Combine(cache, "FirmwareVersions.xml"));
            Assert.IsFalse(CacheSinger.IsValid(cache));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Writes an SFPG file: 16 header records (info code at 7, check algorithm at 6), the
        /// number of information records, the records, and the check value ending in ':'.
        /// </summary>
        private string WriteSfpg(string name, string infoCode, string algorithm, params string[] records)
        {
            // Header fields: algorithm at index 6 and info code at index 7; the other values are
            // fillers.
            List<string> fields = new List<string> { "1", "20240101", "120000", "sender", "receiver", "1", algorithm, infoCode };
            // Eight empty fields pad the header to 16 entries.
            while (fields.Count < 16)
            {
                fields.Add(string.Empty);
            }
            // The record count comes right after the 16 header fields, followed by the records
            // themselves.
            fields.Add(records.Length.ToString());
            fields.AddRange(records);

            // Every field, including the last record, ends with ';', and the CRC is computed over
            // this whole text.
            string body = string.Join(";", fields.ToArray()) + ";";
            string path = Path.Combine(folder, name);
            // The check value is "0x", eight uppercase hex digits and ':'; the same CRC is written
            // even when the header names another algorithm.
            File.WriteAllText(path, body + "0x" + Crc32(body).ToString("X8") + ":");
            return path;
        }

        /// <summary>CRC-32 (MSB first, start and final value inverted) over the printable characters.</summary>
        private static uint Crc32(string text)
        {
            // The register starts with all bits set, and the result is inverted at the end.
            uint crc = 0xFFFFFFFF;
            // Only characters from 32 to 126 are fed in, so control characters and DEL do not
            // change the check.
            foreach (char c in text.Where(ch => ch > 31 && ch != 127))
            {
                // Each character's low byte enters at the top of the register, because this CRC
                // processes bits most significant first.
                crc ^= (uint)(c & 0xFF) << 24;
                for (int bit = 0; bit < 8; bit++)
                {
                    // When the top bit shifts out, the standard CRC-32 polynomial is XORed in.
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
                }
            }
            return ~crc;
        }

        /// <summary>
        /// Returns the first folder, starting at start and moving up through its parents, that
        /// holds the pack manager source folder, or null once the file system root is passed.
        /// </summary>
        private static DirectoryInfo FindRepository(string start)
        {
            DirectoryInfo dir = new DirectoryInfo(start);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "BELVEVEX", "Tetra", "PackManager")))
            {
                dir = dir.Parent;
            }
            return dir;
        }

        /// <summary>
        /// Runs the load and returns the SFPG error code it threw, or null if it loaded without
        /// error; exceptions of any other type propagate and fail the test.
        /// </summary>
        private static SFPGFile.SFPG_ERROR_CODE? ErrorOf(Action load)
        {
            try
            {
                load();
            }
            catch (SFPGFile.SfpgFileException e)
            {
                return e.ErrorCode;
            }
            return null;
        }

        #endregion
    }
}
