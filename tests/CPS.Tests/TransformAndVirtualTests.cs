/*
 * Round-trip tests of the codeplug document. Each builds a new document for a codeplug version and
 * model, sets fields through SetFieldValue as the field grid does, and saves to a temporary file.
 * It then reopens the file and compares both the device form (CPValue) and the display form
 * (StrValue). SetUp gives every test its own unique file name, and TearDown deletes that file and
 * its .bak, so no test sees another's file. The last test saves a 7400 codeplug, upgrades the file
 * in place to 7500, and reopens it to check the values the migration rules moved or converted.
 */
using System;
using System.IO;
using System.Text;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;
using NUnit.Framework;
using Tetra.Functional.Util;
using Tetra.MigrationFeatures;

namespace CPS.Tests
{
    /// <summary>
    /// The 006 transforms and 007 virtual values the shipped definitions (7400, 7500, model 7301) name,
    /// through new, save and open of a codeplug file, and the upgrade of a 7400 codeplug to 7500 by the
    /// migration rules whose fields the definitions now hold.
    /// </summary>
    [TestFixture]
    public class TransformAndVirtualTests
    {
        private const string Model = "7301";
        /// <summary>
        /// Both prefixes end with a slash, so a field name can be appended directly.
        /// </summary>
        private const string Ergo = "/cp_all_t/cp_ergo_block/ergo_data/";
        private const string Contacts = "/cp_all_t/cp_contact_block/fixed_struct/";
        private string file;

        [SetUp]
        public void NewFile()
        {
            // A new GUID per test keeps parallel or leftover files from colliding.
            file = Path.Combine(Path.GetTempPath(), "tv_test_" + Guid.NewGuid().ToString("N") + ".cpe");
        }

        [TearDown]
        public void DeleteFile()
        {
            // File.Delete does nothing for a missing file, so tests that never saved, or made no
            // backup, still tear down.
            File.Delete(file);
            File.Delete(file + ".bak");
        }

        private IDLDocument SaveAndOpen(IDLDocument doc)
        {
            // The asserts that follow read the reopened document, so they check what actually went
            // through the file rather than the document still in memory.
            Assert.IsTrue(FileSaveUtility.Run(doc, file, true, true));
            IDLDocument reopened;
            FileOpenUtility.OpenDoc(file, out reopened);
            return reopened;
        }

        private static IField Field(IDLDocument doc, string path)
        {
            return doc.Root.GetField(path);
        }

        /// <summary>Enters a value as the field grid does (text, a choice's value or a flag, checked by the field's constraints).</summary>
        private static void Enter(IDLDocument doc, string path, object value)
        {
            // The value is an object, so strings, flags and choice numbers all go through the same
            // call and the field's own checks.
            Field(doc, path).SetFieldValue(value);
        }

        [Test]
        public void TransformedValuesComeBackInTheirDisplayFormFromTheDeviceForm()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", Model);
            Enter(doc, "/cp_all_t/cp_pd_block/pd_data/ip_address", "192.168.10.200");
            Enter(doc, "/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/pre_approved_devices[0]/bd_address", "0102-0304-0506");
            Enter(doc, "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[0]/programmed_entry", true);
            Enter(doc, "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[0]/channel_freq", "380.0125");
            // ToString uses the current culture. The StrValue compare at the end expects the same
            // text back, and the time has no seconds because the stored form has none.
            string date = new DateTime(2026, 12, 14, 7, 30, 0).ToString();
            Enter(doc, "/cp_all_t/cp_root_block/root_data/programming_date", date);

            IDLDocument reopened = SaveAndOpen(doc);

            // The address is stored as its four octets in order.
            Assert.AreEqual(new byte[] { 192, 168, 10, 200 }, Field(reopened, "/cp_all_t/cp_pd_block/pd_data/ip_address").CPValue);
            Assert.AreEqual("192.168.10.200", Field(reopened, "/cp_all_t/cp_pd_block/pd_data/ip_address").StrValue);
            Assert.AreEqual("0102-0304-0506", Field(reopened, "/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/pre_approved_devices[0]/bd_address").StrValue);
            // Band 1 (the DMO carrier, 380 MHz), channel 0, offset code 3 (+12.5 kHz), duplex code 2.
            IField freq = Field(reopened, "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[0]/channel_freq");
            Assert.AreEqual(0xB1000, Convert.ToInt32(freq.CPValue));
            Assert.AreEqual(380.0125, ((IRangeField)freq).Value, 1e-9);
            // Stored as five bytes: two-digit year, month, day, hour and minute. For example,
            // 2026-12-14 07:30 gives 26, 12, 14, 7, 30.
            Assert.AreEqual(new byte[] { 26, 12, 14, 7, 30 }, Field(reopened, "/cp_all_t/cp_root_block/root_data/programming_date").CPValue);
            Assert.AreEqual(date, Field(reopened, "/cp_all_t/cp_root_block/root_data/programming_date").StrValue);
        }

        [Test]
        public void MacTheTransformCannotPackIsRefusedAndTheFileSaves()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", Model);
            string mac = "/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/pre_approved_devices[1]/bd_address";
            Enter(doc, mac, "0A0B-0C0D-0E0F");
            // The second value has characters that are not hex, so it is refused and the field
            // keeps the first value, in memory and after saving.
            Enter(doc, mac, "ZZ12-34AB-CDEF");
            Assert.AreEqual("0A0B-0C0D-0E0F", Field(doc, mac).StrValue);
            Assert.AreEqual("0A0B-0C0D-0E0F", Field(SaveAndOpen(doc), mac).StrValue);
        }

        [Test]
        public void ChecksumWrittenIntoItsDeviceValueIsShownAndSaved()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", Model);
            string sum = "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/user_imported_tones[0]/tone_check_sum";
            // As 024's tone import does: the MD5 is copied into the array CPValue gives.
            Array.Copy(new byte[] { 0xAB, 0xCD }, (byte[])Field(doc, sum).CPValue, 2);
            // The two bytes written show as hex ABCD followed by 28 zeros, so the checksum
            // displays as 32 upper-case hex digits.
            Assert.AreEqual("ABCD" + new string('0', 28), Field(doc, sum).StrValue);
            // Byte 1 still holds 0xCD after the round trip, so the save used the array that was
            // written into.
            Assert.AreEqual(0xCD, ((byte[])Field(SaveAndOpen(doc), sum).CPValue)[1]);
        }

        [Test]
        public void VirtualToneLevelSetHandlerWritesTheValueBeingSet()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", Model);
            ((IListField)Field(doc, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/audio_tones_level_table[0]/file_level")).Value = 5;
            IDLDocument reopened = SaveAndOpen(doc);
            Assert.AreEqual(5, Convert.ToInt32(Field(reopened, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_level_table[0]").CPValue));
        }

        [Test]
        public void VirtualContactLandsInItsTablesAndComesBack()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", Model);
            string contact = Contacts + "virtual_contact_list[0]/";
            Enter(doc, contact + "programmed_entry", 1);
            Enter(doc, contact + "alias", "Anna");
            // The index fields take text, entered as the grid would enter them.
            Enter(doc, contact + "private_id_index", "1");
            Enter(doc, contact + "private_id", "234123400012345");
            Enter(doc, contact + "home_phone_index", "1");
            Enter(doc, contact + "home_phone", "5551234");

            IDLDocument reopened = SaveAndOpen(doc);

            // contact_list: UTF-16 alias and the 1-based indexes; private_id_list: the SSI and the
            // mni_list entry (from 3) of MCC 234 / MNC 1234; phone_number_list: the number.
            byte[] alias = (byte[])Field(reopened, Contacts + "contact_list[0]/alias").CPValue;
            // The alias is decoded as big-endian UTF-16, and the NUL padding of the buffer is
            // trimmed before the compare.
            Assert.AreEqual("Anna", Encoding.BigEndianUnicode.GetString(alias).TrimEnd('\0'));
            Assert.AreEqual(1, Convert.ToInt32(Field(reopened, Contacts + "contact_list[0]/private_id_index").CPValue));
            // The 15-digit id splits into MCC 234, MNC 1234 and 00012345, of which only the SSI
            // 12345 is stored here.
            Assert.AreEqual(12345, Convert.ToInt32(Field(reopened, Contacts + "private_id_list[0]/private_id").CPValue));
            Assert.AreEqual(3, Convert.ToInt32(Field(reopened, Contacts + "private_id_list[0]/system").CPValue));
            Assert.AreEqual(234, Convert.ToInt32(Field(reopened, "/cp_all_t/cp_call_block/fixed_struct/mni_list[2]/mcc").CPValue));
            Assert.AreEqual(1234, Convert.ToInt32(Field(reopened, "/cp_all_t/cp_call_block/fixed_struct/mni_list[2]/mnc").CPValue));
            Assert.AreEqual("5551234", Field(reopened, Contacts + "phone_number_list[0]/phone_number").StrValue);
            // The virtual fields are rebuilt from the tables on open, giving back the values
            // entered.
            Assert.AreEqual("Anna", Field(reopened, contact + "alias").StrValue);
            Assert.AreEqual("234123400012345", Field(reopened, contact + "private_id").StrValue);
            Assert.AreEqual("5551234", Field(reopened, contact + "home_phone").StrValue);
        }

        [Test]
        public void LocalLanguageMessagesRunningIntoTheNextTextTableAreSavedWithoutTrailingSpace()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", Model);
            string lls = Ergo + "local_language/lls[";
            // "Trunked mode" starts on the last byte of text_table1, "Call ended" ends in text_table3:
            // the one cleared, the other cut to the end of text_table2.
            Enter(doc, lls + "6]/add_trailing_space", false);
            Enter(doc, lls + "6]/message", "");
            Enter(doc, lls + "11]/add_trailing_space", false);
            Enter(doc, lls + "11]/message", "Call end");
            Enter(doc, lls + "12]/add_trailing_space", false);
            Enter(doc, lls + "12]/message", "Bus");

            IDLDocument reopened = SaveAndOpen(doc);

            // Message 6 reads back empty while text_table2 still starts with 'r', so clearing it
            // did not write into the next table.
            Assert.AreEqual("", Field(reopened, lls + "6]/message").StrValue);
            Assert.AreEqual((byte)'r', ((byte[])Field(reopened, Ergo + "local_language/text_table2").CPValue)[0]);
            // Message 11, shortened from its old text, and message 12 both read back exactly as
            // entered.
            Assert.AreEqual("Call end", Field(reopened, lls + "11]/message").StrValue);
            Assert.AreEqual("Bus", Field(reopened, lls + "12]/message").StrValue);
        }

        [Test]
        public void OpeningKeepsTheStoredCodePageAliasOfALittleEndianModel()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", "7302");
            string contact = Contacts + "virtual_contact_list[0]/";
            Enter(doc, contact + "programmed_entry", 2);
            Enter(doc, contact + "alias", "Anna");
            Assert.IsTrue(FileSaveUtility.Run(doc, file, true, true));
            // The array is cloned right after saving, so the expected bytes cannot change with the
            // document's array.
            byte[] saved = (byte[])((byte[])Field(doc, Contacts + "contact_list[0]/alias").CPValue).Clone();

            IDLDocument reopened;
            FileOpenUtility.OpenDoc(file, out reopened);

            // Compares the raw stored bytes, so opening must not rewrite the alias of the
            // little-endian model.
            CollectionAssert.AreEqual(saved, (byte[])Field(reopened, Contacts + "contact_list[0]/alias").CPValue);
            Assert.AreEqual("Anna", Field(reopened, contact + "alias").StrValue);
        }

        [Test]
        public void ContactsAfterAnAliasTooLongForItsBufferAreSaved()
        {
            IDLDocument doc = FileNewUtility.CreateDocument("7500", Model);
            Enter(doc, Contacts + "virtual_contact_list[0]/programmed_entry", 1);
            // As an import gives it: 13 characters, one more than the 24-byte UTF-16 buffer holds.
            Field(doc, Contacts + "virtual_contact_list[0]/alias").CPValue = "Annabel Smith";
            Enter(doc, Contacts + "virtual_contact_list[1]/programmed_entry", 1);
            Enter(doc, Contacts + "virtual_contact_list[1]/alias", "Bob");

            IDLDocument reopened = SaveAndOpen(doc);

            // Twelve characters fill the 24-byte buffer and the thirteenth is dropped. The contact
            // after it still reads back whole.
            Assert.AreEqual("Annabel Smit", Field(reopened, Contacts + "virtual_contact_list[0]/alias").StrValue);
            Assert.AreEqual("Bob", Field(reopened, Contacts + "virtual_contact_list[1]/alias").StrValue);
        }

        [Test]
        public void UpgradedCodeplugOfVersion7400HoldsTheValuesTheRulesMove()
        {
            // The upgrade needs both versions to be supported for the model.
            CollectionAssert.IsSubsetOf(new[] { "7400", "7500" }, ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(Model));
            IDLDocument old = FileNewUtility.CreateDocument("7400", Model);
            Enter(old, Ergo + "ro/checksum_failure_indication", 3);
            Enter(old, Ergo + "ro/gcai_handle", 2);
            Enter(old, Ergo + "rw/keypad_autolock_time", "5");
            Enter(old, Ergo + "rw/prog_flags/emergency_call_type[0]", 3);
            for (int i = 0; i < 4; i++)
            {
                Enter(old, "/cp_all_t/cp_tune_block/tune_data/tune_table[" + i + "]", (10 + i).ToString());
            }
            Assert.IsTrue(FileSaveUtility.Run(old, file, true, true));

            // Rewrites the file in place. The test reopens it to see the result.
            MigrationCodeplugForm.UpgradeCodeplugFile(file, "7500", null);

            IDLDocument upgraded;
            FileOpenUtility.OpenDoc(file, out upgraded);
            Assert.AreEqual("7500", upgraded.RadioInfor.Version);
            // The rules expect 3 to come back as 2 and handle 2 to come back as 1.
            Assert.AreEqual(2, Convert.ToInt32(Field(upgraded, Ergo + "ro/checksum_failure_indication").CPValue));
            Assert.AreEqual(1, Convert.ToInt32(Field(upgraded, Ergo + "ro/gcai_handle").CPValue));
            // Minutes become seconds (shown in minutes again).
            Assert.AreEqual(300, Convert.ToInt32(Field(upgraded, Ergo + "rw/keypad_autolock_time").CPValue));
            Assert.AreEqual("5", Field(upgraded, Ergo + "rw/keypad_autolock_time").StrValue);
            // Emergency call type 3 becomes the silent emergency flag and type 2.
            Assert.AreEqual(true, Field(upgraded, Ergo + "rw/prog_flags/silent_emergency").CPValue);
            Assert.AreEqual(2, Convert.ToInt32(Field(upgraded, Ergo + "rw/prog_flags/emergency_call_type[0]").CPValue));
            // Entries 0–3 were set to 10–13. After the upgrade, index 0 is 0 and index 4 holds 13,
            // consistent with the table moving up one place.
            Assert.AreEqual(0, Convert.ToInt32(Field(upgraded, "/cp_all_t/cp_tune_block/tune_data/tune_table[0]").CPValue));
            Assert.AreEqual(13, Convert.ToInt32(Field(upgraded, "/cp_all_t/cp_tune_block/tune_data/tune_table[4]").CPValue));
        }
    }
}
