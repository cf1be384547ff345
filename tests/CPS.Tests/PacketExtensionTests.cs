/*
 * Tests packet-extension handlers on new codeplugs of definition 7500, model 7301, calling each
 * handler directly rather than through the GUI. Fake builds interface stubs from a function of
 * method name and arguments, so views, windows, tree nodes and the workbench return only what a
 * test needs. WindowOf wraps a document in such a window, which is all most handlers ask for. Some
 * tests set static state (the message-dialog result, the workbench), and the workbench is reset in
 * a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using NUnit.Framework;
using Tetra.Functional.Util;
using Tetra.Packet.Extension;
using Tetra.Packet.Extension.WaveFile;
using Tetra.UserData;

namespace CPS.Tests
{
    /// <summary>
    /// The packet extension (024) on a new codeplug of the shipped definition (7500, model 7301):
    /// one test per job.
    /// </summary>
    [TestFixture]
    public class PacketExtensionTests
    {
        /// <summary>
        /// Path prefix of the talkgroup and folder lists.
        /// </summary>
        private const string Fixed = "/cp_all_t/cp_call_block/fixed_struct/";

        /// <summary>An interface whose calls are answered by a function of (method name, arguments).</summary>
        private class Fake : RealProxy
        {
            /// <summary>
            /// Gets each call's method name and arguments; property getters arrive with names such
            /// as "get_ParentView".
            /// </summary>
            private readonly Func<string, object[], object> answer;

            private Fake(Type type, Func<string, object[], object> answer) : base(type)
            {
                this.answer = answer;
            }

            /// <summary>
            /// T must be an interface here, since a transparent proxy is built for it; any call the
            /// function does not handle gets null back.
            /// </summary>
            public static T Of<T>(Func<string, object[], object> answer)
            {
                return (T)new Fake(typeof(T), answer).GetTransparentProxy();
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                // Returns the answer as the return value, with no out arguments and no exception.
                return new ReturnMessage(answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
            }
        }

        private static IDLDocument NewDoc()
        {
            return FileNewUtility.CreateDocument("7500", "7301");
        }

        private static IChildWindow WindowOf(IDLDocument doc)
        {
            // A window whose GetDocument returns the given document; every other member returns
            // null.
            return Fake.Of<IChildWindow>((name, args) => name == "GetDocument" ? doc : null);
        }

        [Test]
        public void AccessoryDescriptorIsWrittenIntoAFreeAddRow()
        {
            IDLDocument doc = NewDoc();
            // Descriptor text in the export format: one "path value;" line per field of
            // ADD_table[0], separated by CRLF.
            const string table = "cp_all_t.cp_hwconst_block.hwconst_data.ADD_table[0].";
            string add = table + "model_number {80 77 76 78 55 0};\r\n" + table + "model_type 3;\r\n"
                         + table + "accessory_type 2;\r\n" + table + "Version_Number 4;\r\n";
            AccessoryImportRemoveButtonHandler.AccessoryImportButtonHandlerForTest(
                new List<Stream> { new MemoryStream(Encoding.ASCII.GetBytes(add)) }, doc);
            IRecSet rows = (IRecSet)doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table");
            // On a new codeplug, row 0 is the free row, so the imported model number and version
            // show up there.
            Assert.AreEqual("PMLN7", ((IStrField)rows[0, "model_number"]).Value);
            Assert.AreEqual(4.0, ((IRangeField)rows[0, "Version_Number"]).Value);
        }

        [Test]
        public void OnlyShortEightKilohertzPcmTonesAreAccepted()
        {
            // Both files are mono 16-bit PCM with 800 data bytes; only the 8000 Hz one passes.
            string good = WriteWave(8000, 16), bad = WriteWave(44100, 16);
            Assert.IsTrue(WaveUtil.IsWaveValid(good));
            Assert.IsFalse(WaveUtil.IsWaveValid(bad));
            // A file that does not exist is reported as invalid instead of throwing.
            Assert.IsFalse(WaveUtil.IsWaveValid(Path.Combine(Path.GetTempPath(), "no_such_tone.wav")));
        }

        [Test]
        public void ButtonFunctionNameFindsTheHandlerThatResetsTheAddress()
        {
            IDLDocument doc = NewDoc();
            IRangeField addr = (IRangeField)doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr");
            addr.Value = 1234;
            CustomerBtnHandlerFactory factory = new CustomerBtnHandlerFactory();
            // The handler is found by its full namespace, class and method name.
            ButtonEventHandler handler = factory.CreateButtonEventHandler("Tetra.Packet.Extension.OTBTargetStatusDynamicAddr.OTB_TargetStatus_DynamicAddr_tmo_Reset");
            // The handler works on the document and the fields passed in its event arguments; the
            // sender is not used here.
            handler(null, new BtnEventArgs(doc, new List<IField> { addr }));
            Assert.AreEqual(0.0, addr.Value);
            // An unknown handler name gives null instead of an exception.
            Assert.IsNull(factory.CreateButtonEventHandler("Tetra.Packet.Extension.NoSuchHandler.Run"));
        }

        [Test]
        public void CompactionMovesProgrammedPartnershipsToTheFront()
        {
            IDLDocument doc = NewDoc();
            IRecSet partners = (IRecSet)doc.Root.GetSet("/cp_all_t/cp_dll_block/dll_data/dmo_mni_partnership_list/dmo_mni_entry");
            ((IRangeField)partners[2, "dmo_mcc"]).Value = 262;
            // Compacting the list for this node moves the programmed row 2 to row 0 and leaves row
            // 2 at its default.
            CompactListSingleton.getInstance().CompactListElement(doc, "1808");
            Assert.AreEqual(262.0, ((IRangeField)partners[0, "dmo_mcc"]).Value);
            Assert.AreEqual(0.0, ((IRangeField)partners[2, "dmo_mcc"]).Value);
        }

        [Test]
        public void DeletingWholeGattRowsResetsThemAndPartialSelectionsAreLeftToTheGrid()
        {
            IDLDocument doc = NewDoc();
            // The view only has to supply its parent window, which in turn supplies the document.
            IRightView view = Fake.Of<IRightView>((name, args) => name == "get_ParentView" ? WindowOf(doc) : null);
            IStrField alias = (IStrField)doc.Root.GetField("/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/gatt_routing_table[1]/alias");
            alias.Value = "Sensor";
            // Row 1 with only column 1 of 2 selected is a partial selection.
            DataGridExtHandlerArgs partial = new DataGridExtHandlerArgs { NodeId = "3800", StartRow = 1, EndRow = 1, StartCol = 1, EndCol = 1, ViewTotalCol = 2 };
            // For a partial selection the handler returns false and leaves the data alone, so the
            // grid's own delete takes over.
            Assert.IsFalse(new DeleteHandlerMap().Run(view, partial));
            Assert.AreEqual("Sensor", alias.Value);
            partial.StartCol = 0;
            // With columns 0 to 1 selected, the whole row is selected, so the handler resets it
            // and returns true.
            Assert.IsTrue(new DeleteHandlerMap().Run(view, partial));
            Assert.AreEqual(string.Empty, alias.Value);
        }

        [Test]
        public void InsertBlankMovesTheLastEmptyFolderToTheSelectedRow()
        {
            IDLDocument doc = NewDoc();
            IRecSet folders = (IRecSet)doc.Root.GetSet(Fixed + "nam1_dmo_zone_list");
            for (int i = 0; i < 3; i++)
            {
                ((IStrField)folders[i, "alias"]).Value = "F" + i;
            }
            // After the call, row 1 is blank and the folder that was there has moved down to row
            // 2.
            DataGridInsert.InsertBlankAction(folders, 4, new List<IField> { folders[0, "alias"], folders[1, "alias"] });
            Assert.AreEqual(string.Empty, ((IStrField)folders[1, "alias"]).Value);
            Assert.AreEqual("F1", ((IStrField)folders[2, "alias"]).Value);
        }

        /// <summary>Folder 0 holds the entry of talkgroup 0, folder 1 that of talkgroup 1.</summary>
        private static IRecSet TwoFoldersWithEntries(IDLDocument doc)
        {
            // Sets two talkgroups, T0 (id 100) and T1 (id 101), and two programmed folders, F0 and
            // F1, with one entry each.
            IRecSet folders = (IRecSet)doc.Root.GetSet(Fixed + "nam1_zone_list");
            IRecSet entries = (IRecSet)doc.Root.GetSet(Fixed + "nam1_tg_in_zone_list");
            for (int i = 0; i < 2; i++)
            {
                doc.Root.GetField(Fixed + "nam1_tg_list[" + i + "]/alias").SetFieldValue("T" + i);
                doc.Root.GetField(Fixed + "nam1_tg_list[" + i + "]/id").SetFieldValue(100 + i);
                folders[i, "alias"].SetFieldValue("F" + i);
                folders[i, "programmed_entry"].SetFieldValue(true);
                folders[i, "talkgroup_list_entries"].SetFieldValue(1);
                // The reference stores a 1-based index, so 1 points to talkgroup 0 and 2 to
                // talkgroup 1; 0 means no talkgroup.
                entries[i, "index_of_tg"].SetFieldValue(i + 1);
            }
            return entries;
        }

        [Test]
        public void DeletingATalkgroupDisablesTheFolderEntriesThatUsedIt()
        {
            IDLDocument doc = NewDoc();
            IRecSet entries = TwoFoldersWithEntries(doc);
            Assert.AreEqual(1, ((IListField)entries[0, "programmed_entry"]).Value);
            IRightView view = Fake.Of<IRightView>((name, args) => name == "get_ParentView" ? WindowOf(doc) : null);
            // The confirmation dialog the delete raises is answered with OK without user input.
            CMsgDialog.UnattendedResult = System.Windows.Forms.DialogResult.OK;
            // Deletes the whole row 0 (the only column of a one-column view) of the talkgroup
            // list, that is T0.
            new DeleteHandlerMap().Run(view, new DataGridExtHandlerArgs { NodeId = "11", StartRow = 0, EndRow = 0, StartCol = 0, EndCol = 0, ViewTotalCol = 1 });
            // An index of 0 shows that the entry no longer points to any talkgroup.
            Assert.AreEqual(0, ((IRefField)entries[0, "index_of_tg"]).AbsIndex);
            Assert.AreEqual(0, ((IListField)entries[0, "programmed_entry"]).Value);
            // The entry that points to T1 stays programmed.
            Assert.AreEqual(1, ((IListField)entries[1, "programmed_entry"]).Value);
        }

        [Test]
        public void MovedFoldersKeepTheirEntriesLinked()
        {
            IDLDocument doc = NewDoc();
            IRecSet entries = TwoFoldersWithEntries(doc);
            IRecSet folders = (IRecSet)doc.Root.GetSet(Fixed + "nam1_zone_list");
            // Swaps the two folders; the entry rows are then swapped by MoveRecord, moving row 1
            // up by one.
            new DragDropFolderList().DragDropFolderAction(folders, folders.MaxNum, 1, 0, 1);
            entries.MoveRecord(1, 1, -1);
            // After both swaps, each entry still names the folder it was created for.
            Assert.AreEqual("F1", ((IRefField)entries[0, "folder"]).SelRecord["alias"].StrValue);
            Assert.AreEqual("F0", ((IRefField)entries[1, "folder"]).SelRecord["alias"].StrValue);
        }

        [Test]
        public void DraggingAnUnprogrammedFolderMovesItsEntriesToo()
        {
            IDLDocument doc = NewDoc();
            IRecSet entries = TwoFoldersWithEntries(doc);
            IRecSet folders = (IRecSet)doc.Root.GetSet(Fixed + "nam1_zone_list");
            // An unprogrammed folder 0 checks that its entries move with it even though it is not
            // in use.
            folders[0, "programmed_entry"].SetFieldValue(false);
            // The drag handler reaches the document through the workbench's active window, and the
            // node through the left view's selected node.
            ICPSTreeNode node = Fake.Of<ICPSTreeNode>((name, args) => name == "get_StringID" ? "14" : null);
            ILeftView left = Fake.Of<ILeftView>((name, args) => name == "get_SelectedNode" ? node : null);
            RightView right = new RightView();
            IChildWindow window = Fake.Of<IChildWindow>((name, args) =>
                name == "GetDocument" ? doc : name == "get_ActiveView" ? right : name == "get_LeftView" ? (object)left : null);
            // The workbench is static, so it is reset in finally and later tests never see this
            // fake.
            WorkbenchSingleton.Workbench = Fake.Of<IWorkbench>((name, args) => name == "get_ActiveChildWindow" ? window : null);
            try
            {
                new DragDropFolderList().Run(new DragdropPara { index = 0, target = 2, count = 1 });
            }
            finally
            {
                WorkbenchSingleton.Workbench = null;
            }
            // Moving folder 0 to position 2 shifts F1 up into row 0, and the entry rows follow:
            // entry 0 now points to T1.
            Assert.AreEqual("F1", ((IStrField)folders[0, "alias"]).Value);
            Assert.AreEqual("T1", ((IRefField)entries[0, "index_of_tg"]).SelRecord["alias"].StrValue);
            Assert.AreEqual("T0", ((IRefField)entries[1, "index_of_tg"]).SelRecord["alias"].StrValue);
        }

        [Test]
        public void MaskIdsBuildTheirMasks()
        {
            // This mask shows FFFF as empty text, and turns empty text back into FFFF.
            MaskEdit hex = MaskFactory.CreateMaskEdit("HexEmptyMask65535");
            Assert.AreEqual(string.Empty, hex.TransStrValue2DisStr("FFFF"));
            Assert.AreEqual("FFFF", hex.TransDisStr2StrValue(string.Empty));
            MaskEdit itsi = MaskFactory.CreateMaskEdit("ITSIFormatMask");
            // The ITSI mask drops the dashes between its parts.
            Assert.AreEqual("26211234", itsi.TransDisStr2StrValue("262-1-1234"));
            // A dash is refused as the first character of empty text.
            Assert.IsFalse(itsi.ValidChar('-', 0, 0, string.Empty));
            // An unknown mask id gives the shared MaskEdit.Null instance instead of null.
            Assert.AreSame(MaskEdit.Null, MaskFactory.CreateMaskEdit("NoSuchMask"));
        }

        [Test]
        public void HexEmptyMaskRefusesTextThatIsNoHexInsteadOfFailing()
        {
            MaskEdit hex = MaskFactory.CreateMaskEdit("HexEmptyMask65535");
            // A non-hex character makes the text invalid rather than raising an error.
            Assert.IsFalse(hex.ValidString("12G4"));
            // Text longer than four digits is passed through as it is.
            Assert.AreEqual("123456789", hex.TransDisStr2StrValue("123456789"));
            // All zeros is stored as FFFF, and lowercase hex is stored in uppercase.
            Assert.AreEqual("FFFF", hex.TransDisStr2StrValue("0000"));
            Assert.AreEqual("12AB", hex.TransDisStr2StrValue("12ab"));
        }

        [Test]
        public void CopyWithoutGckOtarErasesTheGckNumbers()
        {
            IDLDocument src = NewDoc(), dest = NewDoc();
            IRangeField gck = (IRangeField)dest.Root.GetField(Fixed + "nam1_tg_list[2]/gck_number");
            gck.Value = 7;
            ((IBoolField)dest.Root.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR")).Value = true;
            // With GCK OTAR on, the copy keeps the destination's GCK numbers.
            new GCKnumberEraseCopyExtension().AfterCopy(src, dest);
            Assert.AreEqual(7.0, gck.Value);
            ((IBoolField)dest.Root.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR")).Value = false;
            new GCKnumberEraseCopyExtension().AfterCopy(src, dest);
            // With OTAR off, the GCK numbers go back to their defaults.
            Assert.AreEqual(gck.Default, gck.Value);
        }

        [Test]
        public void LegacyContactStatusesAreConvertedBeforeImport()
        {
            IDLDocument doc = NewDoc();
            // The factory type is not public, so it is looked up by name in the extension assembly
            // and created with nonPublic set to true.
            Type factoryType = typeof(CompareData).Assembly.GetType("Tetra.Packet.Extension.PreImportUserDataHandlerFactoryInstance");
            IPreImportUserDataHandlerFactoryInstance factory = (IPreImportUserDataHandlerFactoryInstance)Activator.CreateInstance(factoryType, true);
            CopyData contacts = new CopyData("100", new List<string> { "Alias", "Status" });
            contacts.AddRow(new List<string> { "Ann", "True" });
            contacts.AddRow(new List<string> { "Bob", "False" });
            foreach (IPreImportUserDataHandler handler in factory.CreateHandlers())
            {
                // Every handler the factory gives converts the data in place, here from the 7000
                // layout to 7301.
                handler.ConvertUserData(WindowOf(doc), new List<CopyData> { contacts }, "7000", "7301");
            }
            // The legacy boolean status "True" becomes "Personal" and "False" becomes "Not
            // Programmed".
            Assert.AreEqual("Personal", contacts[0, 1]);
            Assert.AreEqual("Not Programmed", contacts[1, 1]);
        }

        [Test]
        public void UnsoldFeatureFlagIsGreyedOnlyWhenNotEditable()
        {
            IDLDocument doc = NewDoc();
            const string flag = "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout";
            // The GUI field is bound to the document field so the colour handler can read the
            // feature flag it shows.
            GuiField field = new GuiField { FieldFullName = flag, Editable = false };
            field.BindFieldList.Add(doc.Root.GetField(flag));
            ((IBoolField)doc.Root.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Callout")).Value = false;
            BELVEVEX.DL.ICustomerColorHandler colour = new FeatureFlagViewCustomerColor().CreateCustomerColorHandler("6");
            // When the feature is not sold and the field is not editable, the background is grey.
            Assert.AreEqual(Color.Gray, colour.GetBackGroundColor(field));
            field.Editable = true;
            // An editable field gets null, meaning no colour override.
            Assert.IsNull(colour.GetBackGroundColor(field));
            // A handler is made only for node "6"; other nodes get null.
            Assert.IsNull(new FeatureFlagViewCustomerColor().CreateCustomerColorHandler("7"));
        }

        [Test]
        public void SavingLinksTheProgrammedTalkgroupsInAliasOrder()
        {
            IDLDocument doc = NewDoc();
            IRecSet tgs = (IRecSet)doc.Root.GetSet(Fixed + "nam1_tg_list");
            string[] names = { "Zed", "Alpha", "Mid" };
            for (int i = 0; i < names.Length; i++)
            {
                ((IStrField)tgs[i, "alias"]).Value = names[i];
                // Value 2 marks each of the three talkgroups as programmed so they are linked.
                tgs[i, "programmed_entry"].CPValue = 2;
            }
            new SortTetraList().OnPrePackData(doc);
            // Links are 1-based row numbers: the header points to row 2, Alpha, the first alias in
            // order.
            Assert.AreEqual(2.0, ((IRangeField)doc.Root.GetField(Fixed + "call_list_header/list_sorting_header/tmo_tg_sort_data/next_alias")).Value);
            // Alpha points to Mid (3), Mid to Zed (1), and Zed, the last, back to Alpha (2), so
            // the chain wraps around.
            Assert.AreEqual(new[] { 2.0, 3.0, 1.0 }, new[] { 0, 1, 2 }.Select(i => ((IRangeField)tgs[i, "sort_data/next_alias"]).Value).ToArray());
            // An unprogrammed row gets 0, so it is left out of the chain.
            Assert.AreEqual(0.0, ((IRangeField)tgs[3, "sort_data/next_alias"]).Value);
        }

        private static string WriteWave(int samplesPerSecond, short bitsPerSample)
        {
            // The file name includes the sample rate, so the two test tones never overwrite each
            // other in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "cps_tone_" + samplesPerSecond + ".wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // 800 zero bytes are 400 16-bit samples, which is 0.05 s at 8000 Hz.
                byte[] data = new byte[800];
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts everything after this field: 36 header bytes plus the data.
                w.Write(36 + data.Length);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(samplesPerSecond);
                // Byte rate of one channel: at 8000 Hz and 16 bits this is 16000 bytes per second.
                w.Write(samplesPerSecond * bitsPerSample / 8);
                // Block align is the size of one mono sample in bytes.
                w.Write((short)(bitsPerSample / 8));
                w.Write(bitsPerSample);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(data.Length);
                w.Write(data);
            }
            return path;
        }
    }
}
