/*
 * Constraint callbacks for the DMO repeater and gateway settings in a configuration tree. Each
 * public method takes the node being checked, reads sibling fields by absolute path through
 * GetField, and returns a validity verdict, an editability flag, a numeric maximum or the list of
 * allowed choices. Each timer pair (dt253/dt254 for the repeater, dt263/dt264 for the gateway) is
 * checked from both sides. The range field may not exceed the multiframe count chosen in the
 * drop-down, and the drop-down offers only counts at least as large as the range field, with 0
 * meaning no limit. URT restriction fields become editable through small predicates on the
 * selected restriction type, and the only shared state is the constant map and those predicates.
 */
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility;
using System.Collections.Generic;

namespace Tetra.Packet.Constraints
{
    public static class DMOGatewayRepeater
    {
        /// <summary>
        /// Multiframe counts indexed by drop-down position, so index 3 gives 10 and index 7 gives
        /// 60; index 0 maps to 0, which every timer check treats as no upper bound. The dt254 and
        /// dt264 lists are both decoded through this map.
        /// </summary>
        private static int[] DT254MultiFramesMap = new int[] { 0, 2, 5, 10, 15, 20, 30, 60 };
        /// <summary>
        /// Predicate over the selected restriction type; a true result lets the dependent field be
        /// edited.
        /// </summary>
        private delegate bool When_URT_Is(UrtRestrictionsType lv);

        /// <summary>
        /// Values of the rep_address_type and gateway_address_type lists; Manual (1) is the value
        /// passed when deciding whether the address field may be edited.
        /// </summary>
        private enum RepeaterAddressType
        {
            Auto = 0,
            Manual = 1
        }

        /// <summary>
        /// Values of the mni_type list; SPECIFIC_MNI (2) is the value that gates the MNC field.
        /// </summary>
        private enum UrtRestrictionsMnc
        {
            REP_MNI = 0,
            DMO_TG_MNI = 1,
            SPECIFIC_MNI = 2,
        }

        /// <summary>
        /// Values of the ssi1_type and ssi2_type lists; SPECIFIC_SSI (0) is the value that gates
        /// the matching SSI field.
        /// </summary>
        private enum UrtRestrictionsSS1Type
        {
            SPECIFIC_SSI = 0,
            SSI_OF_SEL_TG = 1,
        }

        /// <summary>
        /// The urt_type list value is cast straight to this enum, so these numbers must match the
        /// list positions; the enum has no member with value 1.
        /// </summary>
        private enum UrtRestrictionsType
        {
            NO_RESTRICTIONS = 0,
            SINGLE_MNI = 2,
            SINGLE_TSI = 3,
            TWO_ADDRESS = 4,
            TWO_ADDR_REP = 5,
            TREE_SSIS = 6
        }

       
        #region DN
        /// <summary>
        /// DN255 may not be lower than dn254; equal values pass. The check runs only while the node
        /// is self-validating and both fields resolve, otherwise it returns true. Example: dn254 =
        /// 3 and dn255 = 2 sends the warning and returns false.
        /// </summary>
        public static bool Valid_Constraint_Repeater_DN255(INode self)
        {
            IRangeField self_dn255 = self as IRangeField;
            IRangeField dn254 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_rep/dn254") as IRangeField;
            if ((null != self_dn255) && (null != dn254) && self.IsSelfValidating)
            {
                if (self_dn255.Value < dn254.Value)
                {
                    self.SendWarningMessage("DMO Repeater Constants", "__WarningMessage_DMORepeaterConstants_DN255");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Mirror of the DN255 check, so editing either field of the pair raises the same warning
        /// key.
        /// </summary>
        public static bool Valid_Constraint_Repeater_DN254(INode self)
        {
            IRangeField self_dn254 = self as IRangeField;
            IRangeField dn255 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_rep/dn255") as IRangeField;
            if ((null != dn255) && (null != self_dn254) && self.IsSelfValidating)
            {
                if (self_dn254.Value > dn255.Value)
                {
                    self.SendWarningMessage("DMO Repeater Constants", "__WarningMessage_DMORepeaterConstants_DN255");
                    return false;
                }
            }
            return true;
        }
        #endregion DN

        #region DT253
        /// <summary>
        /// idx must lie in 0..7, the length of the map.
        /// </summary>
        private static int GetDT254ValueFromDropDownIndex(int idx)
        {
            return DT254MultiFramesMap[idx];
        }

        /// <summary>
        /// Linear search for the first matching count; when no entry matches, the loop runs out and
        /// the result equals the map length (8).
        /// </summary>
        private static int GetDT254DropDownIndexFromValue(int value)
        {
            int idx = 0;
            for (; idx < DT254MultiFramesMap.Length; ++idx)
            {
                if (value == DT254MultiFramesMap[idx])
                    break;
            }
            return idx;
        }

        /// <summary>
        /// DT253 fails only when dt254 decodes to a nonzero count below it. Example: dt254 index 2
        /// gives 5, so DT253 = 6 fails and DT253 = 5 passes; with index 0 any DT253 passes.
        /// </summary>
        public static bool Valid_Constraint_Repeater_DT253(INode self)
        {
            IRangeField self_dt253 = self as IRangeField;
            IListField dt254 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_rep/dt254") as IListField;
            int dt254_value = GetDT254ValueFromDropDownIndex(dt254.Value);
            if ((null != dt254) && null != self_dt253 && dt254_value != 0 && dt254_value < self_dt253.Value )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Upper bound offered for DT253: the decoded dt254 count, or 240 when dt254 is at index 0
        /// (no limit).
        /// </summary>
        public static double Max_Constraint_Repeater_DT253(INode self)
        {
            IListField dt254 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_rep/dt254") as IListField;
            int dt254_value = GetDT254ValueFromDropDownIndex(dt254.Value);
            if (dt254_value == 0)
                return 240;
            return dt254_value;
        }
        #endregion DT253

        #region DT254
        /// <summary>
        /// Same rule as DT253, checked from the drop-down side so that a change to either field
        /// re-evaluates the pair.
        /// </summary>
        public static bool Valid_Constraint_Repeater_DT254(INode self)
        {
            IListField self_dt254 = self as IListField;
            IRangeField dt253 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_rep/dt253") as IRangeField;
            int self_dt254_value = GetDT254ValueFromDropDownIndex(self_dt254.Value);
            if ((null != self_dt254) && (null != dt253) && self_dt254_value != 0 && self_dt254_value < dt253.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps only the dt254 entries whose count is 0 or at least the current dt253. This works
        /// on the labels rather than on the map, so label order and the map need not agree.
        /// </summary>
        public static string[] Choice_Constraint_Repeater_DT254(INode self)
        {
            IListField self_dt254 = self as IListField;
            IRangeField dt253 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_rep/dt253") as IRangeField;
            List<string> valid_choices = new List<string>();
            foreach (string i in self_dt254.AllChoices)
            {
                // All digits of the label are joined, so "15 multiframes" gives 15 and "2x5" would
                // give 25; every label needs at least one digit or the conversion throws.
                string number = string.Empty;
                foreach (char ch in i)
                {
                    if (char.IsDigit(ch))
                        number += ch;
                }
                int value = System.Convert.ToInt32(number);
                // Example: with dt253 = 12, the labels for 0, 15, 20, 30 and 60 stay and those for
                // 2, 5 and 10 are dropped.
                if (0 == value || value >= dt253.Value)
                    valid_choices.Add(i);
            }
            return valid_choices.ToArray();
        }
        #endregion DT254

        #region DT263

        /// <summary>
        /// Gateway counterpart of the DT253 check, reading dt264 under dm_gw and decoding it with
        /// the same multiframe map.
        /// </summary>
        public static bool Valid_Constraint_Gateway_DT263(INode self)
        {
            IRangeField self_dt263 = self as IRangeField;
            IListField dt264 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_gw/dt264") as IListField;
            int dt264_value = GetDT254ValueFromDropDownIndex(dt264.Value);
            if ((null != dt264) && null != self_dt263 && dt264_value != 0 && dt264_value < self_dt263.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Upper bound for DT263: the decoded dt264 count, or 60 when dt264 is at index 0, a lower
        /// cap than the repeater's 240.
        /// </summary>
        public static double Max_Constraint_Gateway_DT263(INode self)
        {
            IListField dt264 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_gw/dt264") as IListField;
            int dt264_value = GetDT254ValueFromDropDownIndex(dt264.Value);
            if (dt264_value == 0)
                return 60;
            return dt264_value;
        }
        #endregion DT263

        #region DT264
        /// <summary>
        /// Gateway counterpart of the DT254 check: a nonzero dt264 count may not be below dt263.
        /// </summary>
        public static bool Valid_Constraint_Gateway_DT264(INode self)
        {
            IListField self_dt264 = self as IListField;
            IRangeField dt263 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_gw/dt263") as IRangeField;
            int self_dt264_value = GetDT254ValueFromDropDownIndex(self_dt264.Value);
            if ((null != self_dt264) && (null != dt263) && self_dt264_value != 0 && self_dt264_value < dt263.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same label-digit filter as the dt254 choices, compared against dt263 under dm_gw.
        /// </summary>
        public static string[] Choice_Constraint_Gateway_DT264(INode self)
        {
            IListField self_dt264 = self as IListField;
            IRangeField dt263 = self.GetField(@"/cp_all_t/cp_dll_block/dll_data/dm_gw/dt263") as IRangeField;
            List<string> valid_choices = new List<string>();
            foreach (string i in self_dt264.AllChoices)
            {
                string number = string.Empty;
                foreach (char ch in i)
                {
                    if (char.IsDigit(ch))
                        number += ch;
                }
                int value = System.Convert.ToInt32(number);
                if (0 == value || value >= dt263.Value)
                    valid_choices.Add(i);
            }
            return valid_choices.ToArray();
        }
        #endregion DT264

        #region Feature Flag
        /// <summary>
        /// Editability of these flag checkboxes is delegated to the shared checkbox helper together
        /// with the matching feature-flag path.
        /// </summary>
        public static bool Editable_Constraint_On_DMO_Repeater_Mode_Feature_Flag(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, @"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode");
        }

        public static bool Editable_Constraint_On_DMO_Gateway_Mode_Feature_Flag(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, @"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode");
        }

		/// <summary>
		/// Overwrites this checkbox with the result of the same editability check and always
		/// returns true, so it keeps the box in step with the flag instead of rejecting a value.
		/// </summary>
		public static bool Valid_Constraint_On_DMO_Repeater_Mode_Feature_Flag( INode self )
		{
			var check_box = self as IBoolField;
			check_box.Value = CommonConstraintUtil.Editable_Constraint_On_CheckBox( self, @"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode" );
			return true;
		}

		public static bool Valid_Constraint_On_DMO_Gateway_Mode_Feature_Flag( INode self )
		{
			var check_box = self as IBoolField;
			check_box.Value = CommonConstraintUtil.Editable_Constraint_On_CheckBox( self, @"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode" );
			return true;
		}
		#endregion Feature Flag

		#region Repeater Address
		/// <summary>
		/// Both address fields depend on their own address-type list, with Manual (1) passed as the
		/// enabling value.
		/// </summary>
		public static bool Editable_Constraint_Repeater_Address(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, @"/cp_all_t/cp_dll_block/dll_data/dm_rep/rep_address_type", (int)RepeaterAddressType.Manual);
        }
        public static bool Editable_Constraint_Gateway_Address(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, @"/cp_all_t/cp_dll_block/dll_data/dm_gw/gateway_address_type", (int)RepeaterAddressType.Manual);
        }
        #endregion

        #region Restriction URT
        /// <summary>
        /// Reads the urt_type list at the given path, casts its index to UrtRestrictionsType and
        /// returns the predicate's verdict; false is returned only when the field resolves and the
        /// predicate rejects the type.
        /// </summary>
        private static bool Editable_by_URT(INode self, string depend_on_field, When_URT_Is valid_urt)
        {
            IListField mni_type = self.GetField(depend_on_field) as IListField;
            UrtRestrictionsType urt = (UrtRestrictionsType)mni_type.Value;
            if (null != mni_type && !valid_urt(urt))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The MNI type is editable for SINGLE_MNI, SINGLE_TSI, TWO_ADDRESS and TWO_ADDR_REP, and
        /// locked for NO_RESTRICTIONS and TREE_SSIS.
        /// </summary>
        private static When_URT_Is When_URT_Allow_MNI_Type = (lv) => 
        {
            return !(lv == UrtRestrictionsType.NO_RESTRICTIONS || lv == UrtRestrictionsType.TREE_SSIS);
        };
     private static bool Editable_Constraint__MNI_Type(INode self, string depend_on_field)
        {
            return Editable_by_URT(self, depend_on_field, When_URT_Allow_MNI_Type);
        }
        /// <summary>
        /// The first SSI type is editable for every restriction except NO_RESTRICTIONS and
        /// SINGLE_MNI.
        /// </summary>
        private static When_URT_Is When_URT_SSI1_Type = (lv) =>
        {
            return (lv != UrtRestrictionsType.NO_RESTRICTIONS && lv != UrtRestrictionsType.SINGLE_MNI);
        };
        private static bool Editable_Constraint__SSI1_Type(INode self, string depend_on_field)
        {
            return Editable_by_URT(self, depend_on_field, When_URT_SSI1_Type);
        }
        /// <summary>
        /// The second SSI type needs two addresses or more: TWO_ADDRESS, TWO_ADDR_REP or TREE_SSIS.
        /// SINGLE_TSI is excluded by the final comparison, and the other two are excluded by the
        /// switch.
        /// </summary>
        private static When_URT_Is When_URT_SSI2_Type = (lv) =>
        {
            switch (lv)
            {
                case UrtRestrictionsType.NO_RESTRICTIONS:
                case UrtRestrictionsType.SINGLE_MNI:
                    return false;
            }
            return (lv != UrtRestrictionsType.SINGLE_TSI);
        };

        private static bool Editable_Constraint__SSI2_Type(INode self, string depend_on_field)
        {
            return Editable_by_URT(self, depend_on_field, When_URT_SSI2_Type);
        }

        /// <summary>
        /// The third SSI is editable only under TREE_SSIS.
        /// </summary>
        private static When_URT_Is When_URT_SSI3 = (lv) =>
        {
            return lv == UrtRestrictionsType.TREE_SSIS;
        };

        private static bool Editable_Constraint__SSI3(INode self, string depend_on_field)
        {
            return Editable_by_URT(self, depend_on_field, When_URT_SSI3);
        }
        /// <summary>
        /// The public wrappers pair each predicate with the urt_type path of either the gateway
        /// (dm_gw) or the repeater (dm_rep) block.
        /// </summary>
        public static bool Editable_Constraint_Gateway_MNI_Type(INode self)
        {
            return Editable_Constraint__MNI_Type(self, @"/cp_all_t/cp_dll_block/dll_data/dm_gw/urt_restrictions/urt_type");
        }
        public static bool Editable_Constraint_Repeater_MNI_Type(INode self)
        {
            return Editable_Constraint__MNI_Type(self, @"/cp_all_t/cp_dll_block/dll_data/dm_rep/urt_restrictions/urt_type");
        }

        public static bool Editable_Constraint_Gateway_SSI1_Type(INode self)
        {
            return Editable_Constraint__SSI1_Type(self, @"/cp_all_t/cp_dll_block/dll_data/dm_gw/urt_restrictions/urt_type");
        }
        public static bool Editable_Constraint_Repeater_SSI1_Type(INode self)
        {
            return Editable_Constraint__SSI1_Type(self, @"/cp_all_t/cp_dll_block/dll_data/dm_rep/urt_restrictions/urt_type");
        }
        public static bool Editable_Constraint_Gateway_SSI2_Type(INode self)
        {
            return Editable_Constraint__SSI2_Type(self, @"/cp_all_t/cp_dll_block/dll_data/dm_gw/urt_restrictions/urt_type");
        }
        public static bool Editable_Constraint_Repeater_SSI2_Type(INode self)
        {
            return Editable_Constraint__SSI2_Type(self, @"/cp_all_t/cp_dll_block/dll_data/dm_rep/urt_restrictions/urt_type");
        }
        public static bool Editable_Constraint_Gateway_SSI3(INode self)
        {
            return Editable_Constraint__SSI3(self, @"/cp_all_t/cp_dll_block/dll_data/dm_gw/urt_restrictions/urt_type");
        }
        public static bool Editable_Constraint_Repeater_SSI3(INode self)
        {
            return Editable_Constraint__SSI3(self, @"/cp_all_t/cp_dll_block/dll_data/dm_rep/urt_restrictions/urt_type");
        }

        /// <summary>
        /// Each SSI value field depends on its own type list and is passed SPECIFIC_SSI as the
        /// enabling value.
        /// </summary>
        public static bool Editable_Constraint_Gateway_SSI1(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, @"/cp_all_t/cp_dll_block/dll_data/dm_gw/urt_restrictions/ssi1_type", (int)DMOGatewayRepeater.UrtRestrictionsSS1Type.SPECIFIC_SSI);
        }
        public static bool Editable_Constraint_Repeater_SSI1(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, @"/cp_all_t/cp_dll_block/dll_data/dm_rep/urt_restrictions/ssi1_type", (int)DMOGatewayRepeater.UrtRestrictionsSS1Type.SPECIFIC_SSI);
        }
        public static bool Editable_Constraint_Gateway_SSI2(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, @"/cp_all_t/cp_dll_block/dll_data/dm_gw/urt_restrictions/ssi2_type", (int)DMOGatewayRepeater.UrtRestrictionsSS1Type.SPECIFIC_SSI);
        }

        public static bool Editable_Constraint_Repeater_SSI2(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, @"/cp_all_t/cp_dll_block/dll_data/dm_rep/urt_restrictions/ssi2_type", (int)DMOGatewayRepeater.UrtRestrictionsSS1Type.SPECIFIC_SSI);
        }

        /// <summary>
        /// Each MNC field depends on its block's mni_type list and is passed SPECIFIC_MNI as the
        /// enabling value.
        /// </summary>
        public static bool Editable_Constraint_Gateway_MNC(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, @"/cp_all_t/cp_dll_block/dll_data/dm_gw/urt_restrictions/mni_type", (int)DMOGatewayRepeater.UrtRestrictionsMnc.SPECIFIC_MNI);
        }
        public static bool Editable_Constraint_Repeater_MNC(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, @"/cp_all_t/cp_dll_block/dll_data/dm_rep/urt_restrictions/mni_type", (int)DMOGatewayRepeater.UrtRestrictionsMnc.SPECIFIC_MNI);
        }
        #endregion

        #region Sale_Feature
        /// <summary>
        /// Always returns true. When not self-validating, it clears this checkbox if both the
        /// sale-feature repeater flag and the read-only feature flag are false, and otherwise
        /// leaves the box alone.
        /// </summary>
        public static bool Valid_Constraint_repeater_mode_selected(INode self)
        {
            IBoolField repeater_mode_selected = self.GetField(@"/cp_all_t/cp_sale_feature_t/sale_feature_data/dmo_repeater_mode") as IBoolField;
            IBoolField eeprom_repeater_mode_selected = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode") as IBoolField;
            // A self-validating check exits before the two flags are consulted, so the clearing
            // happens only when another field triggers the re-evaluation.
            if (self.IsSelfValidating)
            {
                return true;
            }
            if (null != repeater_mode_selected && null != eeprom_repeater_mode_selected)
            {
                if (!repeater_mode_selected.Value)
                {
                    if (!eeprom_repeater_mode_selected.Value)
                    {
                        (self as IBoolField).Value = false;
                    }
                }
            }
            return true;
        }
        #endregion Sale Feature
    }
}
