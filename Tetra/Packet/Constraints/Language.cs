using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;


namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Constraint hooks for the language settings. Each method receives the field being checked as
    /// self and reads other settings by absolute path.
    /// </summary>
    public static class Language
    {
        #region Constraint_Language
        
        /// <summary>
        /// The CJK sorting field stays editable unless both language_enabled[4] and [3] are present
        /// and both off. If either flag is missing, the field is editable.
        /// </summary>
        public static bool Editable_Constraint_Language_CJK_Sorting(INode self)
        {
            IBoolField field_Japanese = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[4]") as IBoolField;
            IBoolField field_Korean = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[3]") as IBoolField;

            if (field_Japanese != null && field_Korean != null && field_Japanese.Value == false && field_Korean.Value == false)
            {
                // Can not change this field.
                return false;
            }

            // Can change this field.
            return true;
        }


        /// <summary>
        /// Choices are added in the fixed order 0, 1, 3, then 2. Entry 2 is always offered, so the
        /// result is never empty; if no flag is on, it holds only AllChoices[2].
        /// </summary>
        public static string[] Choices_Constraint_Language_CJK_Sorting(INode self)
        {
            IBoolField field_Japanese = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[4]") as IBoolField;
            IBoolField field_Korean = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[3]") as IBoolField;
            IBoolField field_ChineseTraditional = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[24]") as IBoolField; // Chinese Traditional

            // Assumes self is an IListField with at least four choices. Otherwise the cast gives
            // null or the indexing throws.
            IListField listChoice = self as IListField;
            int total = listChoice.AllChoices.Length;


            List<string> possibleOption = new List<string>();

            if (field_Japanese != null && field_Japanese.Value == true)
            {
                possibleOption.Add(listChoice.AllChoices[0]); // Japan
            }

            if (field_Korean != null && field_Korean.Value == true)
            {
                possibleOption.Add(listChoice.AllChoices[1]); // Korea
            }

            if (field_ChineseTraditional != null && field_ChineseTraditional.Value == true)
            {
                possibleOption.Add(listChoice.AllChoices[3]); // Chinese Traditional
            }

            // Appended last so the always-available option follows any enabled ones.
            possibleOption.Add(listChoice.AllChoices[2]); // Local

            return possibleOption.ToArray();
        }

        /// <summary>
        /// AllChoices[0] is always offered. AllChoices[1] is added only when language_enabled[3] is
        /// on.
        /// </summary>
        public static string[] Choices_Constraint_Language_CHN_Sorting(INode self)
        {
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[4]");
            IBoolField field_ChineseSimplified = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[3]") as IBoolField; // Chinese Simplified

            IListField listChoice = self as IListField;
            int total = listChoice.AllChoices.Length;

            List<string> possibleOption = new List<string>();

            possibleOption.Add(listChoice.AllChoices[0]); // Traditional Chinese (complex) option is always show

            if (field_ChineseSimplified != null && field_ChineseSimplified.Value == true)
            {
                possibleOption.Add(listChoice.AllChoices[1]); // Simplified Chinese option is show too
            }

            return possibleOption.ToArray();
        }

        /// <summary>
        /// Corrects the stored value instead of rejecting it, and always returns true. When flag
        /// [3] is off the value is forced to 0. When [3] is on and [4] is off it is forced to 1. In
        /// every other case, including a missing flag, the value is left as it is.
        /// </summary>
        public static bool Valid_Constraint_Language_CHN_Sorting(INode self)
        {
            IBoolField field_Chinese = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[4]") as IBoolField;
            IBoolField field_ChineseSimplified = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[3]") as IBoolField; // Chinese Simplified

            IListField listChoice = self as IListField; // Chinese sorting

            // Can be 0 (Chinese Traditional Complex) or 1 (Chinese Simplified)

            if (field_ChineseSimplified != null && field_ChineseSimplified.Value == false)
            {
                listChoice.Value = 0;
            }
            else if (field_ChineseSimplified != null && field_ChineseSimplified.Value == true && field_Chinese != null && field_Chinese.Value == false)
            {
                listChoice.Value = 1;
            }

            return true;
        }

        /// <summary>
        /// Repairs the CJK sorting value and always returns true. A value pointing at a disabled
        /// language is reset to 2. A value that is none of the four choices becomes 3 when
        /// language_enabled[24] is on. A branch whose flag is missing is skipped.
        /// </summary>
        public static bool Valid_Constraint_Language_CJK_Sorting(INode self)
        {
            IBoolField field_Japanese = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[4]") as IBoolField;
            IBoolField field_Korean = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[3]") as IBoolField;
            IBoolField field_ChineseTraditional = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[24]") as IBoolField; // Chinese Traditional

            IListField cjkChoice = self as IListField; // CJK Sorting



            if (cjkChoice.Value == 0 && field_Japanese != null && field_Japanese.Value == false)
            {
                // If current CJK option is 0 (Japan) but Japan is disabled, then jump to 2 (Local) immediately.
                cjkChoice.Value = 2;
            }
            else if (cjkChoice.Value == 1 && field_Korean != null && field_Korean.Value == false)
            {
                // If current CJK option is 1 (Korea) but Korea is disabled, then jump to 2 (Local) immediately.
                cjkChoice.Value = 2;
            }
            else if (cjkChoice.Value == 3 && field_ChineseTraditional != null && field_ChineseTraditional.Value == false)
            {
                // If current CJK option is 3 (Chinese Traditional) but Chinese Traditonal is disabled, then jump to 2 (Local) immediately.
                cjkChoice.Value = 2;
            }
            else if (cjkChoice.Value > 3 && field_ChineseTraditional != null && field_ChineseTraditional.Value == true)
            {
                cjkChoice.Value = 3; // Default to Chinese Traditional if it is enabled and the value is none of the choices.
            }

            return true;
        }


        /// <summary>
        /// Builds one choice per enabled and visible flag, in flag order, so the list position
        /// differs from the flag index whenever a flag is skipped.
        /// </summary>
        public static string[] Choices_Constraint_Language_Default_Language_Choice(INode self)
        {
            // Only show enabled language.

            IFieldCollection fieldCollection = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled") as IFieldCollection;
            IListField listChoice = self as IListField;
            int total = fieldCollection.Count;

            List<string> possibleOption = new List<string>();
            for (int field_idx = 0; field_idx < total; field_idx++)
            {
                IBoolField field = fieldCollection[field_idx] as IBoolField;
                if (field != null && field.Value == true && field.Visible == true)
                {
                    // The last flag maps to the last choice rather than to the choice at its own
                    // index. The two lists may differ in length, and this keeps the final entry
                    // aligned.
                    if (field_idx == total - 1  /* Hide */)
                    {
                        possibleOption.Add(listChoice.AllChoices[listChoice.AllChoices.Length - 1]);
                    }
                    else
                    {
                        possibleOption.Add(listChoice.AllChoices[field_idx]);
                    }
                }
            }

            return possibleOption.ToArray();
        }

        /// <summary>
        /// Runs before a language flag changes, and returning false blocks the change. Disabling is
        /// refused when cursor index 0 equals the current language_choice value. Enabling is
        /// refused when 15 or more flags are already on, which counts the last flag too.
        /// </summary>
        public static bool PreCheck_Constraint_language_enabled(INode self, bool value)
        {
            IListField field_languageChoice = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/language_choice") as IListField;
            IBoolField field_languageEnabled = self as IBoolField;

            // Index 0 of the cursor is taken as this flag's position in the language_enabled
            // collection.
            int languageDefaultIdx = Convert.ToInt32(field_languageEnabled.Cursor.GetValue(0));
            if (value == false)
            {
                if (languageDefaultIdx == field_languageChoice.Value)
                {
                    field_languageEnabled.SendWarningMessage("Language", "__WarningMessage_Language_Can_Not_Disable_Language");
                    return false;
                }
            }
            else
            {
                IFieldCollection language_set = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled") as IFieldCollection;
                int language_set_count = language_set.Count; // Last one is None, can be enabled.

                int enabled = 0;

                for (int field_idx = 0; field_idx < language_set_count; field_idx++)
                {
                    IBoolField field = language_set[field_idx] as IBoolField;
                    if (field != null && field.Value == true)
                    {
                        ++enabled;
                        // Counting stops at the cap. Only whether the limit is reached matters,
                        // not the exact total. For example, with 15 flags on the count stops at 15
                        // and the enable is rejected.
                        if (enabled >= 15) // Max capacity.
                        {
                            break;
                        }
                    }
                }

                if (enabled >= 15) // Max capacity.
                {
                    field_languageEnabled.SendWarningMessage("Language", "__WarningMessage_Language_Number_Exceeded");
                    return false;
                }
            }



            return true;
        }


        /// <summary>
        /// Always hidden, whatever the node state.
        /// </summary>
        public static bool Visible_Constraint_Language_Settings_Milan2(INode self)
        {
            return false;
        }

        /// <summary>
        /// Always hidden, whatever the node state.
        /// </summary>
        public static bool Visible_Constraint_Language_Settings_ATEX_Danish(INode self)
        {
            // To handle MESCC-1960 EBP
            return false; // hide SerVice ATEX Language
        }
        #endregion

        #region Constraint_Tap

        /// <summary>
        /// Falls back to the field's default when the common validation fails, and always returns
        /// true, so the value is corrected rather than reported as an error.
        /// </summary>
        public static bool Valid_Constraint_Tap_iTap(INode self)
        {
            bool isValid = self.ValidateConsInternal(self); // call common validate function
            IListField primaryTap = self as IListField; // Primary TAP iTAP

            if (isValid == false)
            {
                // If value is not available, always set as default.
                primaryTap.Value = primaryTap.Default;
            }

            return true;
        }

        /// <summary>
        /// Key 65535 is put first as the fixed leading entry. Entries for the enabled languages
        /// follow it.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_Language_Tap_iTap_Primary(INode self)
        {
            IFieldCollection fieldsLanguageEnabled = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled") as IFieldCollection;
            IList<KeyValuePair<int, string>> pairList = new List<KeyValuePair<int, string>>();


            // "TAP of Current Phone Language", and then a list (field "iTAP of Current Phone Language")
            pairList.Add(new KeyValuePair<int, string>(65535, "TAP of Current Phone Language"));
            AddCommonTapItap(self, fieldsLanguageEnabled, pairList);
            return pairList;
        }

        /// <summary>
        /// Same list as the primary map, except that key 65535 is labelled "None".
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_Language_Tap_iTap_Secondary(INode self)
        {
            IFieldCollection fieldsLanguageEnabled = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled") as IFieldCollection;
            IList<KeyValuePair<int, string>> pairList = new List<KeyValuePair<int, string>>();


            // "None", and then a list (field "Secondary iTAP")
            pairList.Add(new KeyValuePair<int, string>(65535, "None"));
            AddCommonTapItap(self, fieldsLanguageEnabled, pairList);
            return pairList;
        }

        /// <summary>
        /// Appends key/label pairs for each enabled, visible language. The last flag is excluded,
        /// and indices beyond CP_TAP_ITAP are skipped so the lookup cannot go out of range.
        /// </summary>
        private static bool AddCommonTapItap(INode self, IFieldCollection languageSet, IList<KeyValuePair<int, string>> pairList)
        {
            // Only show enabled or TAP required language.
            int language_set_count = languageSet.Count;

            IField chinese_sorting_method = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/chinese_sorting_method");
            IField cjk_sorting_method = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/cjk_sorting_method");

            // NOTE: Index of language field is not exactly the same as table order.

            // If chinese_sorting_method != null, these are new options - default control
            // If cjk_sorting_method != null, these are new options - default control
            // Otherwise they are legacy items - customer control

            for (int field_idx = 0; field_idx < language_set_count - 1; field_idx++) // Hide is not included
            {
                IBoolField field = languageSet[field_idx] as IBoolField;
                if (field != null && field.Value == true && field.Visible == true && field_idx < Constants.TetraConstants.CP_TAP_ITAP.Length) // "" will come up with "None"
                {
                    string itapString = null; // Final contents

                    // Indices 3 and 4 switch to the OLD_TAP_ITAP strings only when neither
                    // sorting-method field exists in the loaded data. All other indices always use
                    // CP_TAP_ITAP.
                    if (field_idx == 3) // Traditional Chinese
                    {
                        if (chinese_sorting_method == null  // Completely older codeplug.
                            && cjk_sorting_method == null) // This flag should be null if everything is null.
                        {
                            itapString = Constants.TetraConstants.OLD_TAP_ITAP_STRING_CN_COMPLEX;
                        }
                        else
                        {
                            itapString = Constants.TetraConstants.CP_TAP_ITAP[field_idx];
                        }
                    }
                    else if (field_idx == 4) // Simplified Chinese
                    {
                        if (chinese_sorting_method == null  // Completely older codeplug.
                            && cjk_sorting_method == null) // This flag should be null if everything is null.
                        {
                            itapString = Constants.TetraConstants.OLD_TAP_ITAP_STRING_CN_SIMPLE;
                        }
                        else
                        {
                            itapString = Constants.TetraConstants.CP_TAP_ITAP[field_idx];
                        }
                    }
                    else
                    {
                        itapString = Constants.TetraConstants.CP_TAP_ITAP[field_idx];
                    }

                    ParseListItems(itapString, pairList);
                }
            }
            return true;
        }

        /// <summary>
        /// Expects the form "value^label;value^label". Empty items and items that do not have
        /// exactly two non-empty parts are skipped. A non-numeric value makes Convert.ToInt32
        /// throw. Duplicate keys are kept.
        /// </summary>
        private static bool ParseListItems(string controlString, IList<KeyValuePair<int, string>> pairList)
        {
            string[] items = controlString.Split(new char[] { ';' });

            for (int i = 0; i < items.Length; ++i)
            {
                if (items[i].Length != 0)
                {
                    string[] buff = items[i].Split(new char[] { '^' });

                    if (buff.Length == 2 && buff[0].Length > 0 && buff[1].Length > 0)
                    {
                        int value = Convert.ToInt32(buff[0]); // value
                        pairList.Add(new KeyValuePair<int, string>(value, buff[1].ToString()));
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
