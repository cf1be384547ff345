/*
 * Exercises profile handlers obtained from ProfileHandlerFactory by ProfileType, on documents that
 * NewDoc builds for version 7500, model 7301 with chosen range field values. Each test gets a
 * fresh temp path from NewFile, and TearDown deletes it, so handlers can write and reread profiles
 * without sharing files. The tests cover export and reload of group-limited profiles, copying
 * groups into a target document, conversion to model 7302, and custom and SDS profile documents
 * that track edited fields. Messages swaps recording warning and confirm handlers into DLDocument
 * so that a test can assert an operation raised no warning or question.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using NUnit.Framework;
using Tetra.Functional.Util;
using Tetra.ProfileHandler;

namespace CPS.Tests
{
    /// <summary>
    /// Profiles (027 over Tetra.ProfileHandler) on the shipped definition (7500, model 7301) and
    /// the shipped group definition ProfileGroups.xml: export/open, apply and copy of groups,
    /// conversion checks, custom and SDS profiles.
    /// </summary>
    [TestFixture]
    public class ProfileTests
    {
        private const string Version = "7500";
        private const string Model = "7301";
        private const string ForceLogo = "/cp_all_t/cp_synergy_uis_block/synergy_uis_data/force_logo";       // group 54
        private const string LipMaxAge = "/cp_all_t/cp_gps_app_block/gps_app_data/lip_max_data_age";    // group 97
        private const string TgId = "/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list[2]/id";          // group 6
        private const string NetworkExt = "/cp_all_t/cp_call_block/fixed_struct/network_list[1]/mni_alias_entry/extension/mcc"; // group 129, needed by 6
        /// <summary>
        /// Temp path with no extension, replaced before each test by NewFile and deleted after it
        /// by DeleteFile.
        /// </summary>
        private string file;

        [SetUp]
        public void NewFile()
        {
            file = Path.Combine(Path.GetTempPath(), "prl_test_" + Guid.NewGuid().ToString("N"));
        }

        [TearDown]
        public void DeleteFile()
        {
            // File.Delete does not throw when the file was never written, so tests that never
            // write it still tear down cleanly.
            File.Delete(file);
        }

        /// <summary>
        /// Builds a default document and then applies each path/value pair in order; every path
        /// must name an IRangeField or the cast throws. With no arguments it returns the untouched
        /// default.
        /// </summary>
        private static IDLDocument NewDoc(params KeyValuePair<string, int>[] values)
        {
            IDLDocument doc = FileNewUtility.CreateDocument(Version, Model);
            foreach (KeyValuePair<string, int> v in values)
            {
                ((IRangeField)doc.Root.GetField(v.Key)).Value = v.Value;
            }
            return doc;
        }

        private static int Value(IDLDocument doc, string path)
        {
            // Converting Value to int lets tests compare plain numbers whatever boxed type the
            // field returns.
            return Convert.ToInt32(((IRangeField)doc.Root.GetField(path)).Value);
        }

        private static KeyValuePair<string, int> Set(string path, int value)
        {
            return new KeyValuePair<string, int>(path, value);
        }

        [Test]
        public void ExportedProfileOpensWithItsGroupsOnly()
        {
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.Profile);
            // The source holds ForceLogo=3 and LipMaxAge=77, but only group "54" is exported.
            handler.GenProfile(NewDoc(Set(ForceLogo, 3), Set(LipMaxAge, 77)), new List<string> { "54" }, file);

            string model, version;
            handler.GetModelVersionOfProfileFile(file, out model, out version);
            IProfileDocument profile = handler.LoadProfileFile(file);

            // The out parameters arrive as model then version and are compared against Model then
            // Version in that order.
            Assert.AreEqual(new[] { Model, Version }, new[] { model, version });
            CollectionAssert.AreEqual(new[] { "54" }, profile.GroupList);
            Assert.AreEqual(3, Value(profile, ForceLogo));
            // LipMaxAge reads 0 rather than 77 because its group was left out of the export.
            Assert.AreEqual(0, Value(profile, LipMaxAge));
        }

        [Test]
        public void AppliedProfileChangesOnlyItsGroups()
        {
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.BFNProfile);
            handler.GenProfile(NewDoc(Set(ForceLogo, 3), Set(LipMaxAge, 77)), new List<string> { "54" }, file);
            IDLDocument target = NewDoc(Set(LipMaxAge, 5));

            // The target starts with LipMaxAge 5. After the copy, ForceLogo is 3 from the profile,
            // and LipMaxAge stays 5 because 77 was never exported.
            handler.CopyCodeplug(handler.LoadProfileFile(file), target);

            Assert.AreEqual(3, Value(target, ForceLogo));
            Assert.AreEqual(5, Value(target, LipMaxAge));
            // The copy must also mark the target document dirty.
            Assert.IsTrue(target.IsDocumentDirty());
        }

        [Test]
        public void CopiedGroupBringsTheGroupsItNeeds()
        {
            // Sets a talkgroup id in group 6, a network field that the constant's comment lists as
            // needed by 6, and ForceLogo from an unrelated group.
            IDLDocument source = NewDoc(Set(TgId, 4711), Set(NetworkExt, 9), Set(ForceLogo, 3));
            IDLDocument target = NewDoc();

            // Only group "6" is requested, yet the expected {4711, 9, 0} has the network value
            // copied along and ForceLogo left at its default 0.
            ProfileHandlerFactory.CreateHandler(ProfileType.DL).CopyCodeplug(source, target, new List<string> { "6" });

            Assert.AreEqual(new[] { 4711, 9, 0 }, new[] { Value(target, TgId), Value(target, NetworkExt), Value(target, ForceLogo) });
        }

        [Test]
        public void TalkgroupsCopiedIntoACodeplugFileBringTheirFolders()
        {
            const string Fixed = "/cp_all_t/cp_call_block/fixed_struct/";
            // Both zone entries are marked as holding one talkgroup each; zone 1 is then named
            // South, and both tg-in-zone entries get index_of_tg 3.
            IDLDocument source = NewDoc(Set(TgId, 4711), Set(Fixed + "nam1_zone_list[0]/talkgroup_list_entries", 1), Set(Fixed + "nam1_zone_list[1]/talkgroup_list_entries", 1));
            source.Root.GetField(Fixed + "nam1_zone_list[1]/alias").SetFieldValue("South");
            source.Root.GetField(Fixed + "nam1_tg_in_zone_list[0]/index_of_tg").SetFieldValue(3);
            source.Root.GetField(Fixed + "nam1_tg_in_zone_list[1]/index_of_tg").SetFieldValue(3);
            // The target is a default document saved to the temp file and reopened, so the copy
            // lands in a document loaded from a file.
            FileSaveUtility.Run(NewDoc(), file, false, true);
            IDLDocument target;
            FileOpenUtility.OpenDoc(file, out target);

            ProfileHandlerFactory.CreateHandler(ProfileType.Profile).CopyCodeplug(source, target, new List<string> { "6" });
            // Saving and reopening checks that the copied talkgroup and its folder survive
            // persistence, not only the in-memory copy.
            FileSaveUtility.Run(target, file, true, true);
            FileOpenUtility.OpenDoc(file, out target);

            Assert.AreEqual("South", target.Root.GetField(Fixed + "nam1_tg_in_zone_list[1]/folder").StrValue);
            Assert.AreEqual(4711, Value(target, TgId));
            // The reference field must resolve to a record whose id is 4711, so the tg-in-zone
            // entry points at the copied talkgroup.
            Assert.AreEqual(4711, Convert.ToInt32(((IRangeField)((IRefField)target.Root.GetField(Fixed + "nam1_tg_in_zone_list[1]/index_of_tg")).SelRecord["id"]).Value));
        }

        /// <summary>Runs the action with the warning and question handlers recording what they would show.</summary>
        private static List<string> Messages(Action action)
        {
            List<string> messages = new List<string>();
            // Both handlers record the message text; the confirm handler also answers true so that
            // any question lets the operation continue.
            DLDocument.WarningHandler = (node, title, message) => messages.Add(message);
            DLDocument.ConfirmHandler = (node, message) => { messages.Add(message); return true; };
            try
            {
                action();
            }
            finally
            {
                // The handlers are static, so they are cleared even when the action throws;
                // otherwise later tests would keep writing into this list.
                DLDocument.WarningHandler = null;
                DLDocument.ConfirmHandler = null;
            }
            return messages;
        }

        [Test]
        public void CopyValidityCheckAndConversionTakeTheValuesAsTheyStand()
        {
            // The target is model 7302, so the CPProfile copy below converts from 7301.
            IDLDocument converted = FileNewUtility.CreateDocument(Version, "7302");
            List<string> invalid = null;
            List<string> messages = Messages(() =>
            {
                // invalid is assigned inside the lambda and read only after Messages returns; null
                // is passed as the group list.
                invalid = ProfileHandlerFactory.CreateHandler(ProfileType.NONE).GetCopyPotentialInvalidList(NewDoc(), NewDoc(), null);
                ProfileHandlerFactory.CreateHandler(ProfileType.CPProfile).CopyCodeplug(NewDoc(), converted, null);
            });

            CollectionAssert.IsEmpty(messages);
            CollectionAssert.IsEmpty(invalid);
            // The conversion must leave the 7302 document with no invalid node paths.
            CollectionAssert.IsEmpty(converted.GetInvalidNodeFullPathList());
        }

        [Test]
        public void ConversionOfAProfileTakesTheValuesAsTheyStand()
        {
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.CPProfile);
            handler.GenProfile(NewDoc(), new List<string> { "6" }, file);
            IProfileDocument profile = handler.LoadProfileFile(file);

            // Builds a 7302 document upgraded to the profile's groups and Version, then copies the
            // profile into it; neither step may report anything.
            CollectionAssert.IsEmpty(Messages(() => handler.CopyCodeplug(profile, handler.GenProfileWithUpgrade(FileNewUtility.CreateDocument(Version, "7302"), profile.GroupList, Version))));
        }

        [Test]
        public void ExportedProfilesTakeTheValuesAsTheyStand()
        {
            CollectionAssert.IsEmpty(Messages(() =>
            {
                // All three exports write the same path, each overwriting the previous one; only
                // the absence of messages is checked.
                ProfileHandlerFactory.CreateHandler(ProfileType.Profile).GenProfile(NewDoc(), new List<string> { "6" }, file);
                ProfileHandlerFactory.CreateHandler(ProfileType.Sds).GenProfile(NewDoc(), new List<string> { "166" }, file);
                ProfileHandlerFactory.CreateHandler(ProfileType.CustomProfile).GenProfile(NewDoc(), null, file);
            }));
        }

        [Test]
        public void ConversionNeverGoesToALowerVersion()
        {
            IGroupQuery query = ProfileHandlerFactory.CreateHandler(ProfileType.CPProfile).GetGroupQuery(Version, Model, false);

            // CouldCovertTo (spelled as in the interface) to 7302 holds at version 7500 but not at
            // 7400, below the source's 7500, while copying to 7302 is allowed.
            Assert.IsTrue(query.CouldCovertTo("7302", Version));
            Assert.IsFalse(query.CouldCovertTo("7302", "7400"));
            Assert.IsTrue(query.CouldCopyTo("7302"));
        }

        [Test]
        public void FieldAddedToCustomProfileIsTrackedAndKept()
        {
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.CustomProfile);
            handler.GenProfile(NewDoc(Set(LipMaxAge, 77)), null, file);
            CustomProfileDocument custom = (CustomProfileDocument)handler.LoadProfileFile(file);

            // FindGuiFieldDependencies is called on the field before it changes; the test then
            // expects the change in GetCpValueDiffs.
            custom.FindGuiFieldDependencies(custom.Root.GetField(LipMaxAge));
            ((IRangeField)custom.Root.GetField(LipMaxAge)).Value = 78;
            // Only LipMaxAge differs from what was loaded, 77 to 78.
            CollectionAssert.AreEqual(new[] { LipMaxAge }, custom.GetCpValueDiffs());
            handler.SaveProfile(custom, file);
            CustomProfileDocument reopened = (CustomProfileDocument)handler.LoadProfileFile(file);

            Assert.IsTrue(reopened.IsAnyDependencyBlockAdded());
            // After reopening, GroupList holds "389489" followed by the edited field's own path.
            CollectionAssert.AreEqual(new[] { "389489", LipMaxAge }, reopened.GroupList);
            Assert.AreEqual(78, Value(reopened, LipMaxAge));
            IDLDocument target = NewDoc(Set(ForceLogo, 3));
            handler.CopyCodeplug(reopened, target);
            // The copy sets LipMaxAge to 78 and leaves the target's ForceLogo at 3.
            Assert.AreEqual(new[] { 78, 3 }, new[] { Value(target, LipMaxAge), Value(target, ForceLogo) });
        }

        [Test]
        public void SdsPayloadHoldsTheChangesSinceTheBaseline()
        {
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.Sds);
            handler.GenProfile(NewDoc(), new List<string> { "166" }, file);
            SdsProfileDocument sds = (SdsProfileDocument)handler.LoadProfileFile(file);
            // As in the custom profile test, dependencies are found before the field is set to 12.
            sds.FindGuiFieldDependencies(sds.Root.GetField(LipMaxAge));
            ((IRangeField)sds.Root.GetField(LipMaxAge)).Value = 12;

            StringAssert.Contains(LipMaxAge + "=12", sds.Payload);
            // After a new baseline no change is pending, so PayloadSize drops to 0.
            sds.RecordTracker.CreateNewBaseline();
            Assert.AreEqual(0, sds.PayloadSize);
        }
    }
}
