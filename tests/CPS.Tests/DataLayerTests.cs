/*
 * Builds codeplug documents for version 7500 and model 7301 and checks the data layer end to end.
 * Values must survive save and reopen, and a packed image must unpack to equal field strings.
 * Paths with [n] must address records, and edits must trigger the definition's constraints,
 * transforms and undo. Each test makes its own document through NewDoc, so no state is shared; the
 * save test uses a unique temp file that it deletes in finally.
 */
using System;
using System.IO;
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
    /// The codeplug data layer over the shipped definition (Packs/TetraBase, version 7500, model 7301):
    /// new/save/open, pack/unpack, paths with record indexes, and the 006/007/023 methods it names.
    /// </summary>
    [TestFixture]
    public class DataLayerTests
    {
        private const string Version = "7500";
        private const string Model = "7301";
        /// <summary>
        /// ADD_table[3] picks the record numbered 3; GetFieldTakesRecordIndexes checks that this
        /// index reaches the field's cursor and its parent record.
        /// </summary>
        private const string AddModel = "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[3]/model_number";

        private static IDLDocument NewDoc()
        {
            return FileNewUtility.CreateDocument(Version, Model);
        }

        [Test]
        public void NewSaveAndOpenGiveTheSameValues()
        {
            IDLDocument doc = NewDoc();
            ((IStrField)doc.Root.GetField(AddModel)).Value = "PMMN4062";
            ((IRangeField)doc.Root.GetField("/cp_all_t/cp_root_block/root_data/issi")).Value = 1234567;
            ((IBoolField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout")).Value = true;
            // Call-out is a purchased feature: without its sale flag, opening the file switches it off.
            ((IBoolField)doc.Root.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Callout")).Value = true;
            // A GUID in the name keeps repeated or parallel runs from sharing one temp file.
            string path = Path.Combine(Path.GetTempPath(), "dl_test_" + Guid.NewGuid().ToString("N") + ".cpe");
            try
            {
                // Once Run returns true, the saved document must no longer count as dirty.
                Assert.IsTrue(FileSaveUtility.Run(doc, path, true, true));
                Assert.IsFalse(doc.IsDocumentDirty());
                IDLDocument reopened;
                FileOpenUtility.OpenDoc(path, out reopened);
                Assert.AreEqual("PMMN4062", ((IStrField)reopened.Root.GetField(AddModel)).Value);
                Assert.AreEqual(1234567, ((IRangeField)reopened.Root.GetField("/cp_all_t/cp_root_block/root_data/issi")).Value);
                Assert.IsTrue(((IBoolField)reopened.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout")).Value);
                // The model given at creation must come back in the reopened file's radio info.
                Assert.AreEqual(Model, reopened.RadioInfor.Model);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Test]
        public void PackedImageUnpacksToTheSameDocument()
        {
            IDLDocument doc = NewDoc();
            ((IRangeField)doc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list[5]/talkgroup_list_entries")).Value = 7;
            ((IStrField)doc.Root.GetField("/cp_all_t/cp_root_block/root_data/serial_num")).Value = "7TR1234";
            byte[] image = null;
            IDLDocument copy = DLDocumentFactory.CreateDLDocument();
            using (ICPServices services = CPServiceFactory.CreateCPServices(Version, Model))
            {
                // PackData fills image through ref from its null start; UnpackData then loads
                // those bytes into the empty copy.
                services.PackData(ref image, doc);
                services.UnpackData(image, copy, false);
            }
            // Dummy fields are left out. The count check over 500 keeps a walk that finds almost
            // nothing from passing trivially.
            var fields = ((DLDocument)doc).RootNode.Descendants().OfType<IField>().Where(f => !(f is IDummyField)).ToList();
            Assert.Greater(fields.Count, 500);
            foreach (IField f in fields)
            {
                // Each field is matched by full name, and that name is the failure message, so a
                // mismatch shows its path.
                Assert.AreEqual(f.StrValue, copy.Root.GetField(f.FullName).StrValue, f.FullName);
            }
        }

        [Test]
        public void GetFieldTakesRecordIndexes()
        {
            IDLDocument doc = NewDoc();
            IField field = doc.Root.GetField(AddModel);
            Assert.AreEqual(AddModel, field.FullName);
            // The first cursor entry and the parent record's number both equal the [3] written in
            // the path.
            Assert.AreEqual(3, field.Cursor[0]);
            Assert.AreEqual(3, ((IRecord)field.Parent).RecNum);
            // Indexing the record set by record number and field name yields the very same field
            // object.
            Assert.AreSame(field, ((IRecSet)doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table"))[3, "model_number"]);
            // A sibling lookup and a relative ../ path reach the same field.
            Assert.AreSame(field.GetSibling("model_type"), field.GetField("../model_type"));
            // An index past the table's records gives null instead of throwing.
            Assert.IsNull(doc.Root.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[999]/model_number"));
        }

        [Test]
        public void EditRefusedByValidConstraintKeepsTheOldValue()
        {
            IDLDocument doc = NewDoc();
            IListField incoming = (IListField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/default_incoming_min_security_class");
            IListField outgoing = (IListField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/default_outgoing_security_class");
            incoming.SetFieldValue(2);
            outgoing.SetFieldValue(1);
            // With incoming at 2, the edit of outgoing to 1 is refused and outgoing still reads 2.
            Assert.AreEqual(2, outgoing.Value);
            outgoing.SetFieldValue(3);
            Assert.AreEqual(3, outgoing.Value);
            // One Undo takes outgoing from the accepted 3 back to 2.
            doc.Undo();
            Assert.AreEqual(2, outgoing.Value);
        }

        [Test]
        public void EditRunsTheConstraintsOfTheFieldsThatDependOnIt()
        {
            IDLDocument doc = NewDoc();
            IBoolField hotMic = (IBoolField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic");
            Assert.IsTrue(hotMic.Value);
            // Switching emgcy_call off runs the constraint of tmo_hotmic, which depends on it.
            // That field is forced off and made read-only, and the document becomes dirty.
            doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call").SetFieldValue(false);
            Assert.IsFalse(hotMic.Value);
            Assert.IsFalse(hotMic.Editable);
            Assert.IsTrue(doc.IsDocumentDirty());
        }

        [Test]
        public void TransformAndVirtualFieldRunFromTheDefinition()
        {
            IDLDocument doc = NewDoc();
            IRangeField timeout = (IRangeField)doc.Root.GetField("/cp_all_t/cp_rcs_block/rcs_data/timer_tx_timeout");
            timeout.Value = 30;
            // CPValue is the shown value passed through the definition's transform: 30 is stored
            // as 30000.
            Assert.AreEqual(30000u, timeout.CPValue);
            IListField ringTone = (IListField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/ring_tone_simplex");
            ringTone.Value = 4;
            IRecSet profiles = (IRecSet)doc.Root.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table");
            // The simplex ring tone value 4 is expected in personal_ring_style of every audio
            // profile, while the field itself still reads 4.
            Assert.IsTrue(profiles.All(p => Convert.ToInt32(p["personal_ring_style"].CPValue) == 4));
            Assert.AreEqual(4, ringTone.Value);
        }
    }
}
