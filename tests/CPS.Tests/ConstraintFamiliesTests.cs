/*
 * Each test builds a fresh codeplug through FileNewUtility for version "7500" and model "7301",
 * sets fields by their paths and checks what the document's constraints derive from them: values,
 * limits, choices, editable and visible state, length limits, defaults and warnings. Every test
 * gets its own document from NewDoc, so no value or warning carries from one test to the next. The
 * last test also packs a document into an image with CPServices and unpacks it into a second
 * document, to compare values across that round trip.
 */
using System.Linq;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using NUnit.Framework;
using Tetra.Functional.Util;

namespace CPS.Tests
{
    /// <summary>
    /// The constraint families of 023 as the shipped definition names them on a new codeplug (File >
    /// New, model 7301, version 7500): Valid, Editable, Visible, PreCheck, PreCheck4SetValue, Min/Max,
    /// Choices/Choice, ValueChoiceMap, MaxLength and Default.
    /// </summary>
    [TestFixture]
    public class ConstraintFamiliesTests
    {
        /// <summary>
        /// Path prefixes are joined to field names by plain concatenation, which is why each one
        /// ends with a slash.
        /// </summary>
        private const string Rcs = "/cp_all_t/cp_rcs_block/rcs_data/";
        private const string Rw = "/cp_all_t/cp_ergo_block/ergo_data/rw/";

        private static DLDocument NewDoc()
        {
            // The cast gives the tests access to DLDocument members such as Warnings and Undo.
            return (DLDocument)FileNewUtility.CreateDocument("7500", "7301");
        }

        [Test]
        public void ValidMinAndMaxFollowTheFieldsTheyRead()
        {
            DLDocument doc = NewDoc();
            // The warning field is fetched before the timeout changes, so the asserts show that
            // the same object follows the new timeout.
            var warning = (IRangeField)doc.Root.GetField(Rcs + "timer_tx_warning");
            doc.Root.GetField(Rcs + "timer_tx_timeout").SetFieldValue(30);
            // Traced: a timeout of 30 gives the warning a value of 27 and a range of 24 to 29.
            Assert.AreEqual(27, warning.Value);
            Assert.AreEqual(24, warning.Min);
            Assert.AreEqual(29, warning.Max);
            // A Min method that reads its own field's Min gets the definition's minimum.
            var longPress = (IRangeField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_rcu_button_long");
            doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_rcu_button").SetFieldValue(700);
            Assert.AreEqual(700, longPress.Min);
            // An empty invalid-node list shows that neither change leaves any field out of its
            // range.
            Assert.IsEmpty(doc.GetInvalidNodeList());
        }

        [Test]
        public void EditableAndVisibleFollowTheFieldsTheyRead()
        {
            DLDocument doc = NewDoc();
            INode mute = doc.Root.GetNode("/cp_all_t/cp_vris_block/vris_data/tmr_active_speaker_mute");
            INode timer = doc.Root.GetNode(Rw + "rcu_timed_tg_change_timer");
            // Both start out locked or hidden; only the two settings below make the mute editable
            // and the timer visible.
            Assert.IsFalse(mute.Editable);
            Assert.IsFalse(timer.Visible);
            doc.Root.GetField("/cp_all_t/cp_vris_block/vris_data/active_speaker_connected").SetFieldValue(1);
            doc.Root.GetField(Rw + "rcu_long_option_button_function").SetFieldValue(6);
            Assert.IsTrue(mute.Editable);
            Assert.IsTrue(timer.Visible);
        }

        [Test]
        public void PreChecksVetoOrWarnBeforeTheValueIsSet()
        {
            DLDocument doc = NewDoc();
            IStrField message = (IStrField)doc.Root.GetField("/cp_all_t/ll_pack/entry[0]/message");
            string before = message.Value;
            // The empty message is refused before it is stored, so the field keeps its earlier
            // value.
            message.SetFieldValue(string.Empty);
            Assert.AreEqual(before, message.Value);
            IRangeField tpt = (IRangeField)doc.Root.GetField(Rw + "ergo_audio_profiles_table[0]/tpt_option");
            // The TPT option is stored despite its warning, unlike the message above.
            tpt.SetFieldValue(0);
            Assert.AreEqual(0, tpt.Value);
            // CollectionAssert.AreEqual compares in order, so the warnings must appear in the
            // order the two sets raised them.
            CollectionAssert.AreEqual(new[] { "__WarningMessage_LLP_EmptyMessage", "__WarningMessage_TPT_OPTION" }, doc.Warnings);
        }

        [Test]
        public void ProxyCountSkipsAnEmptyAddress()
        {
            DLDocument doc = NewDoc();
            string proxies = "/cp_all_t/cp_browser_block/browser_data/proxy_list/";
            doc.Root.GetField(proxies + "proxy_table[0]/ip_addr").SetFieldValue("10.0.0.1");
            doc.Root.GetField(proxies + "proxy_table[1]/ip_addr").SetFieldValue(string.Empty);
            doc.Root.GetField(proxies + "proxy_table[2]/ip_addr").SetFieldValue("10.0.0.3");
            // Three addresses with the middle one empty give a count of 2, not 3.
            Assert.AreEqual(2, ((IRangeField)doc.Root.GetField(proxies + "num_of_proxies")).Value);
        }

        [Test]
        public void DefaultFolderOfAnOrdinaryTalkgroupCanBeCleared()
        {
            DLDocument doc = NewDoc();
            string fixedStruct = "/cp_all_t/cp_call_block/fixed_struct/";
            IRecSet folders = (IRecSet)doc.Root.GetSet(fixedStruct + "nam1_zone_list");
            // This setup gives talkgroup 0 an id, programs folder 0 with one entry and puts
            // talkgroup 1 in it, so the default folder has something to refer to.
            doc.Root.GetField(fixedStruct + "nam1_tg_list[0]/id").SetFieldValue(100);
            folders[0, "alias"].SetFieldValue("F0");
            folders[0, "programmed_entry"].SetFieldValue(true);
            folders[0, "talkgroup_list_entries"].SetFieldValue(1);
            doc.Root.GetField(fixedStruct + "nam1_tg_in_zone_list[0]/index_of_tg").SetFieldValue(1);
            var defaultFolder = (IRefField)doc.Root.GetField(fixedStruct + "nam1_tg_list[0]/default_zone");
            defaultFolder.SetFieldValue(1);
            // The id is held by no emergency address, so clearing is no disable to refuse.
            defaultFolder.SetFieldValue(0);
            // An AbsIndex of 0 shows the reference is cleared, and no warning is raised.
            Assert.AreEqual(0, defaultFolder.AbsIndex);
            CollectionAssert.IsEmpty(doc.Warnings);
        }

        [Test]
        public void ChoicesAndValueChoiceMapsComeFromTheConstraints()
        {
            DLDocument doc = NewDoc();
            var rcu = (DLListField)doc.Root.GetField(Rw + "rcu_short_option_button_function");
            // The choice only appears once the whisper_mode feature flag is set.
            Assert.IsFalse(rcu.OfferedChoices.Contains("Whisper mode"));
            ((IBoolField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/whisper_mode")).Value = true;
            Assert.IsTrue(rcu.OfferedChoices.Contains("Whisper mode"));
            var dt254 = (DLListField)doc.Root.GetField("/cp_all_t/cp_dll_block/dll_data/dm_rep/dt254");
            ((IRangeField)doc.Root.GetField("/cp_all_t/cp_dll_block/dll_data/dm_rep/dt253")).Value = 12;
            // With dt253 at 12, dt254 offers exactly these five entries, in this order.
            CollectionAssert.AreEqual(new[] { "0 (no limit)", "15 multiframes", "20 multiframes", "30 multiframes", "60 multiframes" }, dt254.OfferedChoices);
            var wait = (IListField)doc.Root.GetField(Rw + "sim_wait_timer");
            Assert.AreEqual(51, wait.ValueChoiceMap.Count);
            // Single throws unless exactly one entry has key 300, so this also checks the map has
            // no duplicate key.
            Assert.AreEqual("300 ms", wait.ValueChoiceMap.Single(c => c.Key == 300).Value);
        }

        [Test]
        public void CjkSortingKeepsAnOfferedChoice()
        {
            DLDocument doc = NewDoc();
            // Enabling these three languages decides which sorting methods are offered.
            foreach (int language in new[] { 3, 4, 24 })
            {
                ((IBoolField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[" + language + "]")).Value = true;
            }
            var cjk = (DLListField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/cjk_sorting_method");
            CollectionAssert.AreEqual(new[] { "Japanese", "Korean", "Chinese Traditional", "Local" }, cjk.OfferedChoices);
            foreach (int value in new[] { 0, 1, 2 })
            {
                // Each value 0, 1 and 2 must be kept as set, so none of them may be dropped or
                // replaced.
                cjk.SetFieldValue(value);
                Assert.AreEqual(value, cjk.Value);
            }
        }

        [Test]
        public void MaxLengthAndDefaultComeFromTheConstraints()
        {
            DLDocument doc = NewDoc();
            var alias = (IStrField)doc.Root.GetField("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list[0]/alias");
            Assert.AreEqual(12, alias.MaxLength);
            ((IListField)doc.Root.GetField("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list[0]/programmed_entry")).Value = 2;
            // Setting programmed_entry to 2 raises the alias limit from 12 to 24.
            Assert.AreEqual(24, alias.MaxLength);
            var scale = (IRangeField)doc.Root.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table[0]/click_idle");
            // The default is taken from the field's own maximum, ten below it.
            Assert.AreEqual(scale.Max - 10, scale.Default);
        }

        [Test]
        public void UndoValidatesTheFieldsThatReadTheUndoneValue()
        {
            DLDocument doc = NewDoc();
            string entry = "/cp_all_t/cp_dll_block/dll_data/dmo_mni_partnership_list/dmo_mni_entry[0]/";
            INode mcc = doc.Root.GetNode(entry + "dmo_mcc");
            doc.Root.GetField(entry + "dmo_mnc").SetFieldValue(5);
            // Setting the MNC to 5 makes the MCC of the same entry invalid.
            Assert.IsFalse(mcc.Valid);
            doc.Undo();
            // Undo must check the MCC again; otherwise it would stay marked invalid after the MNC
            // is restored.
            Assert.IsTrue(mcc.Valid);
        }

        [Test]
        public void ValidResetsComeFromOtherFieldsChangesNotFromALoad()
        {
            DLDocument doc = NewDoc();
            // Turning on the feature and choosing grouping method 2 makes the key group fields
            // usable for the talkgroup below.
            doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck").SetFieldValue(true);
            doc.Root.GetField(Rw + "dmo_sck_parameters/key_grouping_method").SetFieldValue(2);
            IRecSet tgs = (IRecSet)doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list");
            tgs[0, "outgoing_security_class"].CPValue = 1;
            tgs[0, "key_group"].SetFieldValue(3);
            doc.Root.GetField(Rw + "dmo_sck_parameters/default_key_group").SetFieldValue(1);
            // The talkgroup's key group the default key group's reset writes is no field it reads.
            Assert.AreEqual(3, ((IListField)tgs[0, "key_group"]).Value);

            byte[] image = null;
            IDLDocument copy = DLDocumentFactory.CreateDLDocument();
            using (ICPServices services = CPServiceFactory.CreateCPServices("7500", "7301"))
            {
                // PackData fills the empty image from doc; UnpackData then loads that image into
                // copy.
                services.PackData(ref image, doc);
                services.UnpackData(image, copy, true);
            }
            // FullName looks up the same path in copy, showing the load kept the key group rather
            // than resetting it.
            Assert.AreEqual(3, ((IListField)copy.Root.GetField(tgs[0, "key_group"].FullName)).Value);
            Assert.AreEqual(1, ((IListField)copy.Root.GetField(Rw + "dmo_sck_parameters/default_key_group")).Value);

            // A change of the grouping method gives them their defaults again.
            copy.Root.GetField(Rw + "dmo_sck_parameters/key_grouping_method").SetFieldValue(1);
            // Changing the grouping method in copy sets the talkgroup's key group to 255,
            // replacing the 3 that survived the load.
            Assert.AreEqual(255, ((IListField)copy.Root.GetField(tgs[0, "key_group"].FullName)).Value);
        }
    }
}
