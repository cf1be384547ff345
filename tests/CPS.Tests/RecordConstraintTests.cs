/*
 * Each test builds its own new document of version 7500, model 7301, through NewDoc, so no edits
 * carry over between tests. Fields are reached by path under Fixed, and the test then checks how
 * one field's value or definition changes what another field offers, accepts, shows or holds. The
 * changes checked are: reference choices and their record set, allowed value sections,
 * applicability and validity, and values copied from a selected record. The helpers only build
 * paths and cast fields; every rule checked comes from the document's definition.
 */
using BELVEVEX.DL.Interface;
using NUnit.Framework;
using Tetra.Functional.Util;

namespace CPS.Tests
{
    /// <summary>
    /// The record constraints of 023 as the shipped definition (Packs/TetraBase, version 7500, model
    /// 7301) names them: the records a reference offers (ValidSelRecord) and their texts
    /// (SelRecordsAlias), the record set a reference refers to (RecSetPath), excluded number ranges
    /// (Exclude), fields that apply only in some cases (Applicable), and fields set from the record
    /// another field selects (the Valid constraints of FavoriteTalkgroups.Condition_Value_Setting).
    /// </summary>
    [TestFixture]
    public class RecordConstraintTests
    {
        /// <summary>
        /// Shared prefix of the fixed-structure paths; it ends in a slash so field names append
        /// directly.
        /// </summary>
        private const string Fixed = "/cp_all_t/cp_call_block/fixed_struct/";
        /// <summary>
        /// Folder record list; an index is appended as "[n]", e.g. Folders + "[1]" for the second
        /// folder.
        /// </summary>
        private const string Folders = Fixed + "nam1_zone_list";

        /// <summary>
        /// A fresh document on each call, so a test sees only its own edits.
        /// </summary>
        private static IDLDocument NewDoc()
        {
            return FileNewUtility.CreateDocument("7500", "7301");
        }

        /// <summary>
        /// For folder 1 the path is Fixed + "nam1_zone_list[1]/parent_folder"; the cast fails if
        /// that field is not a reference field.
        /// </summary>
        private static IRefField ParentOf(IDLDocument doc, int folder)
        {
            return (IRefField)doc.Root.GetField(Folders + "[" + folder + "]/parent_folder");
        }

        /// <summary>
        /// The position of a name in the argument list is its folder index; folders past the last
        /// name keep their default alias.
        /// </summary>
        private static void NameFolders(IDLDocument doc, params string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                doc.Root.GetField(Folders + "[" + i + "]/alias").SetFieldValue(names[i]);
            }
        }

        [Test]
        public void FolderParentIsAnotherNamedFolderAboveTheDepthLimit()
        {
            IDLDocument doc = NewDoc();
            // North is folder 0 and South is folder 1.
            NameFolders(doc, "North", "South");
            // Choice 0 is none; the folder itself and folders without a name are not offered.
            CollectionAssert.AreEqual(new[] { string.Empty, "North" }, ParentOf(doc, 1).Choices);
            // The value is a choice index: 1 is the second choice, "North", which is folder 0, not
            // folder 1.
            ParentOf(doc, 1).SetFieldValue(1);
            // SelRecord is the record behind the chosen index, so its alias confirms that choice 1
            // maps to folder 0.
            Assert.AreEqual("North", ParentOf(doc, 1).SelRecord["alias"].StrValue);
            // With one level of subfolders, South (a subfolder, below North) can't take a subfolder.
            CollectionAssert.AreEqual(new[] { string.Empty }, ParentOf(doc, 0).Choices);
        }

        [Test]
        public void FolderChoicesShowTheFolderPath()
        {
            IDLDocument doc = NewDoc();
            // A depth of 2 lets a subfolder itself hold a subfolder, so West can be placed under
            // South, which is already under North.
            doc.Root.GetField(Fixed + "nam_header/nam_hdr_data/max_tmo_tg_folder_depth").SetFieldValue(2);
            NameFolders(doc, "North", "South", "West");
            ParentOf(doc, 1).SetFieldValue(1);
            // A nested folder is shown as its path with parent names first, joined by colons.
            CollectionAssert.AreEqual(new[] { string.Empty, "North", "North:South" }, ParentOf(doc, 2).Choices);
            ParentOf(doc, 2).SetFieldValue(2);
            Assert.AreEqual("North:South", ParentOf(doc, 2).StrValue);
        }

        [Test]
        public void FavoriteRefersToTheTalkgroupListOfItsMode()
        {
            IDLDocument doc = NewDoc();
            string favorite = Fixed + "favorite_range/range_list[0]/favorite_TG_index_list[0]/";
            IRefField index = (IRefField)doc.Root.GetField(favorite + "index");
            // With mode left at its default, the index refers to the plain talkgroup list.
            Assert.AreEqual(Fixed + "nam1_tg_list", index.RecSetPath);
            doc.Root.GetField(favorite + "mode").SetFieldValue(1);
            // The same field object now reports another record set, so the path is read from the
            // current mode on each access.
            Assert.AreEqual(Fixed + "nam1_dmo_tg_list", index.RecSetPath);
        }

        [Test]
        public void CellFrequencyOutsideTheReceiveRangeIsRefused()
        {
            IDLDocument doc = NewDoc();
            IRangeField frequency = (IRangeField)doc.Root.GetField("/cp_all_t/cp_mm_block/mm_data/cell_list2/cell_list2_array[1]/channel_spec");
            // 0 (no frequency) and the model's band 380-430 MHz are allowed; the range between is not.
            Assert.AreEqual(new[] { new[] { 0.0, 0.0 }, new[] { 380.0, 430.0 } }, frequency.RagneSection);
            // 100 MHz lies between the sections [0, 0] and [380, 430], so it is not accepted and
            // the value stays at 0.
            frequency.SetFieldValue(100.0);
            Assert.AreEqual(0, frequency.Value);
            frequency.SetFieldValue(400.0125);
            Assert.AreEqual(400.0125, frequency.Value, 1e-9);
            // 500 MHz lies above 430, and the last accepted value stays rather than being clamped
            // to the band edge.
            frequency.SetFieldValue(500.0);
            Assert.AreEqual(400.0125, frequency.Value, 1e-9);
        }

        [Test]
        public void StatusTargetNumberAppliesOnlyToPhoneTargets()
        {
            IDLDocument doc = NewDoc();
            string target = "/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/";
            IStrField number = (IStrField)doc.Root.GetField(target + "external_subscriber_number");
            // One character over MaxLength makes the value invalid while the field does not apply.
            number.Value = new string('1', number.MaxLength + 1);
            Assert.IsFalse(number.Applicable);
            Assert.IsFalse(number.Visible);
            // Target type 2 is the case in which the number applies and is shown.
            doc.Root.GetField(target + "target_type").SetFieldValue(2);
            Assert.IsTrue(number.Applicable);
            Assert.IsTrue(number.Visible);
            // The over-long value counts as invalid only once the field applies.
            CollectionAssert.Contains(doc.GetInvalidNodeFullPathList(), number.FullName);
            doc.Root.GetField(target + "target_type").SetFieldValue(0);
            // Switching the type back drops the invalid value from the list, so fields that do not
            // apply are not validated.
            CollectionAssert.IsEmpty(doc.GetInvalidNodeFullPathList());
        }

        [Test]
        public void FavoriteTakesTheIdAndZoneOfTheTalkgroupItSelects()
        {
            IDLDocument doc = NewDoc();
            string talkgroup = Fixed + "nam1_tg_list[0]/";
            ((IListField)doc.Root.GetField(talkgroup + "programmed_entry")).Value = 1;
            ((IRangeField)doc.Root.GetField(talkgroup + "id")).Value = 1001;
            ((IStrField)doc.Root.GetField(talkgroup + "alias")).Value = "Fire";
            ((IStrField)doc.Root.GetField(talkgroup + "Folders_List_Name")).Value = "3:North";
            string favorite = Fixed + "favorite_range_list/favorite_TG_index_list[0]/";
            // Index 1 selects talkgroup record 0, the one given id 1001 above; choice 0 is none.
            doc.Root.GetField(favorite + "index").SetFieldValue(1);
            Assert.AreEqual(1001, ((IRangeField)doc.Root.GetField(favorite + "id")).Value);
            // The zone index is the number in front of the colon in the talkgroup's folder name
            // "3:North".
            Assert.AreEqual(3, ((IRangeField)doc.Root.GetField(favorite + "zone_index")).Value);
            doc.Root.GetField(favorite + "index").SetFieldValue(0);
            // Selecting none resets the copied id to 0.
            Assert.AreEqual(0, ((IRangeField)doc.Root.GetField(favorite + "id")).Value);
        }
    }
}
