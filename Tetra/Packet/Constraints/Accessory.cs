using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BELVEVEX.DL.Interface;
using Tetra.AudioTemplate;
namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Static constraint callbacks for accessory and audio-path fields; each takes the node being
    /// checked and reads related fields by absolute document path.
    /// </summary>
    public static class Accessory
    {
        /// <summary>
        /// Sets constraint to hide all the Add/Remove buttons when number of instances of accessory is grater than zero
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static bool Visible_Constraint_ADD_Import_Remove_Buttons(INode self)
        {
            // A null parent, or one that is not an IRecord, throws on the next line.
            var parentRec = self.Parent as IRecord;

            // Only the record at index 0 shows the buttons, so any later instance of the set hides
            // them.
            var recnum = parentRec.RecNum;
            // Dynamic sets must always only contain one instance.

            if (recnum > 0)
            {
                return false;
            }

            return true;
        }

        public static bool Visible_Constraint_Accessory_List(INode self)
        {
            var parentRec = self.Parent as IRecord;
            // Both paths are built from this record's index, so the fields read belong to the same
            // ADD_table row as the node.
            var model_number = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[" + Convert.ToString(parentRec.RecNum) + "]/model_number") as IStrField;
            var accessory_type = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[" + Convert.ToString(parentRec.RecNum) + "]/accessory_type") as IListField;
            if (model_number == null || accessory_type == null)
            { return false; }
            else
            {
                // An empty model number counts as no hardware accessory, and the list stays
                // hidden.
                if (!string.IsNullOrEmpty(Convert.ToString(model_number.Value)))
                {
                    // This is a harware accessory
                    if (Convert.ToByte(accessory_type.Value) != 0 && Convert.ToByte(accessory_type.Value) != 1)
                    {
                        // This accessory is not a serial bus accessory
                        return true;
                    }
                }
            }
            // Reached for missing model numbers and for accessory types 0 and 1, which are the
            // serial bus types.
            return false;
        }


        /// <summary>
        /// Always returns true; its real work is the side effect of mirroring model_number into
        /// virtual_model_number and renumbering names.
        /// </summary>
        public static bool Valid_Copy_Virtual_Model_Number(INode self)
        {
            var parentRec = self.Parent as IRecord;
            var model_number = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[" + Convert.ToString(parentRec.RecNum) + "]/model_number") as IStrField;
            var virtual_model_number = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[" + Convert.ToString(parentRec.RecNum) + "]/virtual_model_number") as IStrField;
            // Writes only when the values differ, so repeated validation does not rewrite the
            // field or renumber the table.
            if (model_number != null && virtual_model_number != null && !string.Equals(virtual_model_number.Value, model_number.Value))
            {
                virtual_model_number.Value = model_number.Value;

                // The counter skips rows with an empty model number, so names stay consecutive;
                // rows 0, 2 and 3 filled give "Accessory 1", "Accessory 2", "Accessory 3".
                var count = 0;
                // Update the command set name:
                var mSet = ((INode)self.Document.Root).GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
                if (mSet != null)
                {
                    // Every row of the whole table is renamed, not just the current one, because
                    // clearing or filling one row shifts the numbers of later rows.
                    for (var index = 0; index < mSet.TotalNum; index++)
                    {
                        // Assumes every row has model_number and virtual_field_name string fields;
                        // a missing one throws.
                        var model_num = mSet[index, "model_number"] as IStrField;
                        if (!string.IsNullOrEmpty(Convert.ToString(model_num.Value)))
                        {
                            count++;
                            var virt_name = mSet[index, "virtual_field_name"] as IStrField;
                            virt_name.Value = "Accessory " + Convert.ToString(count);
                        }
                    }
                }
            }
            return true;
        }

        // Accessory_Closed_Audio_Path.Choices_Constraint_preferred_emergency
        private static string[] Common_Choices_Constraint_preferred_emergency(INode self)
        {
            var values = new List<string>();
            // Assumes the node is a list field with at least three choices, indexed 0 to 2.
            var chosen = self as IListField;
            // Earpiece is always an option:
            values.Add(chosen.AllChoices[0]);
            var ready = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/external_accy_type") as IListField;
            // A null external_accy_type field is treated like "no external accessory", so the
            // speaker choice is left out.
            if (ready != null && ready.Value != 0)
            {
                // Speaker is an option:
                values.Add(chosen.AllChoices[1]);
            }
            // Loudspeaker is always an option:
            values.Add(chosen.AllChoices[2]);

            // The result keeps choice order, giving two or three entries depending on the external
            // accessory.
            return values.ToArray();
        }

        // Accessory_Closed_Audio_Path.Valid_Constraint_preferred_emergency
        private static bool Common_Valid_Constraint_preferred_emergency(INode self)
        {
            // When the user is changing this node directly, the value is accepted as is; the
            // correction below runs only when another change triggers revalidation.
            if (self.IsSelfValidating)
            {
                return true;
            }
            // Without an external accessory the speaker option is not available:
            var ready = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/external_accy_type") as IListField;
            var chosen = self as IListField;
            // Value 1 is the speaker choice, which the choices list hides when external_accy_type
            // is 0.
            if (ready != null && ready.Value == 0 && chosen.Value == 1)
            {
                // Moves the field to value 2, the loudspeaker choice; the method returns true
                // either way.
                chosen.Value = 2;
                return true;
            }
            return true;
        }

        // Accessory_Closed_Audio_Path.Editable_Constraint_preferred_emergency
        private static bool Common_Editable_Constraint_preferred_emergency(INode self)
        {
            var node = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/Dual_Control_Head") as IBoolField;
            // A missing Dual_Control_Head flag leaves the field editable.
            if (node != null && node.Value == false)
            {
                // This node is uneditable if Dual_Control_Head is false.
                return false;
            }
            return true;
        }

        // Accessory_Closed_Audio_Path.Valid_Constraint_gcai_gmoi_5V_supply
        public static bool Valid_Constraint_gcai_gmoi_5V_supply(INode self)
        {
            var node = self.GetField("/cp_all_t/cp_vris_block/vris_data/gcai_gmoi_5V_supply") as IBoolField;
            if (node == null)
            {
                return true;
            }
            // Warns only while the user is editing the field and only when the supply is switched
            // on; validation still returns true.
            if (node.IsSelfValidating && node.Value == true)
            {
                // Only show the warning when the user is changing the value of this node.
                // Otherwise you see a popup every time the XML is loaded in CPT.
                node.SendWarningMessage("Accessory", "__WarningMessage_Accessory_5V_Supply");
            }
            return true;
        }

        // Accessory_Audio_Paths.PreCheck_Constraint_accy_type_selection_MILAN2E
        public static bool PreCheck_Constraint_accy_type_selection_MILAN2E(INode self, int value)
        {
            //MILAN2E - External Accessory Support
            var node1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/accy_type_selection") as IListField;
            var node2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/external_accy_type") as IListField;
            // Rejects selection value 2 while external_accy_type is 0; together with the check
            // below, neither field can be set into that pairing from either side.
            if (node1 != null && node2 != null && node2.Value == 0 && value == 2)
            {
                self.SendWarningMessage("Accessory", "__WarningMessage_InvalidExternalAccessoryType");
                return false;
            }
            return true;
        }

        // Accessory_Audio_Paths.PreCheck_Constraint_external_accy_type_MILAN2E
        public static bool PreCheck_Constraint_external_accy_type_MILAN2E(INode self, int value)
        {
            //MILAN2E - External Accessory Support
            var node1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/accy_type_selection") as IListField;
            var node2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/external_accy_type") as IListField;
            // Mirror of the check above: external_accy_type cannot drop to 0 while
            // accy_type_selection is 2.
            if (node1 != null && node2 != null && node1.Value == 2 && value == 0)
            {
                self.SendWarningMessage("Accessory", "__WarningMessage_InvalidExternalAccessoryType");
                return false;
            }
            return true;
        }

        #region Accessory_Closed_Audio_Path.Choices_Constraint_preferred_emergency_accry_slave_ch

        /// <summary>
        /// This method returns the list of values that are selectable in
        /// Accessory_Closed_Audio_Path.Choices_Constraint_preferred_emergency_accry_slave_ch
        /// </summary>
        /// <param name="self">The node on which constraint has to be applied (i.e. choices_constraint_preferred_emergency_accry_slave_ch)</param>
        /// <returns>The string array of constraints applied.</returns>
        public static string[] Choices_Constraint_preferred_emergency_accry_slave_ch(INode self)
        {
            // All preferred-path choice constraints below share this list of earpiece, optional
            // speaker, and loudspeaker.
            return Common_Choices_Constraint_preferred_emergency(self);
        }

        /// <summary>
        /// This method checks for the validity of the preferred emergency during the external accessory type data change.
        /// If external accessory is not selected and preferred to Speaker call is changed to Speaker then the call is
        /// automatically changed to Earpiece.
        /// </summary>
        /// <param name="self">The node on which the constraint has to be applied.
        /// (Accessory_Closed_Audio_Path.valid_constraint_preferred_emergency_accry_slave_ch)</param>
        /// <returns>True, if validation is done properly</returns>
        public static bool Valid_Constraint_preferred_emergency_accry_slave_ch(INode self)
        {
            return Common_Valid_Constraint_preferred_emergency(self);
        }

        /// <summary>
        /// Sets the editable nature of the preferred emergency according to the Dual_Control_Head flag.
        /// </summary>
        /// <param name="self">Element Accessory_Closed_Audio_Path.Editable_Constraint_preferred_emergency_accry_slave_ch.</param>
        /// <returns>False if Dual_Control_Head flag is false</returns>
        public static bool Editable_Constraint_preferred_emergency_accry_slave_ch(INode self)
        {
            return Common_Editable_Constraint_preferred_emergency(self);
        }

        #endregion

        #region Accessory_Closed_Audio_Path.Choices_Constraint_preferred_emergency_accry_ch

        /// <summary>
        /// This method returns the list of values that are selectable in
        /// Accessory_Closed_Audio_Path.Choices_Constraint_preferred_emergency_accry_ch
        /// </summary>
        /// <param name="self">The node on which constraint has to be applied (i.e. Choices_Constraint_preferred_emergency_accry_ch)</param>
        /// <returns>The string array of constraints applied.</returns>
        public static string[] Choices_Constraint_preferred_emergency_accry_ch(INode self)
        {
            return Common_Choices_Constraint_preferred_emergency(self);
        }

        /// <summary>
        /// This method checks for the validity of the preferred emergency during the external accessory type data change.
        /// If external accessory is not selected and preferred to Speaker call is changed to Speaker then the call is
        /// automatically changed to Earpiece.
        /// </summary>
        /// <param name="self">The node on which the constraint has to be applied.
        /// (Accessory_Closed_Audio_Path.Valid_Constraint_preferred_emergency_accry_ch)</param>
        /// <returns>True, if validation is done properly</returns>
        public static bool Valid_Constraint_preferred_emergency_accry_ch(INode self)
        {
            return Common_Valid_Constraint_preferred_emergency(self);
        }

        #endregion

        #region Accessory_Closed_Audio_Path.Choices_Constraint_preferred_emergency_accry_ch_Frodo

        /// <summary>
        /// This method returns the list of values that are selectable in
        /// Accessory_Closed_Audio_Path.Choices_Constraint_preferred_emergency_accry_ch_Frodo
        /// </summary>
        /// <param name="self">The node on which constraint has to be applied (i.e. Choices_Constraint_preferred_emergency_accry_ch_Frodo)</param>
        /// <returns>The string array of constraints applied.</returns>
        public static string[] Choices_Constraint_preferred_emergency_accry_ch_Frodo(INode self)
        {
            return Common_Choices_Constraint_preferred_emergency(self);
        }

        /// <summary>
        /// This method checks for the validity of the preferred emergency during the external accessory type data change.
        /// If external accessory is not selected and preferred to Speaker call is changed to Speaker then the call is
        /// automatically changed to Earpiece.
        /// </summary>
        /// <param name="self">The node on which the constraint has to be applied.
        /// (Accessory_Closed_Audio_Path.Valid_Constraint_preferred_emergency_accry_ch_Frodo)</param>
        /// <returns>True, if validation is done properly</returns>
        public static bool Valid_Constraint_preferred_emergency_accry_ch_Frodo(INode self)
        {
            return Common_Valid_Constraint_preferred_emergency(self);
        }

        #endregion

        #region Accessory_Audio_Paths.Valid_Constraint_tones_in_earpiece

        /// <summary>
        /// This method checks the validity of Alert/Ring/Click speaker id during the the change in data of tones_in_earpiece.
        /// If the value of tones_in_earpiece is earpiece then the Alert/Ring/Click speaker id's are automatically set to earpiece.
        /// If the value of tones_in_earpiece is loudspeaker then the Alert/Ring/Click speaker id's are automatically set to
        /// loudspeaker.
        /// </summary>
        /// <param name="self">The node on which the constraint has to be applied.
        /// (i.e.Accessory_Audio_Paths.Valid_Constraint_tones_in_earpiece)</param>
        /// <returns>True, if validation is done properly</returns>
        public static bool Valid_Constraint_tones_in_earpiece(INode self)
        {
            // The cast result is only used when the user is editing this field.
            var chosen = (self as IListField);
            if (!self.IsSelfValidating)
            {
                return true;
            }

            // All three ids live in entry 10 of audio_mode_table; the index is fixed, not derived
            // from the node.
            var alert_spkr_ID = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table[10]/alert_spkr_ID") as IRangeField;
            var ring_spkr_ID = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table[10]/ring_spkr_ID") as IRangeField;
            var click_spkr_ID = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table[10]/click_spkr_ID") as IRangeField;

            // If any of the three fields is missing, none of them is changed.
            if (alert_spkr_ID != null && ring_spkr_ID != null && click_spkr_ID != null)
            {
                // Choice 0 sets all three ids to 2; any other choice sets them to 3.
                if (chosen.Value == 0)
                {
                    alert_spkr_ID.Value = 2;
                    ring_spkr_ID.Value = 2;
                    click_spkr_ID.Value = 2;
                }
                else
                {
                    alert_spkr_ID.Value = 3;
                    ring_spkr_ID.Value = 3;
                    click_spkr_ID.Value = 3;
                }
            }
            return true;
        }

        #endregion

        #region Accessory_Closed_Audio_Path.Choices_Constraint_preffered_emergency_accry_transceiver

        /// <summary>
        /// The misspelt name is kept as is, since constraints are looked up by method name.
        /// </summary>
        public static string[] Choices_Constraint_preffered_emergency_accry_transceiver(INode self)
        {
            return Common_Choices_Constraint_preferred_emergency(self);
        }

        /// <summary>
        /// This method checks for the validity of the preferred emergency during the external accessory type data change.
        /// If external accessory is not selected and preferred to Speaker call is changed to Speaker then the call is
        /// automatically changed to Earpiece.
        /// </summary>
        /// <param name="self">The node on which the constraint has to be applied.
        /// (Accessory_Closed_Audio_Path.Valid_Constraint_preferred_emergency_accry_transceiver)</param>
        /// <returns>True, if validation is done properly</returns>
        public static bool Valid_Constraint_preffered_emergency_accry_transceiver(INode self)
        {
            return Common_Valid_Constraint_preferred_emergency(self);
        }

        #endregion
        #region Accessory_Closed_Audio_Path.Choices_Constraint_preferred_non_emergency_accry_ch

        /// <summary>
        /// This method returns the list of values that are selectable in
        /// Accessory_Closed_Audio_Path.Choices_Constraint_preferred_nonemergency_accry_ch
        /// </summary>
        /// <param name="self">The node on which constraint has to be applied (i.e. choices_constraint_preferred_nonemergency_accry_ch)</param>
        /// <returns>The string array of constraints applied.</returns>
        public static string[] Choices_Constraint_preferred_nonemergency_accry_ch(INode self)
        {
            return Common_Choices_Constraint_preferred_emergency(self);
        }

        /// <summary>
        /// This method checks for the validity of the preferred emergency during the external accessory type data change.
        /// If external accessory is not selected and preferred to Speaker call is changed to Speaker then the call is
        /// automatically changed to Earpiece.
        /// </summary>
        /// <param name="self">The node on which the constraint has to be applied.
        /// (Accessory_Closed_Audio_Path.valid_constraint_preferred_nonemergency_accry_ch)</param>
        /// <returns>True, if validation is done properly</returns>
        public static bool Valid_Constraint_preferred_nonemergency_accry_ch(INode self)
        {
            return Common_Valid_Constraint_preferred_emergency(self);

        }

        #endregion

        #region Accessory_Closed_Audio_Path.Choices_Constraint_preferred_non_emergency_accry_slave_ch

        /// <summary>
        /// This method returns the list of values that are selectable in
        /// Accessory_Closed_Audio_Path.Choices_Constraint_preferred_nonemergency_accry_slave_ch
        /// </summary>
        /// <param name="self">The node on which constraint has to be applied (i.e. Choices_Constraint_preferred_nonemergency_accry_slave_ch)</param>
        /// <returns>The string array of constraints applied.</returns>
        public static string[] Choice_Constraint_preferred_nonemergency_accry_slave_ch(INode self)
        {
            return Common_Choices_Constraint_preferred_emergency(self);
        }

        /// <summary>
        /// This method checks for the validity of the preferred emergency during the external accessory type data change.
        /// If external accessory is not selected and preferred to Speaker call is changed to Speaker then the call is
        /// automatically changed to Earpiece.
        /// </summary>
        /// <param name="self">The node on which the constraint has to be applied.
        /// (Accessory_Closed_Audio_Path.Valid_Constraint_preferred_nonemergency_accry_slave_ch)</param>
        /// <returns>True, if validation is done properly</returns>
        public static bool Valid_Constraint_preferred_nonemergency_accry_slave_ch(INode self)
        {
            return Common_Valid_Constraint_preferred_emergency(self);
        }

        /// <summary>
        /// Sets the editable nature of the preferred non emergency according to the Dual_Control_Head flag.
        /// </summary>
        /// <param name="self">Element Accessory_Closed_Audio_Path.Editable_Constraint_preferred_nonemergency_accry_slave_ch.</param>
        /// <returns>False if Dual_Control_Head flag is false</returns>
        public static bool Editable_Constraint_preferred_nonemergency_accry_slave_ch(INode self)
        {
            return Common_Editable_Constraint_preferred_emergency(self);
        }
        #endregion
        #region Accessory_Closed_Audio_Path.ValueChoiceMap_Constraint_accessory_selection
        /// <summary>
        /// This method returns the value choice map of constraint applied on Accessory_Closed_Audio_Path.ValueChoiceMap_Constraint_accessory_selection
        /// </summary>
        /// <param name="self">The node on which constraint was applied..</param>
        /// <returns>The key value pair list, if constraint applicable else null</returns>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_accessory_selection(INode self)
        {
            //MILAN2E - 47616 - Alphasorting of template in Third Party Accessory Audio Path 
            var audioTemplateHandler = AudioTemplateHandlerFactory.CreateTemplateEngine(self.Document);
            // Sorted in place below, so the handler's own list is reordered too.
            var templateMap = audioTemplateHandler.AvailableTemplateValueChoiceMap;
            var accessorySelectionList = new List<KeyValuePair<int, string>>();
            // Fixed entries 0 to 6 always come first; template entries follow in name order.
            accessorySelectionList.Add(new KeyValuePair<int, string>(0, "Inductive Loop"));
            accessorySelectionList.Add(new KeyValuePair<int, string>(1, "Inductive Patch"));
            accessorySelectionList.Add(new KeyValuePair<int, string>(2, "Phonak Loop"));
            accessorySelectionList.Add(new KeyValuePair<int, string>(3, "Phonak Patch"));
            accessorySelectionList.Add(new KeyValuePair<int, string>(4, "PHF"));
            accessorySelectionList.Add(new KeyValuePair<int, string>(5, "Sonic Loop"));
            accessorySelectionList.Add(new KeyValuePair<int, string>(6, "Sonic Patch"));
            var accessorySoundTemplateCompare = new AccessoryAudioTemplateCompare();
            // The method group binds to the KeyValuePair overload, so entries sort by name,
            // ignoring case.
            templateMap.Sort(accessorySoundTemplateCompare.Compare);
            for (var index = 0; index < templateMap.Count; index++)
            {
                var header = templateMap[index];
                //Check Third Party Accessory and Paired Whisper Template Exists 
                if (header.Key >= 0x46 && header.Key <= 0x5A && header.Value.Contains("Normal") &&
                    CheckThirdPartAccessoryPairedTemplate(templateMap, header.Key))
                {
                    // Removes everything from the first colon on; a name with no colon throws
                    // here.
                    var templateName = header.Value.Remove(header.Value.IndexOf(':'));
                    accessorySelectionList.Add(new KeyValuePair<int, string>(header.Key, templateName));
                }
            }
            return accessorySelectionList;
        }

        /// <summary>
        /// Check third party accessory for paired whisper template exists or not.
        /// </summary>
        /// <param name="choices">The choices contains the template id and name detail</param>
        /// <param name="header">key in the choices dictionary.</param>
        /// <returns>True if paired template avaiable else false</returns>
        private static bool CheckThirdPartAccessoryPairedTemplate(IList<KeyValuePair<int, string>> choices, int header)
        {
            // A null list means no paired template; an empty list also returns false.
            if (choices == null)
            {
                return false;
            }
            for (var index = 0; index < choices.Count; index++)
            {
                var data = choices[index];
                // The pair must sit at the very next key: for key 0x46 the match is 0x47.
                if (data.Key == header + 1)
                {
                    if (choices[index].Value.Contains("Whisper"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Class for compare template data
        /// </summary>
        private class AccessoryAudioTemplateCompare : IComparer
        {
            /// <summary>
            /// Delegate for Case In Sensitive comparer
            /// </summary>
            private readonly CaseInsensitiveComparer ObjectCompare;

            public AccessoryAudioTemplateCompare()
            {
                // Invariant culture keeps the order the same on every system locale.
                ObjectCompare = new CaseInsensitiveComparer(CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// This method is for sorting the values template name.
            /// </summary>
            /// <param name="xPair">first object</param>
            /// <param name="yPair">second object</param>
            /// <returns>0 if either object is null, otherwise the compare result</returns>
            public int Compare(object xPair, object yPair)
            {
                // Treats null as equal to anything, so nulls never throw during a sort.
                if (xPair == null || yPair == null)
                {
                    return 0;
                }

                return ObjectCompare.Compare(xPair, yPair);
            }

            /// <summary>
            /// This method is for comparing the key value pair.
            /// </summary>
            /// <param name="xPair">first pair</param>
            /// <param name="yPair">second pair</param>
            /// <returns>compare result</returns>
            public int Compare(KeyValuePair<int, string> xPair, KeyValuePair<int, string> yPair)
            {
                // Compares names only; keys play no part, so equal names keep no set order.
                return ObjectCompare.Compare(xPair.Value, yPair.Value);
            }
        }
        #endregion
    }
}
