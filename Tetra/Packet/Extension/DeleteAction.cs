/*
 * Handles delete commands from a data grid by resetting the fields of the selected records to
 * defaults, zeros or empty strings; records are never removed from their sets. DeleteHandlerMap
 * receives the command, looks up the grid's NodeId in a static table of handler types, creates
 * that handler by reflection and calls its Run with the same sender and param. Each handler keeps
 * the sender as an IRightView and param as DataGridExtHandlerArgs, and acts only when the
 * selection covers whole rows. Most handlers ask for OK/Cancel confirmation before they mark the
 * document modified and reset fields. ListViewZeonDelete changes nothing and only reports whether
 * deletion applies to the active document.
 */
namespace Tetra.Packet.Extension
{
    #region using

    using BELVEVEX.Base;
    using BELVEVEX.Controller;
    using BELVEVEX.DL;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.Gui;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Tetra.Functional.Util;

    #endregion using

    /// <summary>
    /// Resets the selected rows of the network_list record set without asking the user for
    /// confirmation first.
    /// </summary>
    public class DeleteNetworkList : ICommandWithRet
    {
        /// <summary>
        /// Set on every Run from the sender, so a value is only meaningful during the call that set
        /// it.
        /// </summary>
        private IRightView _rightView;
        /// <summary>
        /// Holds the grid selection: start and end rows and columns, plus the view's total column
        /// count.
        /// </summary>
        private DataGridExtHandlerArgs _dataGridExtHandlerArgs;
        /// <summary>
        /// Returns false when the selection is rejected before anything changes, and true once the
        /// rows have been reset.
        /// </summary>
        public bool Run(object sender, object param)
        {
            this._rightView = sender as IRightView;
            this._dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;

            // The cast result is not tested here, only the raw param, so param must actually be a
            // DataGridExtHandlerArgs when it is not null.
            if (param == null || this._rightView == null)
            {
                return false;
            }

            // Only whole-row selections proceed. For example, with ViewTotalCol 5, StartCol must
            // be 0 and EndCol must be 4; a partial selection returns false and leaves the document
            // untouched.
            if (this._dataGridExtHandlerArgs.StartCol != 0 || (this._dataGridExtHandlerArgs.EndCol + 1) != this._dataGridExtHandlerArgs.ViewTotalCol)
            {
                return false;
            }

            IDLDocument iDoc = this._rightView.ParentView.GetDocument();
            IRecSet iSet = iDoc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/network_list") as IRecSet;
            // The document is flagged as modified before any field is written, so it counts as
            // changed even if the loop below throws partway through.
            iDoc.SetModifyFlag();

            // The row range is inclusive at both ends. For example, StartRow 2 and EndRow 4 reset
            // records 2, 3 and 4.
            for (int i = this._dataGridExtHandlerArgs.StartRow; i <= this._dataGridExtHandlerArgs.EndRow; ++i)
            {
                IRecord curEntry = iSet[i];
                DeleteOneRecord(curEntry);
            }

            return true;
        }

        /// <summary>
        /// Resets four nested fields by path, then every direct child of the record. A field
        /// reached both ways is simply set to its default twice, which gives the same result.
        /// </summary>
        private void DeleteOneRecord(IRecord rec)
        {
            DeleteOneField(rec.GetField("mni_alias_entry/extension/mcc"));
            DeleteOneField(rec.GetField("mni_alias_entry/extension/mnc"));
            DeleteOneField(rec.GetField("mni_alias_entry/alias"));
            DeleteOneField(rec.GetField("mni_alias_entry/selection_mode"));

            foreach (INode recFileds in rec.Children)
            {
                DeleteOneField(recFileds);
            }
        }

        /// <summary>
        /// Tests the node against four field kinds in a fixed order, and the first match is reset
        /// to its own Default. A null node, or a node of any other kind, passes through every cast
        /// as null and is left unchanged.
        /// </summary>
        private void DeleteOneField(INode field)
        {
            IListField listField = field as IListField;
            if (listField != null)
            {
                listField.Value = listField.Default;
                return;
            }

            IStrField strField = field as IStrField;
            if (strField != null)
            {
                strField.Value = strField.Default;
                return;
            }

            IRangeField rangeField = field as IRangeField;
            if (rangeField != null)
            {
                rangeField.Value = rangeField.Default;
                return;
            }

            IBoolField boolField = field as IBoolField;
            if (boolField != null)
            {
                boolField.Value = boolField.Default;
                return;
            }
        }
    }

    /// <summary>
    /// Clears the selected rows of the TMO address bundle list after the user confirms with OK.
    /// </summary>
    public class DeleteTmoAddressBundleList : ICommandWithRet
    {
        private IRightView _rightView;
        private DataGridExtHandlerArgs _dataGridExtHandlerArgs;
        public bool Run(object sender, object param)
        {
            this._rightView = sender as IRightView;
            this._dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;

            if (param == null || this._rightView == null)
            {
                return false;
            }

            if (this._dataGridExtHandlerArgs.StartCol != 0 || (this._dataGridExtHandlerArgs.EndCol + 1) != this._dataGridExtHandlerArgs.ViewTotalCol)
            {
                return false;
            }

            // Run returns true for any whole-row selection, even when the user then cancels the
            // dialog and nothing is reset.
            DeleteTmoAddressBundleTg();

            return true;
        }

        /// <summary>
        /// The record set is resolved before the dialog is shown, but nothing is written until the
        /// user chooses OK.
        /// </summary>
        private void DeleteTmoAddressBundleTg()
        {
            IDLDocument iDoc = this._rightView.ParentView.GetDocument();
            IRecSet iSet = iDoc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/address_bundle_tmo_list") as IRecSet;

            string warnningMsg = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_Tg_AB_NameEmpty");
            string caption = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_caption");
            DialogResult result = new CMsgDialog(warnningMsg).Show(null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.OK)
            {
                return;
            }

            // The modify flag is only set after OK, so cancelling leaves the document unmarked.
            iDoc.SetModifyFlag();

            for (int i = this._dataGridExtHandlerArgs.StartRow; i <= this._dataGridExtHandlerArgs.EndRow; ++i)
            {
                IRecord curEntry = iSet[i];
                DeleteOneTmoAddressBundle(curEntry);
            }
        }

        /// <summary>
        /// Chooses fields by substring matches on FullName rather than exact names. Range fields
        /// whose names contain "address" become 0, string fields containing "address_bundle_name"
        /// become empty, and bool fields containing "status" become false.
        /// </summary>
        private void DeleteOneTmoAddressBundle(IRecord curEntry)
        {
            foreach (IField value in curEntry.FieldList)
            {
                IRangeField rangeField = value as IRangeField;
                // The three tests run independently with no early exit, so a single field that
                // matches more than one type and name test is reset by each of them in turn.
                if (rangeField != null && value.FullName.Contains("address"))
                {
                    rangeField.Value = 0;
                }

                IStrField strField = value as IStrField;
                if (strField != null && value.FullName.Contains("address_bundle_name"))
                {
                    strField.StrValue = string.Empty;
                }

                IBoolField boolField = value as IBoolField;
                if (boolField != null && boolField.FullName.Contains("status"))
                {
                    boolField.Value = false;
                }
            }
        }
    }

    /// <summary>
    /// Dispatches a delete command to the handler type registered for the grid's NodeId and returns
    /// that handler's result.
    /// </summary>
    public class DeleteHandlerMap : ICommandWithRet
    {
        private DataGridExtHandlerArgs _dataGridExtHandlerArgs;

        /// <summary>
        /// The table is static, so it is shared by all instances and filled only once per process,
        /// on the first Run.
        /// </summary>
        private static Dictionary<string, System.Type> DeleteHandlerFunctionMap = new Dictionary<string, System.Type>();

        public bool Run(object sender, object param)
        {
            this._dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;
          
            // The table is filled only while it is empty, so later calls reuse the same entries.
            // Adding the same key twice would make Dictionary.Add throw.
            if (DeleteHandlerFunctionMap.Count == 0)
            {
                DeleteHandlerFunctionMap.Add("10137", typeof(MenuDataGridTgDeleteFolder));
                DeleteHandlerFunctionMap.Add("14", typeof(MenuDataGridTgDeleteFolder));
                DeleteHandlerFunctionMap.Add("20", typeof(DeleteFrequencyList1));
                DeleteHandlerFunctionMap.Add("11", typeof(DeleteUniqueTmoTg));
                DeleteHandlerFunctionMap.Add("94", typeof(DeleteUniqueDmoTg));
                DeleteHandlerFunctionMap.Add("11249", typeof(DeleteSubscriberClassbyGroup));
                DeleteHandlerFunctionMap.Add("918", typeof(DeleteTmoAddressBundleList));
                DeleteHandlerFunctionMap.Add("604", typeof(DeleteDmoAddressBundleList));
                DeleteHandlerFunctionMap.Add("3700", typeof(DeleteDeviceroutingtable));
                DeleteHandlerFunctionMap.Add("3800", typeof(DeleteGattRoutingTable));
                DeleteHandlerFunctionMap.Add("7100", typeof(DeleteGattCharacteristicInService));
                DeleteHandlerFunctionMap.Add("129", typeof(DeleteNetworkList));
            }

            // Scans the keys and compares each one with string.Equals against NodeId. A NodeId
            // that matches no key falls through to return false.
            foreach (string key in DeleteHandlerFunctionMap.Keys)
            {
                if (key.Equals(this._dataGridExtHandlerArgs.NodeId))
                {
                    System.Type classType = DeleteHandlerFunctionMap[key];
                    // A new handler instance is created for every call, so the row and view fields
                    // a handler stores never carry over from one delete to the next.
                    object classObject = System.Activator.CreateInstance(classType);
                    // Run is found by name through reflection. Each registered type must therefore
                    // expose a public instance Run taking two object parameters and returning
                    // bool, or the cast below fails.
                    System.Reflection.MethodInfo method = classType.GetMethod("Run");
                    object[] paraList = new object[] { sender, param };
                    // The sender and param are passed through unchanged, and the handler's bool
                    // result becomes this command's result.
                    return (bool)method.Invoke(classObject, paraList);
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Resets the selected rows of the subscriber-class-by-group table after the user confirms with
    /// OK.
    /// </summary>
    internal class DeleteSubscriberClassbyGroup : ICommandWithRet
    {
        private IRightView _rightView;
        private DataGridExtHandlerArgs _dataGridExtHandlerArgs;
        public bool Run(object sender, object param)
        {
            this._rightView = sender as IRightView;
            this._dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;

            if (param == null || this._rightView == null)
            {
                return false;
            }

            // Here the whole-row test is inverted compared with the earlier handlers: a full
            // selection resets and returns true, and anything else returns false.
            if (this._dataGridExtHandlerArgs.StartCol == 0 && (this._dataGridExtHandlerArgs.EndCol + 1) == this._dataGridExtHandlerArgs.ViewTotalCol)
            {
                DeletetheSubscriberClassbyGroup();
                return true;
            }

            return false;
        }

        /// <summary>
        /// The confirmation text is read from the language resources. The row loop runs only if the
        /// user answers OK.
        /// </summary>
        private void DeletetheSubscriberClassbyGroup()
        {
            IDLDocument iDoc = this._rightView.ParentView.GetDocument();
            IRecSet iSet = iDoc.Root.GetSet("/cp_all_t/cp_ergo_block/ergo_data/ro/subscriber_class_by_group") as IRecSet;

            string warnningMsg = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Warning_DeleteSubscriberClassbyGroup");
            string caption = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_caption");
            DialogResult result = new CMsgDialog(warnningMsg).Show(null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.OK)
            {
                return;
            }

            iDoc.SetModifyFlag();

            for (int i = this._dataGridExtHandlerArgs.StartRow; i <= this._dataGridExtHandlerArgs.EndRow; ++i)
            {
                IRecord curEntry = iSet[i];
                DeleteOneSubscriberClass(curEntry);
            }
        }

        /// <summary>
        /// Resets five named columns to their defaults and sets the tg_folder reference's AbsIndex
        /// to 0. A column that is missing or of another field kind comes back null from the cast
        /// and is skipped.
        /// </summary>
        private void DeleteOneSubscriberClass(IRecord curEntry)
        {
            IStrField subscriberClass = curEntry["subscriber_class"] as IStrField;
            IListField assocType = curEntry["assoc_type"] as IListField;
            IRangeField gssiFirst = curEntry["gssi_first"] as IRangeField;
            IRangeField gssiLast = curEntry["gssi_last"] as IRangeField;
            IRefField tgFolter = curEntry["tg_folder"] as IRefField;
            if (subscriberClass != null)
            {
                subscriberClass.Value = subscriberClass.Default;
            }
            if (assocType != null)
            {
                assocType.Value = assocType.Default;
            }
            if (gssiFirst != null)
            {
                gssiFirst.Value = gssiFirst.Default;
            }
            if (gssiLast != null)
            {
                gssiLast.Value = gssiLast.Default;
            }
            if (tgFolter != null)
            {
                tgFolter.AbsIndex = 0;
            }

        }

    }

    /// <summary>
    /// Resets the selected rows of the DMO talkgroup list after the user confirms with OK.
    /// </summary>
    public class DeleteUniqueDmoTg : ICommandWithRet
    {
        private IRightView _rightView;
        private DataGridExtHandlerArgs _dataGridExtHandlerArgs;

        public bool Run(object sender, object param)
        {
            this._rightView = sender as IRightView;
            this._dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;

            if (param == null || this._rightView == null)
            {
                return false;
            }

            if (this._dataGridExtHandlerArgs.StartCol == 0 && (this._dataGridExtHandlerArgs.EndCol + 1) == this._dataGridExtHandlerArgs.ViewTotalCol)
            {
                DeleteUniqueTg();
                return true;
            }

            return false;
        }

        /// <summary>
        /// The flow matches the other confirmed handlers: resolve the set, confirm, set the modify
        /// flag, then reset each selected row from StartRow to EndRow inclusive.
        /// </summary>
        private void DeleteUniqueTg()
        {
            IDLDocument iDoc = this._rightView.ParentView.GetDocument();
            IRecSet iSet = iDoc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;

            string warnningMsg = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Warning_DeleteUniqueDmoTg");
            string caption = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_caption");
            DialogResult result = new CMsgDialog(warnningMsg).Show(null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.OK)
            {
                return;
            }

            iDoc.SetModifyFlag();

            for (int i = this._dataGridExtHandlerArgs.StartRow; i <= this._dataGridExtHandlerArgs.EndRow; ++i)
            {
                IRecord curEntry = iSet[i];
                DeleteOneUniqueTg(curEntry);
            }
        }

        /// <summary>
        /// Each field is looked up by name or by nested path and cast to the kind it is expected to
        /// be, and each reset is guarded by its own null check. This lets one schema omit fields
        /// that another schema has.
        /// </summary>
        private void DeleteOneUniqueTg(IRecord curEntry)
        {
            IStrField strAlias = curEntry["alias"] as IStrField;
            IRangeField gssi = curEntry["id"] as IRangeField;
            IListField programedEntry = curEntry["programmed_entry"] as IListField;
            var RangeEnum = curEntry["range"];
            IListField dmoCommType = curEntry["dmo_communication_mode"] as IListField;
            var gwSelMode = curEntry["gw_selection_method"];
            IListField gwRepeaterFallback = curEntry["gateway_and_repeater_fallback"] as IListField;
            IStrField strGWAddr = curEntry["gateway_address"] as IStrField;
            IRangeField nummberChFreq = curEntry["channel_freq"] as IRangeField;
            IRefField receiving_call_from_other_networks = curEntry.GetField("receiving_call_from_other_networks") as IRefField;
            IRangeField rangeMNC = curEntry.GetField("network_address/mnc") as IRangeField;
            IRangeField rangeMCC = curEntry.GetField("network_address/mcc") as IRangeField;
            IRefField TMO_mapping = curEntry["tmo_mapping"] as IRefField;
            IListField keyGroupUsed = curEntry["key_group"] as IListField;
            IListField inComingMinSecurityClass = curEntry["incoming_min_security_class"] as IListField;
            IListField outGoingMinSecurityClass = curEntry["outgoing_security_class"] as IListField;
            IRefField  non_targeted_status_addressing = curEntry.GetField("non_targeted_status_addressing") as IRefField;
            IRefField gps_lip_addressing = curEntry.GetField("gps_lip_addressing") as IRefField;

            if (programedEntry != null )
            {
                programedEntry.Value = 0;
            }
            if (programedEntry != null && programedEntry.Value != 0)
            {
                return;
            }
            else if (programedEntry == null)
            {
                // When programmed_entry is not a list field, it is tried as a bool field instead
                // and cleared to false.
                IBoolField boolProgrammedEntry = curEntry["programmed_entry"] as IBoolField;
                if (boolProgrammedEntry != null)
                {
                    boolProgrammedEntry.Value = false;
                }

            }

            if (strAlias != null)
            {
                strAlias.Value = string.Empty;
            }
            if (gssi != null)
            {
                gssi.Value = 0;
            }
            if (dmoCommType != null)
            {
                // Reference and list fields are set through Index, where 0 selects the first
                // entry. Other fields get Value set to 0, to an empty string or to Default.
                dmoCommType.Index = 0;
            }
            if (strGWAddr != null)
            {
                strGWAddr.Value = string.Empty;
            }
            if (gwRepeaterFallback != null)
            {
                gwRepeaterFallback.Value = gwRepeaterFallback.Default;
            }
            if (nummberChFreq != null)
            {
                nummberChFreq.Value = nummberChFreq.Default;
            }

            if (receiving_call_from_other_networks != null)
            {
                // Here Index is set to the field's Default, not to 0.
                receiving_call_from_other_networks.Index = receiving_call_from_other_networks.Default;
            }
            if (rangeMNC != null)
            {
                rangeMNC.Value = 0;
            }
            if (rangeMCC != null)
            {
                rangeMCC.Value = 0;
            }
            if (TMO_mapping != null)
            {
                TMO_mapping.Index = 0;
            }
            if (keyGroupUsed != null)
            {
                keyGroupUsed.Value = keyGroupUsed.Default;
            }
            if (inComingMinSecurityClass != null)
            {
                inComingMinSecurityClass.Index = inComingMinSecurityClass.Default;
            }
            if (outGoingMinSecurityClass != null)
            {
                outGoingMinSecurityClass.Index = outGoingMinSecurityClass.Default;
            }
            if (non_targeted_status_addressing != null)
            {
                non_targeted_status_addressing.Index = 0;
            }
            if (gps_lip_addressing != null)
            {
                gps_lip_addressing.Index = 0;
            }
        }
    }

    /// <summary>
    /// Resets the selected rows of the TMO talkgroup list after the user confirms with OK, and also
    /// clears zone-list entries that refer to those rows.
    /// </summary>
    public class DeleteUniqueTmoTg : ICommandWithRet
    {
        private IRightView _rightView;
        private DataGridExtHandlerArgs _dataGridExtHandlerArgs;

        public bool Run(object sender, object param)
        {
            this._rightView = sender as IRightView;
            this._dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;

            if (param == null || this._rightView == null)
            {
                return false;
            }

            if (this._dataGridExtHandlerArgs.StartCol == 0 && (this._dataGridExtHandlerArgs.EndCol + 1) == this._dataGridExtHandlerArgs.ViewTotalCol)
            {
                DeleteUniqueTg();
                return true;
            }

            return false;
        }

        private void DeleteUniqueTg()
        {
            IDLDocument iDoc = this._rightView.ParentView.GetDocument();
            IRecSet iSet = iDoc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;

            string warnningMsg = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Warning_DeleteUniqueTmoTg");
            string caption = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_caption");
            DialogResult result = new CMsgDialog(warnningMsg).Show(null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.OK)
            {
                return;
            }

            iDoc.SetModifyFlag();

            for (int i = this._dataGridExtHandlerArgs.StartRow; i <= this._dataGridExtHandlerArgs.EndRow; ++i)
            {
                IRecord curEntry = iSet[i];
                // The row number is passed along so the zone list can be searched for references
                // to this talkgroup.
                DeleteOneUniqueTg(curEntry, i);
            }
        }

        /// <summary>
        /// The zone-list references are cleared before any fields of the talkgroup record itself
        /// are reset.
        /// </summary>
        private void DeleteOneUniqueTg(IRecord curEntry, int uniqueTgIndex)
        {
            IStrField strAlias = curEntry["alias"] as IStrField;
            IRangeField gssi = curEntry["id"] as IRangeField;
            IListField networkIndex = curEntry["network_index"] as IListField;
            IListField programedEntry = curEntry["programmed_entry"] as IListField;
            IRefField defaultZone = curEntry["default_zone"] as IRefField;
            var AnnounGrp = curEntry["is_announc_group"];
            var ATGCallEnabled = curEntry["ATG_call_enabled"];
            var AssocTGIndex = curEntry["associated_tg_index"];
            IListField classOfUsed = curEntry["class_of_usage"] as IListField;
            IListField dgna = curEntry["DGNA_operations"] as IListField;
            IRangeField GCKNumber = curEntry["gck_number"] as IRangeField;
            IRefField status_addressing = curEntry["status_addressing"] as IRefField;
            IRefField gps_lip_addressing = curEntry["gps_lip_addressing"] as IRefField;
            IRefField rmsfms_addressing = curEntry["rms_fms_addressing"] as IRefField;
            IRefField btsensorAddressing = curEntry["bt_sensors_addressing"] as IRefField;
            // The zone list is resolved by an absolute path through the record, so the same shared
            // list is searched for every deleted row.
            IRecSet tgInZoneList = curEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
            if (tgInZoneList != null)
            {
                // Every slot up to MaxNum is checked, not only the slots in use. Each slot is
                // expected to hold an index_of_tg reference field.
                for (int i = 0; i < tgInZoneList.MaxNum; i++)
                {
                    IRefField ref_tg = tgInZoneList[i, "index_of_tg"] as IRefField;
                    // A reference matches when its AbsIndex is one more than the row index. For
                    // example, deleting row 3 clears zone entries whose AbsIndex is 4, by setting
                    // their Index to 0.
                    if (ref_tg.AbsIndex == uniqueTgIndex + 1)
                    {
                        ref_tg.Index = 0;
                    }
                }
            }

            if (programedEntry != null )
            {
                programedEntry.Value = 0;
            }
            // programedEntry is checked for null here, as in the assignment above.
            if (programedEntry != null && programedEntry.Value != 0)
            {
                return;
            }

            // The remaining resets follow the same pattern as the DMO handler: references and list
            // indexes go to 0, and names and ids go to empty or 0.
            if (defaultZone != null)
            {
                defaultZone.Index = 0;
            }
            if (strAlias != null)
            {
                strAlias.Value = string.Empty;
            }
            if (gssi != null)
            {
                gssi.Value = 0;
            }
            if (networkIndex != null)
            {
                networkIndex.Index = 0;
            }
            if (dgna != null)
            {
                dgna.Value = dgna.Default;
            }
            if (GCKNumber != null)
            {
                GCKNumber.Value = GCKNumber.Default;
            }
            if (classOfUsed != null)
            {
                classOfUsed.Value = classOfUsed.Default;
            }
            if (status_addressing != null)
            {
                status_addressing.Index = 0;
            }
            if (gps_lip_addressing != null)
            {
                gps_lip_addressing.Index = 0;
            }
            if (rmsfms_addressing != null)
            {
                rmsfms_addressing.Index = 0;
            }
            if (btsensorAddressing != null)
            {
                btsensorAddressing.Index = 0;
            }
        }
    }

    /// <summary>
    /// Resets the whole frequency list 1 after the user confirms with OK. It ignores the selected
    /// row range and resets every row.
    /// </summary>
    public class DeleteFrequencyList1 : ICommandWithRet
    {
        private IRightView _rightView;
        private DataGridExtHandlerArgs _dataGridExtHandlerArgs;

        public bool Run(object sender, object param)
        {
            this._rightView = sender as IRightView;
            this._dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;

            if (param == null || this._rightView == null)
            {
                return false;
            }

            // The whole-row selection check still gates the action, even though the rows
            // themselves are not used afterwards.
            if (this._dataGridExtHandlerArgs.StartCol == 0 && (this._dataGridExtHandlerArgs.EndCol + 1) == this._dataGridExtHandlerArgs.ViewTotalCol)
            {
                DeleteFrequency();
                return true;
            }

            return false;
        }

        private void DeleteFrequency()
        {
            IDLDocument iDoc = this._rightView.ParentView.GetDocument();
            IRecSet iSet = iDoc.Root.GetSet("/cp_all_t/cp_mm_block/mm_data/cell_list1/cell_list1_array") as IRecSet;

            string warnningMsg = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Warning_DeleteWholeFrequencyList1");
            var caption = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_caption");
            DialogResult result = new CMsgDialog(warnningMsg).Show(null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.OK)
            {
                return;
            }

            iDoc.SetModifyFlag();

            // The frequency count is reset even when the array below cannot be found, and both its
            // Value and its CPValue are restored to their defaults.
            IRangeField numberOfFreq = iDoc.Root.GetField("/cp_all_t/cp_mm_block/mm_data/cell_list1/N_of_freq") as IRangeField;
            if (numberOfFreq != null)
            {
                numberOfFreq.Value = numberOfFreq.Default;
                numberOfFreq.CPValue = numberOfFreq.DefaultCPValue;
            }

            // A missing array stops the method here, after the count and the modify flag have
            // already been changed.
            if (iSet == null)
            {
                return;
            }

            // Loops over TotalNum, so every row in the array is reset, not just the rows the user
            // selected.
            for (int i = 0; i < iSet.TotalNum; ++i)
            {
                IRecord curEntry = iSet[i];
                IRangeField channelSpec = curEntry["channel_spec"] as IRangeField;

                    channelSpec.Value = channelSpec.Default;
                    channelSpec.CPValue = channelSpec.DefaultCPValue;
            }
        }
    }

    /// <summary>
    /// Makes no change to any document. It only answers whether the delete applies to the current
    /// window.
    /// </summary>
    public class ListViewZeonDelete : ICommandWithRet
    {
        public bool Run(object sender, object param)
        {
            // The document comes from the workbench's active child window, not from the sender or
            // param.
            IDLDocument doc = BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            if (doc == null)
            {
                return false;
            }
           // Returns false when there is no document or when ZeonUtility reports a Zeon codeplug,
           // and returns true otherwise.
           if (ZeonUtility.IsZeonCodeplug(doc))
            {
                return false;
            }
            return true;
        }
    }
}
