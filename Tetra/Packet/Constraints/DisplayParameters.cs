/*
 * Holds static constraint callbacks that each take the tree node being evaluated as self and
 * decide its list choices, visibility, editability or validity from other fields found by absolute
 * path through self.GetField. The Visible_ methods read one or two boolean flags and return true
 * only when every flag exists and has the required value. The matching Valid_ methods read the
 * same flags but always return true; their real effect is to write the derived value into self.
 * Most writes are skipped while self.IsSelfValidating is set. The class keeps no state of its own,
 * so all shared state lives in the node tree.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class DisplayParameters
    {
        /// <summary>
        /// Returns the full choice list of self, or a shortened copy when the bsi_sim flag exists
        /// and is true. A missing or non-boolean flag is treated the same as false. Self must be an
        /// IListField, otherwise nodeMax is null and reading AllChoices throws.
        /// </summary>
        public static string[] Choices_Constraint_Font_Size(INode self)
        {
            // /cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim
            // if(/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim) choicelist= removenodefromlist(choicelist, /cp_all_t/cp_ergo_block/ergo_data/rw/display_params/font_size, SMALL)
            IBoolField nodeBSI = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim") as IBoolField;
            IListField nodeMax = self as IListField;
            string[] choicesMax = nodeMax.AllChoices;

            if (nodeBSI != null)
            {
                if( nodeBSI.Value)
                {
                    // Building a new List copies the elements, so the RemoveAt below changes only
                    // the copy and leaves the array returned by AllChoices as it was.
                    List<string> choice = new List<string>(choicesMax);
                    // Removes the third entry by position, not by name, so the list needs at least
                    // three choices or RemoveAt throws ArgumentOutOfRangeException. For example,
                    // choices [a, b, c, d] come back as [a, b, d].
                    choice.RemoveAt(2);

                    return choice.ToArray();
                }
                else
                    return choicesMax;
            }
            else return choicesMax;
        }

        /// <summary>
        /// Always reports valid. Its only effect is to give self a selection when it has none. Self
        /// must be an IListField.
        /// </summary>
        public static bool Valid_Constraint_Font_Size(INode self)
        {
            IListField node = self as IListField;
            var value = node.SelChoice;
            // An Index of -1 makes the code force Value to 1. Any other index is left untouched.
            if (node.Index == -1)
            {
                node.Value = 1;
            }
            return true;
        }

        /// <summary>
        /// The result comes entirely from CommonConstraintUtil.Editable_Constraint_On_CheckBox,
        /// with the welcome_screen flag path as the controlling field.
        /// </summary>
        public static bool Editable_Constraint_StartupInfoScreen(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/welcome_screen");
        }
        /// <summary>
        /// Same delegation as the startup screen rule, but driven by the flip_display tiering flag.
        /// Visible_ and Valid_ rules further down read that same flag.
        /// </summary>
        public static bool Editable_Constraint_Flip_Display_State(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/flip_display");
        }
          
        /// <summary>
        /// Overwrites self with the current home_mode_display_text value each time validation runs,
        /// then reports valid. Both casts must succeed; if the path is missing or self is not an
        /// IStrField, a NullReferenceException is thrown.
        /// </summary>
        public static bool Valid_Backup_Home_Mode_Display_Text(INode self)
        {
            IStrField node = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/home_mode_display_text") as IStrField;
            (self as IStrField).Value =node.Value;

            return true;

        }
        /// <summary>
        /// Keeps the activation value of self above the tmr_long_no_input timer after converting
        /// that timer by a factor of 1000. It always returns true, so it never rejects a value and
        /// only adjusts it. Self must be an IRangeField whenever the adjustment is reached.
        /// </summary>
        public static bool Valid_Constraint_tmr_screen_saver_activation(INode self)
        {
            IRangeField nodeScreenSeconds = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_long_no_input") as IRangeField;
            IRangeField nodeScreenActivation = self as IRangeField;
            // Set before either early return, so the flag stays set on self even when no value is
            // changed.
            self.DisableWarning4SetValueInLoading = true;
            // A missing timer field ends validation here, before the IsSelfValidating check, with
            // the value left alone.
            if (nodeScreenSeconds == null)
            {
                return true;
            }
            if(self.IsSelfValidating)
                return true;
            // Example: tmr_long_no_input = 30 gives SS = 30000. An activation of 20000 is raised
            // to 31000, while an activation of 40000 or exactly 30000 is kept.
            double SS = 1000 * nodeScreenSeconds.Value;
            if (SS > nodeScreenActivation.Value )
            {
                // Raising to SS + 1000 rather than SS leaves the activation strictly above the
                // scaled timer after the change.
                nodeScreenActivation.Value = SS + 1000;
            }
            return true;
        } 
        #region Visibility Constraint
        #region MESSAGES
        /// <summary>
        /// Visible only when the wap_push_enabled tiering flag exists and is true. A missing field
        /// hides the item. Valid_Constraint_ConfigMenu_message_wap_box copies the same flag into
        /// the node.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_message_wap_box(INode self)
        {
            IBoolField tiering_flags_wap_push = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_push_enabled") as IBoolField;

            if (tiering_flags_wap_push != null)
            {
                if (tiering_flags_wap_push.Value == true)
                    return true;
                return false;
            }
            return false;
        }
        #endregion

        #region - SECURITY -
        /// <summary>
        /// Visible only when the sds_remote_control feature flag exists and is true.
        /// Valid_ConfigMenu_security_remote_ctrl writes the same flag into the node.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_security_remote_ctrl(INode self)
        {            
            IBoolField nodeSDSRemoteCTRL = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sds_remote_control") as IBoolField;
            if (nodeSDSRemoteCTRL != null)
            {
                if (nodeSDSRemoteCTRL.Value == true)
                    return true;
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads its flag from the vris block rather than the ergo block's read-only flags. The
        /// item is shown only when Man_Down_Radio exists and is true.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_man_down(INode self)
        {
            IBoolField nodeMN = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            if (nodeMN != null)
            {
                if (nodeMN.Value)
                    return true;
                return false;
            }
            return false;
        }
        #endregion //SECURITY
        #region - LOCATION -
        /// <summary>
        /// Driven by the GPS field in the sale feature block. A missing field hides the item, and
        /// Valid_Constraint_ConfigMenu_location mirrors the same field.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_location(INode self)
        {  
            IBoolField nodeLocation = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS") as IBoolField;
            if (nodeLocation != null)
            {
                if (nodeLocation.Value)
                    return true;
                return false;
            }
            return false;
        }
        #endregion  //LOCATION
        #region - BROWSER -
        /// <summary>
        /// Visible only when the wap_enabled tiering flag exists and is true.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_browser(INode self)
        {
            IBoolField nodeBrowser = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled") as IBoolField;
            if (nodeBrowser != null)
            {
                if (nodeBrowser.Value)
                    return true;
                return false;
            }
            return false;
        }
        #endregion //BROWSER
        #region - RUI -
        /// <summary>
        /// Visible only when the rui_rua feature flag exists and is true.
        /// Valid_Constraint_ConfigMenu_rui copies the same flag.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_rui(INode self)
        {
            IBoolField nodeRui = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rui_rua") as IBoolField;
            if (nodeRui != null)
            {
                if (nodeRui.Value)
                    return true;
                return false;
            }
            return false;

        }
        #endregion //RUI
        #region - DMO SCK -
        /// <summary>
        /// Visible only when the dmo_sck feature flag exists and is true.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_dmo_sck(INode self)
        {
            IBoolField nodeDmoSck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            if (nodeDmoSck != null)
            {
                if (nodeDmoSck.Value)
                    return true;
                return false;
            }
            return false;
        }
        #endregion //DMO SCK
        #region - CALL OUT -
        /// <summary>
        /// Visible only when the callout feature flag exists and is true.
        /// Valid_Constraint_ConfigMenu_call_out mirrors it.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_call_out(INode self)
        {
            IBoolField nodeCallOut = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout") as IBoolField;
            if (nodeCallOut != null)
            {
                if (nodeCallOut.Value)
                    return true;
                return false;
            }
            return false;

        } 
        #endregion  
        #region - RF POWER -
        /// <summary>
        /// Visible only when toggle_rf_power_class exists and is true.
        /// Valid_Constraint_ConfigMenu_rf_power writes the same flag into the node.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_rf_power(INode self)
        {
            IBoolField nodeRf = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/toggle_rf_power_class") as IBoolField;
            if (nodeRf != null)
            {
                if (nodeRf.Value)
                    return true;
                return false;
            }
            return false;

        }
        #endregion
        #region - REGROUP MANAGEMENT -
        /// <summary>
        /// Visible only when the rms feature flag exists and is true.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_rms(INode self)
        {
            IBoolField nodeRms = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms") as IBoolField;
            if (nodeRms != null)
            {
                if (nodeRms.Value)
                    return true;
                return false;
            }
            return false;
        }
        #endregion //REGROUP
        #region - DataSetup Commercial -
        /// <summary>
        /// Two-step decision that hides the item whenever CheckAllMCCIsZero reports true. Otherwise
        /// the item's visibility is exactly the result of CheckAllIsOnlyInAPACMCC.
        /// Valid_Constraint_BELVEVEX_DataSetup_Commercial applies the same two steps to write the
        /// node's value.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_DataSetup_Commercial(INode self)
        {
            bool bRet = CommonConstraintUtil.CheckAllMCCIsZero(self);
            if (bRet)
            {
                return false;
            }
            else
            {
                // Reached only when not all MCCs are zero, so the second helper decides on its
                // own.
                bRet = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);
                return bRet;
            }
        }
        #endregion //DATASETUP-COMMERCIAL

        #region - ContactMessage 
        /// <summary>
        /// Visible only when soft_keypad_for_editor exists and is true.
        /// Valid_Constraint_ConfigMenu_Contact_Message copies the same flag.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_Contact_Message(INode self)
        {
            IBoolField nodesoft_keypad = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_keypad_for_editor") as IBoolField;
            if (nodesoft_keypad != null)
            {
                if (nodesoft_keypad.Value == true)
                    return true;
                return false;
            }
            return false;
        }
        #endregion //ContactMessage
        #region - MESSAGES/CONTACT - 
        /// <summary>
        /// The three-argument helper asks for both flags to be true, so this returns true only when
        /// soft_keypad_for_editor and mail_out both exist and are true.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_Message_Freon_DALNELIX(INode self)
        {
            //Visibility Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/messages_list) if
            //         (boolfield "../ro/feature_flags/soft_keypad_for_editor" = true && boolfield "../ro/feature_flags/mail_out" = false) [unreadable; selectable]
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_keypad_for_editor", "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out");
        }
        /// <summary>
        /// Passing true and false asks for soft_keypad_for_editor to be true and
        /// addrbook_restricted_enabled to be false. If either field is missing, the item is hidden.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_Contact_Freon_DALNELIX(INode self)
        {
            //Visibility Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/contact_list) if
            //(boolfield "../ro/feature_flags/soft_keypad_for_editor" = true && boolfield "../ro/tiering_flags/addrbook_restricted_enabled" = false) [unreadable; selectable]
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_keypad_for_editor", "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/addrbook_restricted_enabled", true, false);
        }
        /// <summary>
        /// Single-flag check, visible only when mail_out exists and is true.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_Message_Freon_FKP(INode self)
        {
            //    Visibility Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/messages_list) if
            //(boolfield "../ro/feature_flags/mail_out" = true) [unreadable; selectable]
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out");
        }
        /// <summary>
        /// Passing false inverts the read, so the item is visible only when
        /// addrbook_restricted_enabled exists and is false.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_Contact_Freon_FKP(INode self)
        {
            //Visibility Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/contact_list) if
            // (boolfield "../ro/tiering_flags/addrbook_restricted_enabled" = true) [unreadable; selectable]
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/addrbook_restricted_enabled", false);
        }
        #endregion //MESSAGES/CONTACT
        #region - SELECT ZONE/REPEATERMODE -
        /// <summary>
        /// Visible only when the dmo_repeater_mode flag exists and is true. The matching Editable_
        /// and Valid_ rules below read the same path.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_RepeaterMode(INode self)
        {
            IBoolField nodeRepeaterEnableFlg = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode") as IBoolField;
            if (nodeRepeaterEnableFlg != null)
            {
                if (nodeRepeaterEnableFlg.Value == true)
                    return true;
                return false;
            }
            return false;
        }
        /// <summary>
        /// Visible only when the gateway_mode flag exists and is true. The matching Editable_ and
        /// Valid_ rules use the same path.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_GatewayMode(INode self)
        {
            IBoolField nodeGatewayEnableFlg = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode") as IBoolField;
            if (nodeGatewayEnableFlg != null)
            {
                if (nodeGatewayEnableFlg.Value == true)
                    return true;
                return false;
            }
            return false;
        }
        #endregion //SELECT ZONE
        #region - MESSAGES -
        /// <summary>
        /// Mirrors the mail_in flag through the single-flag helper, so a missing field hides the
        /// item.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_MailIn(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_in");
        }
        public static bool Visible_Constraint_ConfigMenu_MailOut(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out");
        }
        #endregion //MESSAGES
        #region - Message/STATUS Predefined Templates -
        /// <summary>
        /// Driven by the predefined_templates flag through the single-flag helper.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_PredifinedTemplates(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/predefined_templates");
        }
        public static bool Visible_Constraint_ConfigMenu_Status(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/status");
        }
        #endregion //Message/STATUS
        #region - Change PIN -
        /// <summary>
        /// Driven by the change_pin_protect_enabled tiering flag. The Valid_ counterpart writes the
        /// same flag.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_ChangePIN(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/change_pin_protect_enabled");
        }
        /// <summary>
        /// Driven by the change_pin_num_enabled tiering flag.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_ChangePIN_NUM(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/change_pin_num_enabled");
        }
        #endregion //Change PIN
        #region - PACKET DATA - 
        /// <summary>
        /// Driven by packet_data alone. Visible_Constraint_ConfigMenu_PDEnable additionally needs
        /// pd_page_enabled.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_PacketData(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data");
        }
        #endregion //PACKET DATA
        #region - FLIP DISPLAY State - 
        public static bool Visible_Constraint_ConfigMenu_FlipDisplay(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/flip_display");
        }
        #endregion //FLIP DISPLAY State
        #region - EE - MMI -
        /// <summary>
        /// Both EG1 and energy_economy_mmi must exist and be true for the item to show.
        /// </summary>
        public static bool Visible_Constraint_ConfigMenu_EE_MMI(INode self)
        {
            //Visibility Constraint(/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/energy_economy_configuration)
            //    if(boolfield "../ro/feature_flags/EG1" =true && boolfield "../ro/tiering_flags/energy_economy_mmi" = true) [unreadable; selectable]
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/EG1","/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/energy_economy_mmi");
        }
        #endregion //EE - MMI
        #region - Talk Group Scan 
        public static bool Visible_Constraint_ConfigMenu_TGScan(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tg_scan");
       
        }
        #endregion //Talk Group Scan
        #region - My Groups 
        public static bool Visible_Constraint_ConfigMenu_MyGroups(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/My_Groups");

        }
        #endregion //My Groups
        #region - Service Page -
        public static bool Visible_Constraint_ConfigMenu_ServicePage(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/service_page");
        }
        #endregion //Service Page
        #region - RECENT CALLS -
        public static bool Visible_Constraint_ConfigMenu_RECENT_CALLS(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/recent_calls");
        }
        #endregion //RECENT CALLS
        #region - SELECT NET -
        public static bool Visible_Constraint_ConfigMenu_SELECT_NET(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/select_net");
        }
        #endregion //SELECT NET
        #region - DIRECT MODE
        public static bool Visible_Constraint_ConfigMenu_DIRECT_MODE(INode self)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode");
        }
        #endregion //DIRECT MODE
        #region - PD ENABLE
        public static bool Visible_Constraint_ConfigMenu_PDEnable(INode self)
        {
            // Requires packet_data and pd_page_enabled both to exist and be true.
            return Visible_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data", "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/pd_page_enabled");
        }
        #endregion //PD ENABLE
        /// <summary>
        /// Convenience overload that requires both flags to be true.
        /// </summary>
        private static bool Visible_Constraint_ConfigMenu_Flags( INode self, string   flagA,string   flagB)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, flagA, flagB,true,true);
        }
        /// <summary>
        /// Returns false whenever either path does not resolve to an IBoolField, whatever the
        /// wanted values are. A false bFlag inverts that flag's read. Example: with bFlagA = true
        /// and bFlagB = false, values A = true and B = false give bA = true and bB = true, so the
        /// item is visible.
        /// </summary>
        private static bool Visible_Constraint_ConfigMenu_Flags(INode self, string flagA, string flagB, bool bFlagA,bool bFlagB)
        {
            IBoolField nodeFlagA = self.GetField(flagA) as IBoolField;
            IBoolField nodeFlagB = self.GetField(flagB) as IBoolField;
            if ((nodeFlagA != null) && (nodeFlagB != null))
            {

                //bFlagA and bFlagB will outline the wanted value of each node
                bool bA = bFlagA ? nodeFlagA.Value : !nodeFlagA.Value;
                bool bB = bFlagB ? nodeFlagB.Value : !nodeFlagB.Value;
                if ((bA)&& (bB) )
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Convenience overload that requires the single flag to be true.
        /// </summary>
        private static bool Visible_Constraint_ConfigMenu_Flags(INode self, string flagA)
        {
            return Visible_Constraint_ConfigMenu_Flags(self, flagA, true);
        }
        /// <summary>
        /// Same rule as the two-flag form with one field: a missing field gives false, and bFlagA =
        /// false makes the item visible only when the flag is false.
        /// </summary>
        private static bool Visible_Constraint_ConfigMenu_Flags(INode self, string flagA, bool bFlagA)
        {
            IBoolField nodeFlagA = self.GetField(flagA) as IBoolField;
            if (nodeFlagA != null)
            {
                bool bRead = bFlagA ? nodeFlagA.Value : !nodeFlagA.Value;
                if (bRead == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion //VISIBILITY CONSTRAINT

        #region - BSI Feature -
        /// <summary>
        /// Editable only when the bsi_sim flag exists and is true. The same flag shortens the font
        /// size choices in Choices_Constraint_Font_Size.
        /// </summary>
        public static bool Editable_Constraint_ConfigMenu_BSI_Feature(INode self)
        {
            IBoolField nodebsi = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim") as IBoolField;
            if (nodebsi != null)
            {
                if (nodebsi.Value == true)
                    return true;
                return false;
            }
            return false;
        }
        #endregion //BSI Feature
        #region - Pack Data Sub Files -
        /// <summary>
        /// Returns false unconditionally, without reading any field.
        /// </summary>
        public static bool Editable_Constraint_ConfigMenu_PackDataSubFiles(INode self)
        {
            //# keep me readable instead of making me writable.
            //    Editable Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/pack_data_sub_files) if(1) [unwriteable]
            return false;
        }
        #endregion //Pack Data Sub Files
        #region - PACKET DATA - COMMERCIAL BARNEY
        /// <summary>
        /// Editability is exactly the result of CheckAllIsOnlyInAPACMCC.
        /// Valid_Constraint_BELVEVEX_Packet_Data_COMMERCIAL_BARNEY writes that same result into the
        /// node.
        /// </summary>
        public static bool Editable_Constraint_ConfigMenu_PacketData_CommercialBarney(INode self)
        {
            bool bRet = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);
            return bRet;
        }
        #endregion //PACKET DATA - COMMERCIAL BARNEY
        #region - Soft Numeric Keypad Common - 
        /// <summary>
        /// Unlike the visibility rules, a missing soft_numeric_keypad field leaves the node
        /// editable. Only an existing field set to false blocks editing.
        /// </summary>
        public static bool Editable_Constraint_Soft_Numeric_Keypad_Common(INode self)
        {
            IBoolField nodesoftnumeric = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_numeric_keypad") as IBoolField;
            if (nodesoftnumeric != null)
            {
                if (nodesoftnumeric.Value == false)
                    return false;
                return true;
            }
            return true;
        }
        #endregion //Soft Numeric Keypad
        #region - DMO Repeater Mode
        /// <summary>
        /// Editability is decided by CommonConstraintUtil from the dmo_repeater_mode flag, the same
        /// path the Visible_ and Valid_ repeater rules read.
        /// </summary>
        public static bool Editable_Constraint_ConfigMenu_RepeaterMode(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode");
        }
        #endregion
        #region - DMO Gateway Mode
        /// <summary>
        /// Editability is decided by CommonConstraintUtil from the gateway_mode flag.
        /// </summary>
        public static bool Editable_Constraint_ConfigMenu_GatewayMode(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode");
        }
        #endregion

        #region VALIDITY CONSTRAINT

        #region - RF POWER -
        /// <summary>
        /// Always reports valid. Outside self-validation, it copies toggle_rf_power_class into self
        /// when that field exists. Self must be an IBoolField whenever the copy runs.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_rf_power(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeRF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/toggle_rf_power_class") as IBoolField;
            if (!self.IsSelfValidating && nodeRF != null)
            {
                node.Value = nodeRF.Value;
            }
            return true;
        }
        #endregion

        #region - PACKET DATA - COMMERCIAL BARNEY  
        /// <summary>
        /// Outside self-validation, sets self to the result of CheckAllIsOnlyInAPACMCC, the same
        /// test that governs this node's editability. It always returns true.
        /// </summary>
        public static bool Valid_Constraint_BELVEVEX_Packet_Data_COMMERCIAL_BARNEY(INode self)
        {
            if (self.IsSelfValidating)
            {
                return true;
            }
            IBoolField node = self as IBoolField;
            node.Value = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);
            return true;         
        }
        #endregion //PACKET DATA
        #region - ContactMessage 
        /// <summary>
        /// Copies soft_keypad_for_editor into self when the field exists and self is not validating
        /// itself. Otherwise it leaves the value alone and still returns true.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_Contact_Message(INode self)
        {
            IBoolField nodesoft_keypad = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_keypad_for_editor") as IBoolField;
            IBoolField node = self as IBoolField;
            if ((!self.IsSelfValidating) && (nodesoft_keypad != null))
            {
                node.Value = nodesoft_keypad.Value;
            }
            return true;
        }
        #endregion //ContactMessage
        #region - MESSAGES/CONTACT - 
        /// <summary>
        /// Writes true into self only when soft_keypad_for_editor and mail_out are both true. Any
        /// other combination of existing fields writes false.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_Message_Freon_DALNELIX(INode self)
        {
            //Visibility Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/messages_list) if
            //         (boolfield "../ro/feature_flags/soft_keypad_for_editor" = true && boolfield "../ro/feature_flags/mail_out" = false) [unreadable; selectable]
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_keypad_for_editor", "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out");
        }
        /// <summary>
        /// Writes true only for soft_keypad_for_editor = true with addrbook_restricted_enabled =
        /// false, matching Visible_Constraint_ConfigMenu_Contact_Freon_DALNELIX.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_Contact_Freon_DALNELIX(INode self)
        {
            //Visibility Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/contact_list) if
            //(boolfield "../ro/feature_flags/soft_keypad_for_editor" = true && boolfield "../ro/tiering_flags/addrbook_restricted_enabled" = false) [unreadable; selectable]
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_keypad_for_editor", "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/addrbook_restricted_enabled",true,false);
        }
        /// <summary>
        /// Copies mail_out into self through the single-flag helper.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_Message_Freon_FKP(INode self)
        {
            //    Visibility Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/messages_list) if
            //(boolfield "../ro/feature_flags/mail_out" = true) [unreadable; selectable]
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out");
        }
        /// <summary>
        /// Writes the inverse of addrbook_restricted_enabled into self. For example, a flag of
        /// false sets self to true.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_Contact_Freon_FKP(INode self)
        {
            //Visibility Constraint (/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/contact_list) if
            // (boolfield "../ro/tiering_flags/addrbook_restricted_enabled" = true) [unreadable; selectable]
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/addrbook_restricted_enabled",false);
        }
        #endregion //MESSAGES/CONTACT
        #region - DataSetup Commercial -
        /// <summary>
        /// Outside self-validation, self is set to false when CheckAllMCCIsZero holds, and to the
        /// CheckAllIsOnlyInAPACMCC result otherwise. Both branches return true.
        /// </summary>
        public static bool Valid_Constraint_BELVEVEX_DataSetup_Commercial(INode self)
        {
            if (self.IsSelfValidating)
            {
                return true;
            }

            IBoolField node = self as IBoolField;
            bool bRet = CommonConstraintUtil.CheckAllMCCIsZero(self);
            if (bRet)
            {
                node.Value = false;
                return true;
            }
            else
            {
                node.Value = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);
                return true;
            }

        }
        #endregion //DATASETUP-COMMERCIAL

        #region VALIDITY CONSTRAINT FOR DISPLAY PREFERENCES
        #region GroupList
        /// <summary>
        /// Copies group_setup_my_groups_folder_list into self whenever that field exists. It has no
        /// IsSelfValidating guard, so the copy also runs during self-validation.
        /// </summary>
        public static bool Valid_Constraint_GroupList(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeGrpList = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/group_setup_my_groups_folder_list") as IBoolField;
            if (nodeGrpList != null)
            {
                node.Value = nodeGrpList.Value;
            }
            return true;
        }
        #endregion
        #region ShortcutList
        /// <summary>
        /// Copies the shortcuts menu flag into self whenever the field exists, with no
        /// IsSelfValidating guard.
        /// </summary>
        public static bool Valid_Constraint_ShortcutList(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeShortList = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/shortcuts") as IBoolField;
            if (nodeShortList != null)
            {
                node.Value = nodeShortList.Value;
            }
            return true;
        }
        #endregion
        #region Contact List
        /// <summary>
        /// Copies the contacts menu flag into self whenever the field exists, with no
        /// IsSelfValidating guard.
        /// </summary>
        public static bool Valid_Constraint_ContactList(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeContact = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/contacts") as IBoolField;
            if (nodeContact != null)
            {
                node.Value = nodeContact.Value;
            }
            return true;
        } 
        #endregion
        #endregion
        #region MESSAGES

        #region - MESSAGES - 
        /// <summary>
        /// Outside self-validation, copies wap_push_enabled into self so the node's value matches
        /// its visibility rule.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_message_wap_box(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField tiering_flags_wap_push = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_push_enabled") as IBoolField;

            if ((!self.IsSelfValidating) && (tiering_flags_wap_push != null))
            {
                node.Value = tiering_flags_wap_push.Value;
            }
            return true;
        }
        #endregion //MESSAGES
        #endregion
        #region - SECURITY -
        /// <summary>
        /// Outside self-validation, copies sds_remote_control into self.
        /// </summary>
        public static bool Valid_ConfigMenu_security_remote_ctrl(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeSDSRemoteCTRL = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sds_remote_control") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeSDSRemoteCTRL != null))
            {
                node.Value = nodeSDSRemoteCTRL.Value;
            }
            return true;
        }
        /// <summary>
        /// Outside self-validation, copies Man_Down_Radio from the vris block into self.
        /// </summary>
        public static bool  Valid_Constraint_ConfigMenu_man_down(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeMN = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeMN != null))
            {
                node.Value = nodeMN.Value;
            }
            return true;
        } 
        #endregion //SECURITY
        #region - LOCATION -
        /// <summary>
        /// Outside self-validation, copies the GPS sale feature value into self.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_location(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeLocation = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeLocation != null))
            {
                node.Value = nodeLocation.Value;
            }
            return true;
        }
        #endregion  //LOCATION
        #region - BROWSER -
        /// <summary>
        /// Outside self-validation, copies wap_enabled into self.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_browser(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeBrowser = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeBrowser != null))
            {
                node.Value = nodeBrowser.Value;
            }
            return true;
        }
        #endregion //BROWSER
        #region - RUI -
        /// <summary>
        /// Outside self-validation, copies rui_rua into self.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_rui(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeRui = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rui_rua") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeRui != null))
            {
                node.Value = nodeRui.Value;
            }
            return true;
        }
        #endregion //RUI
        #region - DMO SCK -
        /// <summary>
        /// Outside self-validation, copies dmo_sck into self.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_dmo_sck(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeDmoSck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeDmoSck != null))
            {
                node.Value = nodeDmoSck.Value;
            }
            return true;
        }
        #endregion //DMO SCK
        #region - CALL OUT -
            /// <summary>
            /// Outside self-validation, copies callout into self.
            /// </summary>
            public static bool Valid_Constraint_ConfigMenu_call_out(INode self)
            {
                IBoolField node = self as IBoolField;
                IBoolField nodeCallOut = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout") as IBoolField;
                if ((!self.IsSelfValidating) && (nodeCallOut != null))
                {
                    node.Value = nodeCallOut.Value;
                }
                return true;
            }
        #endregion
        #region - REGROUP MANAGEMENT -
        /// <summary>
        /// Outside self-validation, copies rms into self.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_rms(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeRms = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeRms != null))
            {
                node.Value = nodeRms.Value;
            }
            return true;
        }
        #endregion //REGROUP
        #region - DMO Repeater Mode
        /// <summary>
        /// Outside self-validation, copies dmo_repeater_mode into self.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_RepeaterMode(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeRepeaterEnableFlg = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeRepeaterEnableFlg != null))
            {
                node.Value = nodeRepeaterEnableFlg.Value;
            }
            return true;
        }
        #endregion
        #region - DMO Gateway Mode
        /// <summary>
        /// Outside self-validation, copies gateway_mode into self.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_GatewayMode(INode self)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeGatewayEnableFlg = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode") as IBoolField;
            if ((!self.IsSelfValidating) && (nodeGatewayEnableFlg != null))
            {
                node.Value = nodeGatewayEnableFlg.Value;
            }
            return true;
            
        }
        #endregion

        #region - MESSAGES -
        /// <summary>
        /// Copies mail_in into self through the single-flag helper.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_MailIn(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_in");
        }
        public static bool Valid_Constraint_ConfigMenu_MailOut(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out");
        }
        #endregion //MESSAGES
        #region - Message/STATUS Predefined Templates -
        public static bool Valid_Constraint_ConfigMenu_PredifinedTemplates(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/predefined_templates");
        }
        public static bool Valid_Constraint_ConfigMenu_Status(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/status");
        }
        #endregion //Message/STATUS
        #region - Change PIN -
        public static bool Valid_Constraint_ConfigMenu_ChangePIN(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/change_pin_protect_enabled");
        }
        public static bool Valid_Constraint_ConfigMenu_ChangePIN_NUM(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/change_pin_num_enabled");
        }
        #endregion //Change PIN
        #region - PACKET DATA - 
        public static bool Valid_Constraint_ConfigMenu_PacketData(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data");
        }
        #endregion //PACKET DATA
        #region - FLIP DISPLAY State - 
        public static bool Valid_Constraint_ConfigMenu_FlipDisplay(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/flip_display");
        }
        #endregion //FLIP DISPLAY State
        #region - EE - MMI -
        /// <summary>
        /// Writes true only when EG1 and energy_economy_mmi both exist and are true.
        /// </summary>
        public static bool Valid_Constraint_ConfigMenu_EE_MMI(INode self)
        {
            // Validity Constraint(/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg/energy_economy_configuration)
            //    if(/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/energy_economy_mmi = true && /cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/EG1 =true)
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/EG1", "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/energy_economy_mmi");
        }
        #endregion //EE - MMI
        #region - Talk Group Scan 
        public static bool Valid_Constraint_ConfigMenu_TGScan(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tg_scan");
        }
        #endregion //Talk Group Scan
        #region - My Groups
        public static bool Valid_Constraint_ConfigMenu_MyGroups(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/My_Groups");
        }
        #endregion //My Groups
        #region - Service Page -
        public static bool Valid_Constraint_ConfigMenu_ServicePage(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/service_page");
        }
        #endregion //Service Page
        #region - RECENT CALLS -
        public static bool Valid_Constraint_ConfigMenu_RECENT_CALLS(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/recent_calls");
        }
        #endregion //RECENT CALLS
        #region - SELECT NET -
        public static bool Valid_Constraint_ConfigMenu_SELECT_NET(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/select_net");
        }
        #endregion //SELECT NET
        #region - DIRECT MODE -
        public static bool Valid_Constraint_ConfigMenu_DIRECT_MODE(INode self)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode");
        }
        #endregion //DIRECT MODE
        #region - PD ENABLE -
        public static bool Valid_Constraint_ConfigMenu_PDEnable(INode self)
        {
            // Writes true only when packet_data and pd_page_enabled are both true.
            return Valid_Constraint_ConfigMenu_Flags(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data", "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/pd_page_enabled");
        }
        #endregion //PD ENABLE
        /// <summary>
        /// Convenience overload that wants both flags true.
        /// </summary>
        private static bool Valid_Constraint_ConfigMenu_Flags(INode self, string flagA, string flagB)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, flagA, flagB, true, true);
        }
        /// <summary>
        /// Always returns true, so validity never fails; the only effect is the write to self.
        /// Nothing is written when self is validating itself or when either field is missing. Self
        /// must be an IBoolField for the write.
        /// </summary>
        private static bool Valid_Constraint_ConfigMenu_Flags(INode self, string flagA, string flagB,bool bFlagA ,bool bFlagB)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeFlagA = self.GetField(flagA) as IBoolField;
            IBoolField nodeFlagB = self.GetField(flagB) as IBoolField;
            if ((!self.IsSelfValidating) && (nodeFlagA != null) && (nodeFlagB != null))
            {

                //bFlagA and bFlagB will outline the wanted value of each node
                bool bA = bFlagA ? nodeFlagA.Value : !nodeFlagA.Value;
                bool bB = bFlagB ? nodeFlagB.Value : !nodeFlagB.Value;
               // The != operator binds tighter than &&, so this reads as bA && (bB != false),
               // which is the same as bA && bB.
               if ( (bA)&&(bB)!=false)
               {
                   node.Value = true;
                   return true;
               }
               else
               {
                   node.Value = false;
                   return true;
               }
            }
            return true;
        }
        /// <summary>
        /// Convenience overload that copies the flag unchanged.
        /// </summary>
        private static bool Valid_Constraint_ConfigMenu_Flags(INode self, string flagA)
        {
            return Valid_Constraint_ConfigMenu_Flags(self, flagA, true);
        }
        /// <summary>
        /// Outside self-validation, self receives the flag value, or its inverse when bFlagA is
        /// false. A missing field leaves self unchanged, and the method still returns true.
        /// </summary>
        private static bool Valid_Constraint_ConfigMenu_Flags(INode self, string flagA, bool bFlagA)
        {
            IBoolField node = self as IBoolField;
            IBoolField nodeFlagA = self.GetField(flagA) as IBoolField;
            
            if ((!self.IsSelfValidating) && (nodeFlagA != null))
            {
                bool bRead = bFlagA ? nodeFlagA.Value : !nodeFlagA.Value;
                node.Value = bRead;
               
            }
            return true;
        } 
        #endregion  //MESSAGES

        #region - Backlight Mode -
        /// <summary>
        /// Sets self from the covert_mode list field. Covert_mode value 1 gives self the value 3,
        /// and any other value gives 2. Self-validation or a missing covert_mode field returns true
        /// with no change.
        /// </summary>
        public static bool Valid_Constraint_BackLight_Mode(INode self)
        {
            bool bRet=true;
            IListField nodeCv = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/covert_mode") as IListField;
            IListField node = self as IListField;
            if (self.IsSelfValidating)
            {
                return bRet;
            }
            if (nodeCv != null)
            {
                // Set only when a value is about to be written, so it stays untouched on the early
                // returns.
                self.DisableWarning4SetValueInLoading = true;
                if (nodeCv.Value == 1)
                {
                    node.Value = 3;
                }
                else
                {
                    node.Value = 2;
                }
            }
            return bRet;
        }
        #endregion //Backlight Mode

    }
}
