/*
 * Static constraint callbacks for the SIM-related codeplug fields. Each callback takes an INode
 * and reads sibling fields by absolute path through GetField, casting with as, so a path that is
 * absent or holds another field type yields null. Editability follows the bsi_sim feature flag.
 * The OPTA filter is length-checked and upper-cased in place, the wait-timer choice list is
 * generated in code, and the SIM interface check only warns and never rejects a value.
 */
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using System.Globalization;

namespace Tetra.Packet.Constraints
{
    public static class Constraint_SIM
    {
        /// <summary>
        /// Absolute codeplug path read by GetOPTAFilter.
        /// </summary>
        private const string OPTA_DISPLAY_FILTER_PATH = "/cp_all_t/cp_ergo_block/ergo_data/rw/opta_display_filter";

        /// <summary>
        /// True when the radio has a BSI SIM (feature flag bsi_sim set).
        /// </summary>
        public static bool GetBSIEnabledSIM(INode node)
        {
            IBoolField field = node.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim") as IBoolField;
            return field != null && field.Value;
        }

        /// <summary>
        /// The 24-character OPTA display filter ('Y' keeps, 'N' hides a character), checked by
        /// Valid_Constraint_OPTA_Display_Filter; null when the codeplug has none.
        /// </summary>
        public static string GetOPTAFilter(INode node)
        {
            IStrField field = node.GetField(OPTA_DISPLAY_FILTER_PATH) as IStrField;
            return field == null ? null : field.Value;
        }

        /// <summary>
        /// Locks the field only when the bsi_sim flag exists and is false; a missing or non-boolean
        /// flag field leaves it editable, whereas GetBSIEnabledSIM returns false in that same case.
        /// </summary>
        public static bool Editable_Constraint_SIM_Common(INode self)
        {
            IBoolField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim")
                        as IBoolField;

            if (field != null && !field.Value)
                return false;

            return true;
        }

        public static bool Valid_Constraint_OPTA_Display_Filter(INode self)
        {
            bool flag = false;
            IStrField field = self as IStrField;

            // Accepts only a non-empty value of exactly 24 characters. On success the stored value
            // is rewritten in upper case with the invariant culture, so "yynn…" becomes "YYNN…".
            // Any other length raises a warning and returns false without changing the value.
            if (!string.IsNullOrEmpty(field.Value) && field.Value.Length == 24)
            {
                field.Value = field.Value.ToUpper(CultureInfo.InvariantCulture);
                flag = true;
            }
            else
            {
                self.SendWarningMessage("SIM", "_WarningMessage_SIM_OPTAFilter");
            }
            return flag;
        }

        /// <summary>
        /// Builds 51 choices from 0 to 5000 ms in steps of 100, each keyed by its millisecond
        /// count. For example, loop index 7 gives key 700 with the label "700 ms".
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_SIM_WaitTimer(INode self)
        {

            IList<KeyValuePair<int, string>> s_result = new List<KeyValuePair<int, string>>();

            for (int nLoop = 0; nLoop <= 50; nLoop++)
			{
                int nKey = nLoop;
                nKey *= 100;
                string s_value = string.Format("{0}", nKey.ToString()+" ms");
                s_result.Add(new KeyValuePair<int, string>(nKey, s_value));
			}
            return s_result;
        }

        public static bool Valid_Constraint_SIM_Interface(INode self)
        {
            // A missing sim_interface field skips the check entirely.
            IListField field = self.GetField("/cp_all_t/cp_vris_block/vris_data/sim_interface") as IListField;
            if(field == null)
                return true;
            
            // Warns only while self-validating and only for list value 1; the method returns true
            // either way.
            if (field.IsSelfValidating && field.Value == 1)
                field.SendWarningMessage("SIM", "__WarningMessage_SIM_Interface");

            return true;
        }
    }

}
