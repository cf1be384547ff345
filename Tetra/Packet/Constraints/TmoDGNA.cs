using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class TmoDGNA
    {
        /// <summary>
        /// Fails when the last zone record, taken as the DGNA folder, exists and the edited field
        /// value is empty.
        /// </summary>
        public static Boolean Valid_Constraint_TmoDGNA_folder_alias(INode self)
        {

            IStrField dgnaFolderAlias = GetDGNA_Folder_AliasField(self) as IStrField;
            IStrField entriesField = self as IStrField;

            if (dgnaFolderAlias != null)
            {
                // The value tested is the edited node itself and not the alias field that was
                // looked up.
                if (String.IsNullOrEmpty(entriesField.Value))
                {
                    self.SendWarningMessage("Dynamic Group Number Assignment", "__WarningMessage_DGNAFolderNameEmpty");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Called before a new entry count is committed, checking it first against the field range
        /// and then against the total talkgroup list capacity.
        /// </summary>
        public static Boolean PreCheck_Constraint_TmoDGNA_folder_entries(INode self, double newValue)
        {
            IRangeField field = self as IRangeField;
            // A value outside the field's Min..Max range is rejected before the zone sets are
            // read.
            if (field.Min > newValue || field.Max < newValue)
            {
                self.SendWarningMessage("__Feature_TmoDGNA", "__WarningMessage_TmoDGNA_OutRange");
                return false;
            }

            IRecSet tgList  = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
            IRecSet tgZones = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            // The zone set must not be empty, or TotalNum - 1 gives an invalid index.
            IRecord lastRecord = tgZones[tgZones.TotalNum - 1]; // Since this is an add/delete recset, we know the last record is dgna folder record
            IRangeField lastFolderEntries = lastRecord["talkgroup_list_entries"] as IRangeField;

            int recordEntries = TmoZone.CalculateAllTmoFolderDefinedTGEntries(self);
            // Swaps the folder's current count for the proposed one. For example, a total of 20
            // with the folder at 5 and a new value of 8 gives 23.
            recordEntries = recordEntries - ((int)lastFolderEntries.Value) + (int) newValue;

            // The combined folder entries may not exceed the number of records in the talkgroup
            // list.
            if (recordEntries > tgList.TotalNum)
            {
                self.SendWarningMessage("__Feature_TmoDGNA", "__WarningMessage_TmoDGNA_ExceedRange");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the committed value into the DGNA folder record so both stay the same; it never
        /// rejects.
        /// </summary>
        public static Boolean Valid_Constraint_TmoDGNA_folder_entries(INode self)
        {
            IRangeField entries = GetDGNA_Folder_EntrisField(self) as IRangeField;

            if (entries != null)
            {
                entries.Value = (self as IRangeField).Value;
            }
           
            return true;
        }

        /// <summary>
        /// The nam1_zone_list record at folderIndex: 256 is the DGNA folder and 257 the foreign
        /// DGNA folder. Null when the list has no such record.
        /// </summary>
        public static IRecord Get_FOLDER_ENTRY(INode node, int folderIndex)
        {
            IRecSet tgZones = node.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            if (tgZones == null || folderIndex < 0 || folderIndex >= tgZones.TotalNum)
            {
                return null;
            }
            return tgZones[folderIndex];
        }

        /// <summary>
        /// The alias field of the DGNA folder record (256).
        /// </summary>
        public static IField Get_DGNA_Folder_AliasField(INode node)
        {
            return Get_FOLDER_ENTRY(node, 256)["alias"];
        }

        /// <summary>
        /// The alias field of the foreign DGNA folder record (257).
        /// </summary>
        public static IField Get_Foreign_DGNA_Folder_AliasField(INode node)
        {
            return Get_FOLDER_ENTRY(node, 257)["alias"];
        }

        private static IField GetDGNA_Folder_AliasField(INode node)
        {
            IRecSet tgZones = node.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            IRecord lastRecord = tgZones[tgZones.TotalNum -1 ]; // Since this is an add/delete recset, we know the last record is dgna folder record

            return lastRecord["alias"];
        }

        private static IField GetDGNA_Folder_EntrisField(INode node)
        {
            IRecSet tgZones = node.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            IRecord lastRecord = tgZones[tgZones.TotalNum - 1]; // Since this is an add/delete recset, we know the last record is dgna folder record

            return lastRecord["talkgroup_list_entries"];
        }
    }
}
