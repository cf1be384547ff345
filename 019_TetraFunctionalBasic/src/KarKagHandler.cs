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

        static bool IsFieldEditableInDataLogic(IField field)
        {
            return field.Editable && field.Applicable && field.Visible;
        }
    }
}
