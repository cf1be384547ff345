using System;
using System.Collections.Generic;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using Tetra.Functional.Util;
using System.Windows.Forms;

namespace Tetra.Functional.Basic
{
    static class KarKagHandler
    {
        public delegate bool CheckGuiEditable(string fullName);

        /// <summary>
        /// 24-bit SSI mask (0xFFFFFF).
        /// </summary>
        public const long OPEN_SSI = 16777215L;

        /// <summary>
        /// Layout is MCC (10 bits) then MNC (14 bits) then GSSI (24 bits); mcc=1, mnc=2, gssi=5
        /// gives (1&lt;&lt;38)|(2&lt;&lt;24)|5.
        /// </summary>
        static long CalculateGTSI(long gssi, long mcc, long mnc)
        {
            return ((1023L & mcc) << 14 | 16383L & mnc) << 24 | gssi & OPEN_SSI;
        }

        static long CalculateGSSI(long gtsi)
        {
            return gtsi & OPEN_SSI;
        }

        /// <summary>
        /// Mask 0xFFFFFF000000 keeps the 24 MNI bits above the SSI; the result is
        /// MCC&lt;&lt;14|MNC.
        /// </summary>
        static long CalculateMNI(long gtsi)
        {
            return (gtsi & 281474959933440L) >> 24;
        }

        /// <summary>
        /// A null checker treats the field as editable.
        /// </summary>
        static bool IsKeyGroupEditable(CheckGuiEditable checkGuiEditable)
        {
            string fullName = "/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method";
            return (checkGuiEditable == null) || checkGuiEditable(fullName);
        }

        static bool IsGckGuiEditable(CheckGuiEditable checkGuiEditable)
        {
            // The "[%d]" is literal text in the name passed to the checker, not a format
            // placeholder.
            var fullName = string.Format("{0}[%d]/{1}", "/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list", "id");
            return (checkGuiEditable == null) || checkGuiEditable(fullName);
        }

        static bool IsSDMOKAGGuiEditable(CheckGuiEditable checkGuiEditable)
        {
            var fullName = string.Format("{0}[%d]/{1}", "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list", "key_group");
            return (checkGuiEditable == null) || checkGuiEditable(fullName);
        }

        static bool IsMNIKeyGroupEditable(CheckGuiEditable checkGuiEditable)
        {
            var fullName = string.Format("{0}[%d]/{1}", "/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/dmo_open_ssi_security", "key_group");
            return (checkGuiEditable == null) || checkGuiEditable(fullName);
        }

        private const string TMO_TG_LIST = "/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list";
        private const string DMO_TG_LIST = "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list";
        private const string KEY_GROUPING_METHOD = "/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method";
        private const string HOME_MCC = "/cp_all_t/cp_root_block/root_data/home_mcc";
        private const string HOME_MNC = "/cp_all_t/cp_root_block/root_data/home_mnc";

        /// <summary>
        /// Imports a KAR (.mou key assignment) file: every programmed TMO talkgroup whose GTSI (its id
        /// under the home MCC/MNC) lies in one of the file's ranges gets that range's GCK number; the
        /// first matching range wins. Nothing is written when the GUI may not edit the talkgroups.
        /// </summary>
        public static void ImportGCKKAR(IDLDocument doc, string filePath, CheckGuiEditable checkGuiEditable)
        {
            List<KARField> ranges = SFPGFile.LoadKarFile(filePath);
            if (!IsGckGuiEditable(checkGuiEditable))
            {
                return;
            }

            foreach (IRecord talkgroup in ProgrammedRecords(doc, TMO_TG_LIST))
            {
                long gtsi = TalkgroupGTSI(doc, talkgroup);
                KARField range = ranges.Find(r => r.GTSI1 <= gtsi && gtsi <= r.GTSI2);
                IField gck = talkgroup["gck_number"];
                if (range != null && gck != null && IsFieldEditableInDataLogic(gck))
                {
                    gck.SetFieldValue(range.GCKN);
                }
            }
        }

        /// <summary>
        /// Imports a KAG (.mou key group) file: sets the DMO key grouping method to the file's grouping
        /// type, then gives every programmed DMO talkgroup whose GTSI lies in one of the file's ranges
        /// that range's key subset as its key group. Each part is written only where the GUI may edit it.
        /// </summary>
        public static void ImportSDMOKAG(IDLDocument doc, string filePath, CheckGuiEditable checkGuiEditable)
        {
            List<KagField> groups = SFPGFile.LoadKagFile(filePath);
            if (groups.Count == 0)
            {
                return;
            }

            // The method goes first: changing it resets the talkgroups' key groups.
            IField method = doc.Root.GetField(KEY_GROUPING_METHOD);
            if (method != null && IsKeyGroupEditable(checkGuiEditable) && IsFieldEditableInDataLogic(method))
            {
                method.SetFieldValue(groups[0].KeyGroupingType);
            }

            if (!IsSDMOKAGGuiEditable(checkGuiEditable))
            {
                return;
            }

            foreach (IRecord talkgroup in ProgrammedRecords(doc, DMO_TG_LIST))
            {
                long gtsi = TalkgroupGTSI(doc, talkgroup);
                KagField group = groups.Find(g => g.GTSI1 <= gtsi && gtsi <= g.GTSI2);
                IField keyGroup = talkgroup["key_group"];
                if (group != null && keyGroup != null && IsFieldEditableInDataLogic(keyGroup))
                {
                    keyGroup.SetFieldValue(group.KeySubSet);
                }
            }
        }

        /// <summary>The records of a talkgroup list whose programmed_entry is set.</summary>
        static IEnumerable<IRecord> ProgrammedRecords(IDLDocument doc, string listPath)
        {
            IRecSet list = doc.Root.GetNode(listPath) as IRecSet;
            if (list == null)
            {
                yield break;
            }
            foreach (IRecord record in list)
            {
                IField programmed = record["programmed_entry"];
                if (programmed != null && Convert.ToInt64(programmed.GetFieldValue()) != 0)
                {
                    yield return record;
                }
            }
        }

        /// <summary>The GTSI of a talkgroup: its id (GSSI) under the codeplug's home MCC and MNC.</summary>
        static long TalkgroupGTSI(IDLDocument doc, IRecord talkgroup)
        {
            return CalculateGTSI(Convert.ToInt64(talkgroup["id"].GetFieldValue()),
                                 Convert.ToInt64(doc.Root.GetField(HOME_MCC).GetFieldValue()),
                                 Convert.ToInt64(doc.Root.GetField(HOME_MNC).GetFieldValue()));
        }

        static bool IsFieldEditableInDataLogic(IField field)
        {
            return field.Editable && field.Applicable && field.Visible;
        }
    }
}
