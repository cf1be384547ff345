/*
 * Static constraint callbacks for a configuration tree of INode fields, each reading or writing
 * other fields by absolute path through GetField. Editable_ methods report whether a field may be
 * edited, usually by testing one sale-feature or feature flag. Valid_ methods react to a value by
 * pushing it into linked flags and return true on every path. The PreCheck_ method can refuse a
 * proposed value. Most Valid_ methods branch on IsSelfValidating: in that pass a sale flag is
 * copied into its feature flag, and in other passes the feature flag is only cleared when the sale
 * flag is off. A lookup that yields null usually means no constraint applies.
 */
using System;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constraints;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Holds no state. Every method works only through the INode it is given and the fields reached
    /// from it, so the final values of linked flags depend on the order in which the caller runs
    /// these callbacks.
    /// </summary>
    public static class FeatureFlags
    {
        /// <summary>
        /// Delegates to CommonConstraintUtil.Editable_Constraint_On_CheckBox with the path of the
        /// long-press sale-feature checkbox. The next method gates the tiering flag of the same
        /// feature in the same way.
        /// </summary>
        public static bool Editable_Constraint_SaleFlag_Configurable_Rotary_Knob_Long_Press(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_sale_feature_t/sale_feature_data/configurable_rotary_knob_long_press");
        }
        /// <summary>
        /// Same delegation, but the checkbox path is the tiering flag under ergo_data/ro rather
        /// than the sale-feature entry.
        /// </summary>
        public static bool Editable_Constraint_On_Configurable_Rotary_Knob_Long_Press(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/configurable_rotary_knob_long_press");
        }

        /// <summary>
        /// The DMO repeater and gateway modes are gated by their sale-feature checkboxes. The
        /// matching Valid_ methods further down push those same sale flags into
        /// ergo_data/ro/feature_flags.
        /// </summary>
        public static bool Editable_Constraint_DMO_Repeater_Mode(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_sale_feature_t/sale_feature_data/dmo_repeater_mode");
        }

        public static bool Editable_Constraint_DMO_Gateway_Mode(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_sale_feature_t/sale_feature_data/dmo_gateway_mode");
        }

        /// <summary>
        /// Fixed at true: emergency number dialing is never locked, and its sale flag never changes
        /// another field.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Number_Dialing(INode self)
        {

            return true;
        }

        public static bool Valid_Constraint_SaleFlag_Emergency_number_dialing(INode self)
        {

            return true;
        }


        /// <summary>
        /// The LST-sites feature has three callbacks. The sale flag gates editing.
        /// Valid_Constraint_SaleFlag_ignore_lst_sites copies the sale flag into mm_data/ignore_lst.
        /// The third callback passes the mm_data field's own path to the checkbox helper.
        /// </summary>
        public static bool Editable_Constraint_Ignore_LST_Sites(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_sale_feature_t/sale_feature_data/Ignore_lst_sites");
        }

        public static bool Valid_Constraint_SaleFlag_ignore_lst_sites(INode self)
        {
            return Valid_Constraint_SellingFlag(self, "/cp_all_t/cp_mm_block/mm_data/ignore_lst/ignore_lst_sites");
        }

        public static bool Editable_Constraint_On_Feature_Ignore_LST_on_Sites(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_mm_block/mm_data/ignore_lst/ignore_lst_sites");
        }

        /// <summary>
        /// Shared sale-flag rule. Self is the sale flag and must be an IBoolField; the path names
        /// the dependent feature flag, and nothing happens if that flag is absent. In the
        /// self-validating pass the feature flag takes the sale flag's value in both directions. In
        /// other passes it is only forced off when the sale flag is off. Example: a sale flag of
        /// false outside self-validation sets the feature flag false, while a sale flag of true
        /// leaves it as it was.
        /// </summary>
        private static bool Valid_Constraint_SellingFlag(INode self, string feature_flag_field)
        {

            // The feature flag is looked up by absolute path from self. A path that does not
            // resolve, or a field that is not boolean, gives null and turns the rule into a no-op.
            IBoolField self_feature_flag = self.GetField(feature_flag_field) as IBoolField;
            IBoolField self_sale_flag = self as IBoolField;

            if (self_feature_flag != null)
            {
                bool feature_flag_value = self_feature_flag.Value;

                // The self-validating branch mirrors both on and off.
                if (self.IsSelfValidating)
                {
                    self_feature_flag.Value = self_sale_flag.Value;
                }
                else
                {
                    // Other passes only clear the feature flag; they never switch it on.
                    if (!self_sale_flag.Value)
                        self_feature_flag.Value = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Both DMO sale flags reuse the shared helper. The gateway sale flag drives the field
        /// named gateway_mode, not dmo_gateway_mode.
        /// </summary>
        public static bool Valid_Constraint_DMO_Repeater_Mode(INode self)
        {

            return Valid_Constraint_SellingFlag(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode");
        }

        public static bool Valid_Constraint_DMO_Gateway_Mode(INode self)
        {

            return Valid_Constraint_SellingFlag(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode");
        }

        /// <summary>
        /// Runs only when the node validates itself; other passes return true with no prompt. The
        /// user is asked to confirm with the given message key. On yes,
        /// CommonConstraintUtil.EarseSDSMessages is called with this node. On no, the field's value
        /// is put back through RestoreLegacyValue. Either answer returns true, so a refusal is
        /// expressed by reverting the value rather than by a false result.
        /// </summary>
        public static bool Valid_Constraint_secure_sds_storage(INode self)
        {

            if (!self.IsSelfValidating)
                return true;

            if (self.ConfirmWithUser("__WarningMessage_EraseSDSMessage"))
            {
                CommonConstraintUtil.EarseSDSMessages(self);
                return true;
            }
            else
            {
                ((self as IBoolField) as IField).RestoreLegacyValue();
                return true;
            }

        }
        /// <summary>
        /// The gateway is editable unless a direct_mode feature flag exists and is off. A missing
        /// direct_mode field leaves it editable.
        /// </summary>
        public static bool Editable_Constraint_DMO_Gateway(INode self)
        {
            IBoolField direct_mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode") as IBoolField;

            if (direct_mode != null && !direct_mode.Value)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Companion to the editable rule. When direct_mode is present and off, the gateway flag
        /// itself is cleared, so a value set earlier cannot stay on after direct mode is turned
        /// off.
        /// </summary>
        public static bool Valid_Constraint_DMO_Gateway(INode self)
        {
            IBoolField direct_mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode") as IBoolField;

            if (direct_mode != null && !direct_mode.Value)
            {
                (self as IBoolField).Value = false;
            }

            return true;
        }

        /// <summary>
        /// Here self is the external-device flag. When packet data and the external device are both
        /// off while tnp1_enabled under pei_data is on, a warning is raised and tnp1_enabled is
        /// cleared. PreCheck_Constraint_TNP1_Support_COMMERCIAL_BARNEY applies the same rule from
        /// the TNP1 side. Both looked-up fields are required to exist here.
        /// </summary>
        public static bool Valid_Constraint_ExternalDevice_COMMERCIAL_BARNEY(INode self)
        {

            // Get the status of all features
            IBoolField feature_External_Device = (self as IBoolField);
            IBoolField niplex1_enabled = self.GetField("/cp_all_t/cp_pei_block/pei_data/tnp1_enabled") as IBoolField;
            IBoolField packet_data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;

            // Example: packet_data false, external device just set false and tnp1 true give the
            // warning and set tnp1 to false. If either of the first two is true, nothing changes.
            if (!packet_data.Value && !feature_External_Device.Value && niplex1_enabled.Value)
            {
                self.SendWarningMessage("TNP1 Support", "_WarningMessage_TNP1Support");
                niplex1_enabled.Value = false;
            }

            return true;
        }
        /// <summary>
        /// Stick-to-home-cells follows the same three-callback layout as the LST-sites feature
        /// above.
        /// </summary>
        public static bool Editable_Constraint_Stick_to_Home_Cells(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_sale_feature_t/sale_feature_data/stick_to_home_cells");
        }

        public static bool Valid_Constraint_SaleFlag_stick_to_home_cells(INode self)
        {
            return Valid_Constraint_SellingFlag(self, "/cp_all_t/cp_mm_block/mm_data/stick_to_home_cells");
        }
        public static bool Editable_Constraint_On_Feature_Stick_to_Home_Cells(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_mm_block/mm_data/stick_to_home_cells");
        }

        /// <summary>
        /// Uses the same checkbox helper and path as the editable rule, so it returns what that
        /// rule returns for the same node.
        /// </summary>
        public static bool Visible_Constraint_On_Feature_Stick_to_Home_Cells(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_mm_block/mm_data/stick_to_home_cells");
        }
        /// <summary>
        /// The same sale-flag rule as Valid_Constraint_SellingFlag, written out for the
        /// soft_numeric_keypad feature flag: mirrored in the self-validating pass and only cleared
        /// otherwise.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_SoftNumericKeypad(INode self)
        {
            IBoolField soft_numeric_keypad = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_numeric_keypad") as IBoolField;
            IBoolField sale_soft_numeric_keypad = self as IBoolField;

            if (soft_numeric_keypad != null)
            {
                bool soft_numeric_keypad_value = soft_numeric_keypad.Value;

                if (self.IsSelfValidating)
                {
                    soft_numeric_keypad.Value = sale_soft_numeric_keypad.Value;
                }
                else
                {
                    if (!sale_soft_numeric_keypad.Value)
                        soft_numeric_keypad.Value = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Callout is editable unless the Callout sale flag exists and is false. The same shape
        /// recurs below for Color_Display, Dual_CH, GPS, RMS, RUA_RUI, SDS_Remote_Control,
        /// Multi_Slot_Packet_Data, Toggle_RF_Power_Class, SC_by_Group and WAP; in each case a
        /// missing sale flag means editable.
        /// </summary>
        public static bool Editable_Constraint_callOut(INode self)
        {
            IBoolField callOut = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Callout") as IBoolField;
            if (callOut != null && !callOut.Value)
            {
                return false;
            }
            return true;
        }

        public static bool Editable_Constraint_colorDisplay_enabled(INode self)
        {
            IBoolField colorDisplay = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Color_Display") as IBoolField;
            if (colorDisplay != null && !colorDisplay.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Self is the color display flag. When it is off, every palette node listed in
        /// TetraConstants.CP_COLOR_PALATTE_INFO that exists is walked with ResetVisitor. When it is
        /// on, each palette's color_hex_values collection is refilled from
        /// TetraConstants.colorPalatteValue, using row i for palette i and column j for entry j.
        /// The table therefore needs at least as many rows as palettes and as many columns as each
        /// collection's Count. Each color_hex_values node must exist as a collection of
        /// IRangeField.
        /// </summary>
        public static bool Valid_Constraint_color_palatte_info(INode self)
        {
            IBoolField colorDisplay = self as IBoolField;

            if (!colorDisplay.Value)
            {
                // Palette nodes that do not exist are skipped in this reset branch, whereas the
                // fill branch below requires every node to exist.
                foreach (string item in TetraConstants.CP_COLOR_PALATTE_INFO)
                {
                    INode paletteInfoNode = self.GetNode(item);

                    if (paletteInfoNode != null)
                    {
                        // Accept drives ResetVisitor over the node, which resets the fields of
                        // each collection it reaches.
                        paletteInfoNode.Accept(new ResetVisitor());
                    }
                }
            }
            else
            {
                for (int i = 0; i < TetraConstants.CP_COLOR_PALATTE_INFO.Length; i++)
                {
                    IFieldCollection hexValues = self.GetNode(TetraConstants.CP_COLOR_PALATTE_INFO[i] + "/color_hex_values") as IFieldCollection;

                    // Example: palette index 1, entry 0 receives colorPalatteValue[1, 0]. A
                    // collection with 3 entries reads columns 0 to 2 of its row.
                    for (int j = 0; j < hexValues.Count; j++)
                    {
                        (hexValues[j] as IRangeField).Value = TetraConstants.colorPalatteValue[i, j];
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Skipped in the self-validating pass. Otherwise the flag is set to the result of
        /// CheckAllIsOnlyInAPACMCC and then forced false when CheckAllMCCIsZero holds. The zero
        /// check comes second, so it overrides a true from the first.
        /// </summary>
        public static bool Valid_Constraint_comm_full_at_COMMERCIAL_BARNEY(INode self)
        {
            if (self.IsSelfValidating)
                return true;

            IBoolField comm_full_at  = self as IBoolField;

            comm_full_at.Value = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);

            if (CommonConstraintUtil.CheckAllMCCIsZero(self))
            {
                comm_full_at.Value = false;
            }

            return true;
        }
        public static bool Editable_Constraint_Dual_CH(INode self)
        {
            IBoolField Dual_CH = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Dual_CH") as IBoolField;
            if (Dual_CH != null && !Dual_CH.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike the other sale-flag gates, this one defaults to not editable: it is editable only
        /// when the AIM sale flag exists and is true.
        /// </summary>
        public static bool Editable_Constraint_FeatureFlag_AIM(INode self)
        {
            IBoolField air_interface_migration = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/AIM") as IBoolField;
            if (air_interface_migration != null && air_interface_migration.Value)
                return true;
            return false;
        }

        /// <summary>
        /// The same mirroring rule as the shared helper, aimed at
        /// tiering_flags/air_interface_migration. When that field is missing, nothing is written in
        /// either branch.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_AIM(INode self)
        {
            IBoolField air_interface_migration = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/air_interface_migration") as IBoolField;
            IBoolField sale_air_interface_migration = self as IBoolField;

            bool air_interface_migration_value = air_interface_migration != null && air_interface_migration.Value;

            if (self.IsSelfValidating && air_interface_migration != null)
            {
                if (sale_air_interface_migration.Value)
                    // Update the AIM value
                    air_interface_migration.Value = true;
                else
                    air_interface_migration.Value = false;
            }
            else
            {
                if (!sale_air_interface_migration.Value && air_interface_migration != null)
                    // Update the AIM value  
                    air_interface_migration.Value = false;
            }

            return true;
        }

        /// <summary>
        /// Shared by the AIM, any-network and selected-network validators. Outside the
        /// self-validating pass, self is switched off when the daim feature flag is on and self is
        /// both editable and on. It works against Valid_Constraint_FeatureFlag_DAIM, which clears
        /// daim in the reverse case.
        /// </summary>
        private static bool _Valid_Constraint_on_FeatureFlag_DAIM(INode self)
        {

            IBoolField feature_daim = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/daim") as IBoolField;

            IBoolField self_bool = self as IBoolField;
           // Example: with daim true and self editable and true, a pass that is not
           // self-validating sets self to false. The same state while self is validating itself is
           // left alone.
           if (feature_daim != null && feature_daim.Value && self_bool.Editable && self_bool.Value && !self.IsSelfValidating)
                     self_bool.Value = false;

            return true;
        }

        public static bool Valid_Constraint_FeatureFlag_AIM(INode self)
        {
            return _Valid_Constraint_on_FeatureFlag_DAIM(self);
        }

        public static bool Valid_Constraint_Any_Networks_Enabled(INode self)
        {
            return _Valid_Constraint_on_FeatureFlag_DAIM(self);
        }

        public static bool Valid_Constraint_Selected_Network_Enabled(INode self)
        {
            return _Valid_Constraint_on_FeatureFlag_DAIM(self);
        }

        /// <summary>
        /// Self is the daim flag. It is cleared when it is on and either air_interface_migration is
        /// editable and on, or select_net is on, but only outside the self-validating pass. A
        /// missing field counts as off.
        /// </summary>
        public static bool Valid_Constraint_FeatureFlag_DAIM(INode self)
        {

            IBoolField select_net = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/select_net") as IBoolField;

            IBoolField air_interface_migration = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/air_interface_migration") as IBoolField;
            IBoolField feature_daim = self as IBoolField;

            if (feature_daim.Value)
            {
                if ((air_interface_migration != null && air_interface_migration.Editable && air_interface_migration.Value)
                    || (select_net != null && select_net.Value))
                {
                    if (!self.IsSelfValidating) feature_daim.Value = false;
                }
            }

            return true;
        }

        public static bool Editable_Constraint_gps_enabled(INode self)
        {
            IBoolField gps = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS") as IBoolField;
            if (gps != null && !gps.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hot mic is cleared when the emgcy_call feature flag exists and is off.
        /// Editable_Constraint_hot_mic below locks it under the same condition.
        /// </summary>
        public static bool Valid_Constraint_hot_mic(INode self)
        {
            IBoolField emergency_call = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;

            if (emergency_call != null && !emergency_call.Value)
            {
                (self as IBoolField).Value = false;
            }

            return true;
        }
        public static bool Editable_Constraint_hot_mic(INode self)
        {
            IBoolField emergency_call = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;

            if (emergency_call != null && !emergency_call.Value)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lock type is a range field. It is set to 0 whenever the auto_lock programming flag
        /// exists and is off, in any pass.
        /// </summary>
        public static bool Valid_Constraint_lock_type(INode self)
        {
            IBoolField auto_lock = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/auto_lock") as IBoolField;
            IRangeField lock_type = self as IRangeField;

            if (auto_lock != null && !auto_lock.Value)
            {
                lock_type.Value = 0;
            }

            return true;
        }


        /// <summary>
        /// Self is mail_out, and the three mail_info flags are its targets; both branches need all
        /// three to exist. In the self-validating pass, mail_out being on with every target off
        /// only raises a warning and keeps the value. In other passes the same all-off state clears
        /// mail_out. DisableWarning4SetValueInLoading is set on every call, before the possible
        /// clearing assignment.
        /// </summary>
        public static bool Valid_Constraint_MailOut(INode self)
        {
            IBoolField mail_to_private = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_private") as IBoolField;
            IBoolField mail_to_phone = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_phone") as IBoolField;
            IBoolField mail_to_group = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_group") as IBoolField;
            IBoolField mail_out = self as IBoolField;

            if (self.IsSelfValidating && mail_out.Value && mail_to_private != null && mail_to_phone != null && mail_to_group != null
                && !mail_to_phone.Value && !mail_to_private.Value && !mail_to_group.Value)
            {
                self.SendWarningMessage("Feature Flags", "__WarningMessage_FeatureFlagMailOutEnableCheck");
            }

            self.DisableWarning4SetValueInLoading = true;

            if (!self.IsSelfValidating && mail_to_private != null && mail_to_phone != null && mail_to_group != null
                && !mail_to_phone.Value && !mail_to_private.Value && !mail_to_group.Value)
            {
                mail_out.Value = false;
            }

            return true;
        }

        /// <summary>
        /// Mail-to-group is locked while a mail_out flag exists and is off. The Valid_ companion
        /// below clears it in the same case.
        /// </summary>
        public static bool Editable_Constraint_Mailout_to_group(INode self)
        {
            IBoolField mail_out = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out") as IBoolField;

            if (mail_out != null && !mail_out.Value)
            {
                return false;
            }
            return true;
        }

        public static bool Valid_Constraint_Mailout_to_group(INode self)
        {
            IBoolField mail_out = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out") as IBoolField;

            if (mail_out != null && !mail_out.Value)
            {
                (self as IBoolField).Value = false;
            }
            return true;
        }

        /// <summary>
        /// DisableWarning4SetValueInLoading is set first, on every call. Then, outside the
        /// self-validating pass, the manual lock flag is cleared when auto_lock exists and is off.
        /// </summary>
        public static bool Valid_Constraint_Flag_Man_Locked(INode self)
        {
            IBoolField auto_lock = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/auto_lock") as IBoolField;
            IBoolField flag_man_locked = self as IBoolField;

            self.DisableWarning4SetValueInLoading = true;

            if (auto_lock != null && !self.IsSelfValidating && !auto_lock.Value)
            {
                flag_man_locked.Value = false;
            }

            return true;
        }

        /// <summary>
        /// The timeslot count follows sin_multi_slot: 4 when it is on, 1 when it is off, and
        /// untouched when the field is missing. Example: after
        /// Valid_Constraint_SaleFlag_MultiSlotPacketData clears sin_multi_slot, running this sets
        /// the count to 1.
        /// </summary>
        public static bool Valid_Constraint_number_of_timeslots(INode self)
        {
            IBoolField SinMultiSlot = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/sin_multi_slot") as IBoolField;
            IRangeField multislots = self as IRangeField;

            if (SinMultiSlot != null)
            {
                if (SinMultiSlot.Value)
                {
                    multislots.Value = 4;
                }
                else
                {
                    multislots.Value = 1;
                }
            }

            return true;
        }

        /// <summary>
        /// Packet data is editable only when CommonConstraintUtil.CheckAllIsOnlyInAPACMCC returns
        /// true for this node. The TNP1 variant further down uses the same test.
        /// </summary>
        public static bool Editable_Constraint_Packet_Data_COMMERCIAL_BARNEY(INode self)
        {
            return CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);
        }

        /// <summary>
        /// Outside the self-validating pass, the flag is overwritten with the same helper result,
        /// so it can be switched on as well as off. During self-validation the current value is
        /// kept.
        /// </summary>
        public static bool Valid_Constraint_Packet_Data_COMMERCIAL_BARNEY(INode self)
        {
            if (self.IsSelfValidating)
                return true;
            IBoolField packet_data = self as IBoolField;

            packet_data.Value = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);

            return true;
        }

        public static bool Editable_Constraint_RMS(INode self)
        {
            IBoolField RMS = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/RMS") as IBoolField;
            if (RMS != null && !RMS.Value)
            {
                return false;
            }
            return true;
        }

        public static bool Editable_Constraint_RUARUI(INode self)
        {
            IBoolField RUARUI = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/RUA_RUI") as IBoolField;
            if (RUARUI != null && !RUARUI.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Callout sale flag drives feature_flags/callout with the shared mirror-or-clear rule.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_Callout(INode self)
        {
            IBoolField callOut = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout") as IBoolField;
            IBoolField saleCallOut = self as IBoolField;

            if (callOut != null)
            {
                bool callOutValue = callOut.Value;
                if (self.IsSelfValidating)
                {
                    callOut.Value = saleCallOut.Value;
                }
                else
                {
                    if (!saleCallOut.Value) callOut.Value = false;
                }
            }

            return true;
        }

        /// <summary>
        /// The color display sale flag is mirrored into feature_flags/color_display while
        /// self-validating; otherwise that field is only cleared when the sale flag is off.
        /// Editable_Constraint_wap_enabled_DALNELIX and Valid_Constraint_wap_enabled read
        /// color_display, so clearing it here can in turn lock and clear WAP.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_Color_Display(INode self)
        {
            IBoolField colorDisplay = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/color_display") as IBoolField;
            bool colorDisplayValue = colorDisplay != null && colorDisplay.Value;

            IBoolField saleColorDisplay = self as IBoolField;

            if (self.IsSelfValidating && colorDisplay != null)
            {
                colorDisplay.Value = saleColorDisplay.Value;
            }
            else if (colorDisplay != null && !self.IsSelfValidating && !saleColorDisplay.Value)
            {
                colorDisplay.Value = false;
            }

            return true;
        }


        /// <summary>
        /// Acts only in the self-validating pass, and each target is written only if its path
        /// resolves. Turning the sale flag on sets direct_mode and the DCK and SCK air-interface
        /// encryption class flags on, but turning it off leaves those three as they are. Example: a
        /// sale flag of false sets dmo_sck, SCK_OTAR and GCK_AIE_OTAR false and keeps direct_mode
        /// true if it was true.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_Enhanced_Security(INode self)
        {
            IBoolField feature_enhanced_security = self as IBoolField;
            IBoolField feature_direct_mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode") as IBoolField;
            IBoolField feature_dmo_sck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IBoolField air_interface_encription = self.GetField("/cp_all_t/cp_mm_block/mm_data/SCK_OTAR") as IBoolField;

            IBoolField dck_air_if_encryption = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;
            IBoolField sck_air_if_encryption = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/SCK_air_if_encryption") as IBoolField;

            IBoolField GCK_AIE_OTAR = self.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR") as IBoolField;
            
            if (self.IsSelfValidating)
            {
                if (feature_enhanced_security.Value)
                {
                    if (feature_direct_mode != null)
                    {
                        feature_direct_mode.Value = feature_enhanced_security.Value;
                    }

                    if (dck_air_if_encryption != null)
                    {
                        dck_air_if_encryption.Value = feature_enhanced_security.Value;
                    }

                    if (sck_air_if_encryption != null)
                    {
                        sck_air_if_encryption.Value = feature_enhanced_security.Value;
                    }
                }

                // From here on the targets follow the sale flag in both directions.
                if (feature_dmo_sck != null)
                {
                    feature_dmo_sck.Value = feature_enhanced_security.Value;
                }

                if (air_interface_encription != null)
                {
                    air_interface_encription.Value = feature_enhanced_security.Value;
                }

                if (GCK_AIE_OTAR != null)
                {
                    GCK_AIE_OTAR.Value = feature_enhanced_security.Value;
                }
            }

            return true;
        }

        /// <summary>
        /// Dual control head uses the shared sale-flag rule, written inline.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_Dual_CH(INode self)
        {
            IBoolField Dual_Control_Head = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/Dual_Control_Head") as IBoolField;

            IBoolField Sale_Dual_Control_Head = self as IBoolField;

            if (Dual_Control_Head != null)
            {
                bool Dual_Control_Head_Value = Dual_Control_Head.Value;
                if (self.IsSelfValidating)
                {
                    Dual_Control_Head.Value = Sale_Dual_Control_Head.Value;
                }
                else
                {
                    if (!Sale_Dual_Control_Head.Value) Dual_Control_Head.Value = false;
                }
            }

            return true;
        }

        /// <summary>
        /// The GPS sale flag drives tiering_flags/gps_enabled with the same mirror-or-clear rule.
        /// RMS, RUA/RUI, sds_remote_control, toggle_rf_power_class and sc_by_group below repeat it
        /// for their own feature flags.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_GPS(INode self)
        {
            IBoolField gps = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_enabled") as IBoolField;
            IBoolField sale_gps = self as IBoolField;
            if (gps != null)
            {
                if (self.IsSelfValidating)
                {
                    gps.Value = sale_gps.Value;
                }
                else
                {
                    if (!sale_gps.Value) gps.Value = false;
                }
            }
            return true;
        }

        /// <summary>
        /// The multi-slot sale flag drives class_of_ms/sin_multi_slot, which
        /// Valid_Constraint_number_of_timeslots then turns into a count of 4 or 1.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_MultiSlotPacketData(INode self)
        {
            IBoolField multi_slot_packet_data = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/sin_multi_slot") as IBoolField;
            IBoolField sale_multi_slot_packet_data = self as IBoolField;
            if (multi_slot_packet_data != null)
            {
                if (self.IsSelfValidating)
                {

                    multi_slot_packet_data.Value = sale_multi_slot_packet_data.Value;

                }
                else
                {
                    if (!sale_multi_slot_packet_data.Value) multi_slot_packet_data.Value = false;
                }
            }
            return true;
        }

        public static bool Valid_Constraint_SaleFlag_RMS(INode self)
        {
            IBoolField RMS = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms") as IBoolField;
            IBoolField sale_RMS = self as IBoolField;
            if (RMS != null)
            {
                if (self.IsSelfValidating)
                {
                    RMS.Value = sale_RMS.Value;
                }
                else
                {
                    if (!sale_RMS.Value) RMS.Value = false;
                }
            }
            return true;
        }

        public static bool Valid_Constraint_SaleFlag_RUARUI(INode self)
        {
            IBoolField RUARUI = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rui_rua") as IBoolField;
            IBoolField sale_RUARUI = self as IBoolField;
            if (RUARUI != null)
            {
                if (self.IsSelfValidating)
                {
                    RUARUI.Value = sale_RUARUI.Value;
                }
                else
                {
                    if (!sale_RUARUI.Value) RUARUI.Value = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only the self-validating pass writes common_SCCH, copying the sale flag in either
        /// direction.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_SCCH(INode self)
        {
            IBoolField common_SCCH = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/common_SCCH") as IBoolField;
            IBoolField sale_common_SCCH = self as IBoolField;
            if (common_SCCH != null)
            {
                if (self.IsSelfValidating)
                {
                    common_SCCH.Value = sale_common_SCCH.Value;
                }
                // No else statement since ckbox is greyed out if false
            }
            return true;
        }

        public static bool Valid_Constraint_SaleFlag_sds_remote_control(INode self)
        {
            IBoolField sds_remote_control = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sds_remote_control") as IBoolField;
            IBoolField sale_sds_remote_control = self as IBoolField;
            if (sds_remote_control != null)
            {
                if (self.IsSelfValidating)
                {
                    sds_remote_control.Value = sale_sds_remote_control.Value;
                }
                else
                {
                    if (!sale_sds_remote_control.Value) sds_remote_control.Value = false;
                }
            }

            return true;
        }

        public static bool Valid_Constraint_SaleFlag_WAP(INode self)
        {
            IBoolField wap = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled") as IBoolField;
            IBoolField sale_wap = self as IBoolField;
            if (wap != null)
            {
                if (self.IsSelfValidating)
                {
                    wap.Value = sale_wap.Value;
                }
                else
                {
                    if (!sale_wap.Value) wap.Value = false;
                }
            }
            return true;
        }

        /// <summary>
        /// A variant of the WAP rule that also consults the Color_Display sale flag. It acts only
        /// while self-validating and only if both fields exist. Sale WAP on with Color_Display on
        /// sets wap_enabled, and sale WAP off clears it. Sale WAP on with Color_Display off leaves
        /// wap_enabled unchanged.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_WAP_DALNELIX(INode self)
        {
            IBoolField wap = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled") as IBoolField;
            IBoolField sale_wap = self as IBoolField;
            IBoolField dalnelix = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Color_Display") as IBoolField;

            if (self.IsSelfValidating && wap != null && dalnelix != null)
            {
                if (sale_wap.Value && dalnelix.Value)
                {
                    wap.Value = true;

                }
                else if (!sale_wap.Value)
                {
                    wap.Value = false;
                }
            }
            return true;
        }

        /// <summary>
        /// The same shape for WAP push, gated by wap_enabled instead. Push is set only when the
        /// sale flag and wap_enabled are both on, cleared when the sale flag is off, and otherwise
        /// left unchanged. A missing wap_enabled blocks only the enabling branch.
        /// </summary>
        public static bool Valid_Constraint_SaleFlag_wap_push(INode self)
        {
            IBoolField wap_push = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_push_enabled") as IBoolField;
            IBoolField sale_wap_push = self as IBoolField;
            IBoolField wap = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled") as IBoolField;

            if (self.IsSelfValidating && wap_push != null)
            {
                if (sale_wap_push.Value && wap != null && wap.Value)
                {
                    wap_push.Value = true;

                }
                else if (!sale_wap_push.Value)
                {
                    wap_push.Value = false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_sds_remote_control(INode self)
        {
            IBoolField SDS_Remote_Control = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/SDS_Remote_Control") as IBoolField;
            if (SDS_Remote_Control != null && !SDS_Remote_Control.Value)
            {
                return false;
            }
            return true;
        }

        public static bool Editable_Constraint_sin_multi_slot(INode self)
        {
            IBoolField Multi_Slot_Packet_Data = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Multi_Slot_Packet_Data") as IBoolField;
            if (Multi_Slot_Packet_Data != null && !Multi_Slot_Packet_Data.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Status and targeted status are tied one way each, and only in the self-validating pass.
        /// Clearing status clears targeted_status here, and setting targeted status sets status in
        /// the next method.
        /// </summary>
        public static bool Valid_Constraint_status(INode self)
        {
            IBoolField target_status = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status") as IBoolField;
            IBoolField status = self as IBoolField;
            if (target_status != null && self.IsSelfValidating && !status.Value)
            {
                target_status.Value = false;
            }

            return true;
        }

        /// <summary>
        /// Turning targeted status on while self-validating forces the status flag on. Turning it
        /// off leaves status as it is.
        /// </summary>
        public static bool Valid_Constraint_target_status(INode self)
        {
            IBoolField status = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/status") as IBoolField;
            IBoolField mail_to_private = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_private") as IBoolField;
            IBoolField mail_to_phone = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_phone") as IBoolField;
            IBoolField mail_to_group = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_group") as IBoolField;
            IBoolField target_status = self as IBoolField;
            if (status != null && self.IsSelfValidating && target_status.Value)
            {
                status.Value = true;
            }

            return true;
        }

        /// <summary>
        /// Editable only when CheckAllIsOnlyInAPACMCC is true, like the packet data variant.
        /// </summary>
        public static bool Editable_Constraint_TNP1_Support_COMMERCIAL_BARNEY(INode self)
        {
            return CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);
        }

        /// <summary>
        /// Runs before a value is applied and receives the proposed value. Turning TNP1 support on
        /// is refused with a warning and a false result when packet_data and external_device are
        /// both off. Turning it off is accepted, and so is turning it on while either of those is
        /// on. Both fields must resolve here.
        /// </summary>
        public static bool PreCheck_Constraint_TNP1_Support_COMMERCIAL_BARNEY(INode self, bool value)
        {
            // Get the status of all features
            IBoolField packet_data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
            IBoolField ExternalDevice = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/external_device") as IBoolField;

            if (!packet_data.Value && !ExternalDevice.Value)
            {
                if (value)
                {
                    self.SendWarningMessage("TNP1 Support", "_WarningMessage_TNP1SupportSelfValidat");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Outside the self-validating pass, the TNP1 flag is overwritten with the
        /// CheckAllIsOnlyInAPACMCC result, like the packet data variant.
        /// </summary>
        public static bool Valid_Constraint_TNP1_Support_COMMERCIAL_BARNEY(INode self)
        {
            if (self.IsSelfValidating)
                return true;
            IBoolField niplex_1 = self as IBoolField;

            niplex_1.Value = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);

            return true;
        }

        /// <summary>
        /// With packet_data and external_device both off, an enabled TNP1 flag is cleared in every
        /// pass. The warning key depends on the pass; the self-validating one uses the same key as
        /// the PreCheck refusal.
        /// </summary>
        public static bool Valid_Constraint_TNP1_Support(INode self)
        {
            // Get the status of all features
            IBoolField packet_data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
            IBoolField ExternalDevice = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/external_device") as IBoolField;
            IBoolField niplex_1 = self as IBoolField;

            if (!packet_data.Value && !ExternalDevice.Value && niplex_1.Value)
            {
                if (self.IsSelfValidating)
                {
                    self.SendWarningMessage("TNP1 Support", "_WarningMessage_TNP1SupportSelfValidat");
                }
                else
                {
                    self.SendWarningMessage("TNP1 Support", "_WarningMessage_TNP1Support");
                }
                niplex_1.Value = false;
            }

            return true;
        }

        public static bool Valid_Constraint_SaleFlag_ToggleRfPower(INode self)
        {
            IBoolField toggle_rf_power_class = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/toggle_rf_power_class") as IBoolField;
            IBoolField sale_toggle_rf_power_class = self as IBoolField;
            if (toggle_rf_power_class != null)
            {
                if (self.IsSelfValidating)
                {
                    toggle_rf_power_class.Value = sale_toggle_rf_power_class.Value;
                }
                else
                {
                    if (!sale_toggle_rf_power_class.Value) toggle_rf_power_class.Value = false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_FeatureFlag_ToggleRfPower(INode self)
        {
            IBoolField Toggle_RF_Power_Class = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Toggle_RF_Power_Class") as IBoolField;
            if (Toggle_RF_Power_Class != null && !Toggle_RF_Power_Class.Value)
            {
                return false;
            }
            return true;
        }

        public static bool Editable_Constraints_sc_by_group(INode self)
        {
            IBoolField SC_By_Group = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/SC_by_Group") as IBoolField;
            if (SC_By_Group != null && !SC_By_Group.Value)
            {
                return false;
            }
            return true;
        }

        public static bool Valid_Constraints_SaleFlags_sc_group(INode self)
        {
            IBoolField sc_by_group = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sc_by_group") as IBoolField;
            IBoolField sale_sc_by_group = self as IBoolField;
            if (sc_by_group != null)
            {
                if (self.IsSelfValidating)
                {
                    sc_by_group.Value = sale_sc_by_group.Value;
                }
                else
                {
                    if (!sale_sc_by_group.Value) sc_by_group.Value = false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_wap_enabled(INode self)
        {
            IBoolField wap = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/WAP") as IBoolField;
            if (wap != null && !wap.Value)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Editable only when the WAP sale flag and the color_display feature flag are each either
        /// on or missing. The sale flag is checked first and returns early.
        /// </summary>
        public static bool Editable_Constraint_wap_enabled_DALNELIX(INode self)
        {
            IBoolField wap = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/WAP") as IBoolField;
            if (wap != null && !wap.Value)
            {
                return false;
            }

            IBoolField dalnelix = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/color_display") as IBoolField;
            if (dalnelix != null && !dalnelix.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears the wap feature flag when either color_display or the WAP sale flag is off, but
        /// only when both fields exist. If either is missing, the flag is left as it is.
        /// </summary>
        public static bool Valid_Constraint_wap_enabled(INode self)
        {
            IBoolField dalnelix = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/color_display") as IBoolField;
            IBoolField wap = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/WAP") as IBoolField;
            IBoolField feature_Flag_wap = self as IBoolField;
            if ((dalnelix != null) && (wap != null))
            {
                if (!dalnelix.Value || !wap.Value)
                {
                    feature_Flag_wap.Value = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Editable unless both fields exist and at least one of them is off. If either lookup
        /// fails, the field stays editable.
        /// </summary>
        public static bool Editable_Constraint_wap_push_enabled(INode self)
        {
            IBoolField wap_push = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/WAP_Push") as IBoolField;
            IBoolField wap_enabled = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled") as IBoolField;
            if ((wap_enabled != null) && (wap_push != null))
            {
                if (!wap_push.Value || !wap_enabled.Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Mirror of the editable rule: under the same condition, the wap push feature flag is
        /// cleared.
        /// </summary>
        public static bool Valid_Constraint_wap_push_enabled(INode self)
        {
            IBoolField wap_push = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/WAP_Push") as IBoolField;
            IBoolField wap_enabled = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled") as IBoolField;
            IBoolField feature_Flag_wap_push = self as IBoolField;
            if ((wap_enabled != null) && (wap_push != null))
            {
                if (!wap_push.Value || !wap_enabled.Value)
                {
                    feature_Flag_wap_push.Value = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Used by Valid_Constraint_color_palatte_info to clear a palette. For each field
        /// collection the traversal hands it, every element is treated as an IField and reset in
        /// index order. Other node kinds keep the base Visitor behaviour.
        /// </summary>
        class ResetVisitor : Visitor
        {
            public override void VisitFieldCollection(IFieldCollection fieldCol)
            {
                for (int i = 0; i < fieldCol.Count; i++)
                {
                    (fieldCol[i] as IField).Reset();
                }
            }
        }
    }
}
