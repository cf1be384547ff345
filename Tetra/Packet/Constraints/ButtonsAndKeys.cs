/*
 * Constraint callbacks for a configuration tree, each called with the node being constrained and
 * reading other fields by absolute path. The RCU option button choice list is filtered by two
 * feature flags. Timed talkgroup change and folder selection entries become visible when any of
 * the short, long or very long option button functions is set to that function. The talkgroup
 * index entries also check the talkgroup type of the first one-touch table entry. The remaining
 * callbacks correct an unset list selection with a warning, show SHCU ids only below the actual
 * count, sort choices and warn about one rotary knob mode.
 */
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Constraints
{

    /// <summary/>
    public static class ButtonsAndKeys
    {

        /// <summary/>
        public static string[] Choices_Constraint_RCU_option_button_Choice(INode self)
        {
            // A flag that is missing or not a bool field comes back null and is treated as off,
            // the same as false.
            IBoolField bfwhisp = self.GetNode(@"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/whisper_mode") as IBoolField;
            IBoolField bf = self.GetNode(@"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim") as IBoolField;
            IListField lf = self as IListField;
            // Removing by fixed position assumes AllChoices follows the order of
            // RCU_Option_Button_Item, where Whisper_Mode is 1 and Encryption_OnOff is 4.
            string[] choices = lf.AllChoices;
            // Both flags on returns the full list, whisper only drops index 4, bsi_sim only drops
            // index 1, and neither drops both.
            if ((bfwhisp != null) && bfwhisp.Value)
            {
                if ((bf != null) && bf.Value)
                {
                    return choices;
                }
                List<string> lstWhisperAndBSIOff = new List<string>(choices);
                lstWhisperAndBSIOff.RemoveAt(4); //remove encrytion control
                return lstWhisperAndBSIOff.ToArray();
            }
            if ((bf != null) && bf.Value)
            {
                List<string> lstWhisperOff = new List<string>(choices);
                lstWhisperOff.RemoveAt(1); //remove whisper mode
                return lstWhisperOff.ToArray();
            }
            List<string> lstall = new List<string>(choices);
            // Index 4 is removed before index 1 because removing 1 first would shift encryption
            // down to 3, and RemoveAt(4) would then drop Folder_Selection instead.
            lstall.RemoveAt(4); //remove encrytion control
            lstall.RemoveAt(1); //remove whisper mode
            return lstall.ToArray();
        }

        /// <summary/>
        public static bool Valid_Constraint_RCU_option_button(INode self)
        {
            IListField listField = self as IListField;
            // An Index of -1 means no current selection matches an offered choice; the callback
            // warns and sets AbsIndex to 0 rather than rejecting, so it always returns true.
            if (listField.Index == -1)
            {
                IResourceService resourceService = ResourceServiceSingleton.LanguageResource();
                var messageId = @"__WarningMessage_Otb_Detach";
                var warningMessage = resourceService.GetString(messageId);
                // The resource string is a format string whose {0} is filled with the current
                // SelChoice.
                string msg = string.Format(warningMessage, listField.SelChoice);
                self.SendWarningMessage("OTB", msg);
                listField.AbsIndex = 0;
            }
            return true;
        }

        /// <summary/>
        static bool Is_Any_RCU_On_Specific_Function(INode self, RCU_Option_Button_Item nItemFunction)
        {
            IListField lf = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/rcu_short_option_button_function") as IListField;
            // Each function field's value is converted to int and compared with the enum's numeric
            // value, so a short-press value of 6 matches Timed_TG_Change.
            int nItemShort = System.Convert.ToInt32(lf.Value);
            lf = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/rcu_long_option_button_function") as IListField;
            int nItemLong = System.Convert.ToInt32(lf.Value);
            lf = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/rcu_very_long_option_button_function") as IListField;
            int nItemVeryLong = System.Convert.ToInt32(lf.Value);
            var nFunction = (int)nItemFunction;

            // A match on any one of the three press durations is enough.
            bool b = (nItemShort == nFunction) || (nItemLong == nFunction) || (nItemVeryLong == nFunction);
            return b;
        }

        /// <summary/>
        static bool Is_Any_RCU_On_Timed_TG_Change(INode self)
        {
            return Is_Any_RCU_On_Specific_Function(self, RCU_Option_Button_Item.Timed_TG_Change);
        }

        /// <summary/>
        static bool Is_Any_RCU_On_Folder_Selection(INode self)
        {
            return Is_Any_RCU_On_Specific_Function(self, RCU_Option_Button_Item.Folder_Selection);
        }

        /// <summary/>
        public static bool Visible_Constraint_RCU_On_Timed_TG_Change(INode self)
        {
            return Is_Any_RCU_On_Timed_TG_Change(self);
        }


        /// <summary/>
        public static bool Applicable_Constraint_RCU_On_Timed_TG_Change(INode self)
        {
            // Always applicable; only visibility depends on the option button functions.
            return true;
        }

        /// <summary/>
        public static bool Visible_Constraint_RCU_On_Folder_Selection(INode self)
        {
            return Is_Any_RCU_On_Folder_Selection(self);
        }


        /// <summary/>
        public static bool Applicable_Constraint_RCU_On_Folder_Selection(INode self)
        {
            return true;
        }

        /// <summary/>
        static bool _Visible_Constraint_RCU_index_tg(INode self, Otb.TalkgroupType tp)
        {
            if (Is_Any_RCU_On_Timed_TG_Change(self))
            {
                // Only entry [0] of one_touch_table is consulted for the talkgroup type.
                IListField lfTGType = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table[0]/destination_address/talkgroup_type") as IListField;
                // For example, with a timed TG change configured and the type set to DMO, the DMO
                // index is shown and the TMO index is hidden.
                return lfTGType.Value == (int)tp;
            }
            return false;
        }

        /// <summary/>
        public static bool Visible_Constraint_RCU_index_dmo_tg(INode self)
        {
            return _Visible_Constraint_RCU_index_tg(self, Otb.TalkgroupType.DMO);
        }


        /// <summary/>
        public static bool Applicable_Constraint_RCU_index_dmo_tg(INode self)
        {
            // Applicability follows visibility exactly, so a hidden index is also not applicable.
            return Visible_Constraint_RCU_index_dmo_tg(self);
        }

        /// <summary/>
        public static bool Visible_Constraint_RCU_index_tmo_tg(INode self)
        {
            return _Visible_Constraint_RCU_index_tg(self, Otb.TalkgroupType.TMO);
        }


        /// <summary/>
        public static bool Applicable_Constraint_RCU_index_tmo_tg(INode self)
        {
            return Visible_Constraint_RCU_index_tmo_tg(self);
        }

        /// <summary/>
        public static bool Visible_Constraint_shcu_id(INode self)
        {
            // If shcu_actual_no is not found as a range field, every SHCU id stays hidden.
            IRangeField rangField = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/rw/shcu_actual_no") as IRangeField;
            if (rangField != null)
            {
                IListField lf = self as IListField;
                // The first cursor coordinate must be below the actual count, so a count of 2
                // shows positions 0 and 1 only.
                if (System.Convert.ToInt32(lf.Cursor.GetValue(0)) < System.Convert.ToInt32(rangField.Value))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary/>
        public static string[] Choice_Constraint_shcu_id(INode self)
        {
            List<string> lstChoices = new List<string>();
            IListField lf = self as IListField;
            lstChoices.AddRange(lf.AllChoices);
            // The default string comparer sorts text, not numbers, so "10" comes before "2".
            lstChoices.Sort();
            return lstChoices.ToArray();
        }

        /// <summary/>
        public enum RCU_Option_Button_Item
        {
            ///<summary/>Undefined
            Undefined = 0,
            ///<summary/>Whisper
            Whisper_Mode = 1,
            ///<summary/>TX_Inhibit
            TX_Inhibit = 2,
            ///<summary/>TMO_DMO
            TMO_DMO = 3,
            ///<summary/>Encryption_OnOff
            Encryption_OnOff = 4,
            ///<summary/>Folder_Selection
            Folder_Selection = 5,
            ///<summary/>Timed_TG_Change
            Timed_TG_Change = 6,
            ///<summary/>Select_Talk_Group
            Select_Talk_Group = 7,
        }

        /// <summary/>
        enum RCU_Emergency_Option
        {
            ///<summary/>Shared = 0
            Shared = 0,
            ///<summary/>Dedicated = 1
            Dedicated = 1,
        }

        /// <summary/>
        public static bool Valid_Constraint_rotary_knob_allowed_modes(INode self)
        {
            IListField lf = self as IListField;
            // Nodes that are not self-validating are accepted without checking.
            if (!self.IsSelfValidating)
            {
                return true;
            }
            // A value of 2 only triggers a warning, and true is still returned, so the change is
            // accepted.
            if(lf.Value == 2)
            {
                self.SendWarningMessage("Rotary Knob Options", "__WarningMessage_ChangeRotaryKnobMode");
            }
            return true;
        }
    }
}
