/*
 * Constraint callbacks for the security fields of the radio codeplug. Each Valid_ method reads
 * related fields by absolute path and may overwrite its own value or another field's value. Each
 * Editable_ method decides from those same fields whether its field may be changed. Both families
 * hinge mostly on the DCK and SCK air-interface encryption flags, the authentication flags and the
 * Enhanced_Security and Permanent_Disable sale features. Many Valid_ methods branch on
 * IsSelfValidating, acting only when it is true or only when it is false. Every Valid_ method here
 * returns true, so they adjust values rather than reject them.
 */
using BELVEVEX.DL.Interface;
using System;

namespace Tetra.Packet.Constraints
{
    public static class SecurityFeature
    {
        /// <summary>
        /// Integer values stored in the encrypted_only list field; only the numeric values are
        /// written or compared.
        /// </summary>
        enum Encrypted_Only
        {
            May_Be_Clear = 0,
            Encrypted_Only = 1,
        }

        /// <summary>
        /// Integer values of the permanent disable policy list; of these, this class writes only
        /// aNo_Security (0) and dMutual_Authentication_Required (3).
        /// </summary>
        enum PermanentDisablePolicy
        {
            aNo_Security = 0,
            bEncryption_Required = 1,
            cAuthentication_Required = 2,
            dMutual_Authentication_Required = 3,
            eEncryption_and_Authentication_Required = 4,
            fEncryption_and_Mutual_Authentication_Required = 5
        }

        public static bool Valid_Constraint_active_always_encryption(INode self)
        {
            IListField encrypted_only = self.GetField("/cp_all_t/cp_mm_block/mm_data/encrypted_only") as IListField;
            IBoolField always_enc = self as IBoolField;

            IBoolField DCK_air_if_encryption
                = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;
            IBoolField SCK_air_if_encryption
                = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/SCK_air_if_encryption") as IBoolField;
            // While self-validating, turning this flag on forces encrypted_only to Encrypted_Only
            // (1); turning it off leaves encrypted_only as it is. Valid_Constraint_encrypted_only
            // covers the reverse direction by clearing this flag.
            if (self.IsSelfValidating && always_enc.Value)
            {
                encrypted_only.Value = (int) Encrypted_Only.Encrypted_Only;
            }
            return true;
        }

        public static bool Editable_Constraint_air_encrypt_ind(INode self)
        {
            Boolean bSCK = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_mm_block/mm_data/class_of_ms/SCK_air_if_encryption");
            Boolean bDCK = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption");
            // Editable when either the SCK or the DCK check in
            // CommonConstraintUtil.Editable_Constraint_On_CheckBox passes, so one enabled
            // encryption class is enough.
            Boolean bRet = bSCK || bDCK ? true : false;
            return bRet;
        }

        public static bool Valid_Constraint_auto_lock_PINFlag(INode self)
        {
            // Outside self-validation the value is accepted untouched and no prompt is shown.
            if (!self.IsSelfValidating)
                return true;

            IBoolField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/secure_sds_storage") as IBoolField;

            // With secure_sds_storage on, a change needs user confirmation. Confirming erases the
            // stored SDS messages through CommonConstraintUtil.EarseSDSMessages, and declining
            // restores the field's previous value through RestoreLegacyValue.
            if (field != null && field.Value)
            {
                if (self.ConfirmWithUser("__WarningMessage_EraseSDSMessage"))
                {
                    CommonConstraintUtil.EarseSDSMessages(self);
                }
                else
                {
                    ((self as IBoolField) as IField).RestoreLegacyValue();
                }
            }

            return true;
        }

        public static bool Valid_Constraint_covert_mode(INode self)
        {
            IListField covert_mode = self as IListField;
            IRangeField tone = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/tones") as IRangeField;
            IListField light = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/backlight_mode") as IListField;
            IListField hold = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/group_audio_toggle_control") as IListField;
            IListField audio = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/hilo_audio/audio_selection") as IListField;
                        
            // Covert value 1 sets tones to 0, backlight to 3, the group audio toggle to 1 and
            // audio selection to 1. Value 0 writes the reverse set: 1, 2, 0 and 0. Any other value
            // changes nothing, and each target whose path is missing is skipped.
            if(self.IsSelfValidating)
            {
                if(covert_mode.Value == 1)
                {
                    if(tone != null)
                        tone.Value = 0;
                    if (light != null)
                        light.Value = 3;
                    if (hold != null)
                        hold.Value = 1;
                    if (audio != null)
                        audio.Value = 1;
                }
                else if(covert_mode.Value == 0)
                {
                    if (tone != null)
                        tone.Value = 1;
                    if (light != null)
                        light.Value = 2;
                    if (hold != null)
                        hold.Value = 0;
                    if (audio != null)
                        audio.Value = 0;
                    
                }
            }
            return true;
        }

        public static bool Valid_Constraint_passcode_puk_tetra_equip_id(INode self)
        {
            // Uses the same confirm-or-restore flow as Valid_Constraint_auto_lock_PINFlag, but
            // this field is a string, so the restore goes through the IStrField cast.
            if (!self.IsSelfValidating)
                return true;

            IBoolField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/secure_sds_storage") as IBoolField;

            if (field != null && field.Value)
            {
                if (self.ConfirmWithUser("__WarningMessage_EraseSDSMessage"))
                {
                    CommonConstraintUtil.EarseSDSMessages(self);
                }
                else
                {
                    ((self as IStrField) as IField).RestoreLegacyValue();
                }
            }
            return true;
        }

        public static bool Valid_Constraint_permanent_disable(INode self)
        {
            // Runs only outside self-validation.
            if (self.IsSelfValidating)
                return true;

            IBoolField PermanentDisableField = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable") as IBoolField;
            IBoolField selfField = self as IBoolField;


            // Together the two branches copy Permanent_Disable onto this flag whenever the
            // sale-feature field exists. DisableWarning4SetValueInLoading is set first only when
            // the copied value is true. If the field is absent, the current value is kept.
            if ((PermanentDisableField != null) &&
                ((bool)(PermanentDisableField.Value)))
            {
                // Set this to True.
                self.DisableWarning4SetValueInLoading = true;
                selfField.Value = PermanentDisableField.Value;
            }
            else if ((PermanentDisableField != null) &&
              ((bool)(PermanentDisableField.Value == false)))
            {
                selfField.Value = PermanentDisableField.Value;
            }
            return true;
        }

        public static bool Valid_Constraint_permanent_disable_V2(INode self)
        {
            // Same steps as Valid_Constraint_permanent_disable, but driven by
            // Permanent_Disable_v2.
            if (self.IsSelfValidating)
                return true;

            IBoolField PermanentDisableField_V2 = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable_v2") as IBoolField;
            IBoolField selfField = self as IBoolField;

            // If V2 is exported,
            if ((PermanentDisableField_V2 != null) &&
                ((bool)(PermanentDisableField_V2.Value)))
            {
                // Set this to True.
                self.DisableWarning4SetValueInLoading = true;
                selfField.Value = PermanentDisableField_V2.Value;
            }
            else if ((PermanentDisableField_V2 != null) &&
              ((bool)(PermanentDisableField_V2.Value == false)))
            {
                selfField.Value = PermanentDisableField_V2.Value;
            }
            return true;
        }

        public static bool Valid_Constraint_permanent_disable_policy(INode self)
        {
            if (self.IsSelfValidating)
                return true;

            IBoolField PermanentDisableField = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable") as IBoolField;
            IBoolField PermanentDisableField_V2 = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable_v2") as IBoolField;
            IListField selfField = self as IListField;
            
            // Either sale flag being true forces policy 3 (dMutual_Authentication_Required).
            if (   ( PermanentDisableField != null 
                  && (bool)(PermanentDisableField.Value) ) 
                || (PermanentDisableField_V2 != null 
                  && (bool)(PermanentDisableField_V2.Value) ) )
            {
                // Set this to True.
                self.DisableWarning4SetValueInLoading = true;
                selfField.Value = (int) PermanentDisablePolicy.dMutual_Authentication_Required;
            }
            else if (   PermanentDisableField != null 
                     && (bool)(PermanentDisableField.Value == false)
                     && PermanentDisableField_V2 != null
                     && (bool)(PermanentDisableField_V2.Value == false))
            {
                selfField.Value = (int) PermanentDisablePolicy.aNo_Security;
            }
            else if (  (PermanentDisableField_V2 == null)
                     && (PermanentDisableField != null) 
                     && (bool)(PermanentDisableField.Value == false) )
            {
                selfField.Value = (int)PermanentDisablePolicy.aNo_Security;
            }
            return true;
        }

        public static bool Editable_Constraint_permanent_disable_policy(INode self)
        {
            bool flag = true;
            IBoolField PermanentDisableField = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable") as IBoolField;
            IBoolField PermanentDisableField_V2 = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable_v2") as IBoolField;
            // Locks the policy in exactly the two cases where the Valid_ method resets it to
            // aNo_Security. It stays editable otherwise, including when Permanent_Disable is
            // missing.
            if (   PermanentDisableField != null 
                && (bool)(PermanentDisableField.Value == false)
                && PermanentDisableField_V2 != null 
                && (bool)(PermanentDisableField_V2.Value == false) )
            {
                flag = false;
            }
            else if (    (PermanentDisableField_V2 == null) 
                      && (PermanentDisableField != null)
                      && (bool)(PermanentDisableField.Value == false) )
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Always valid; no cross-field adjustment is made for either encryption flag.
        /// </summary>
        public static bool Valid_Constraint_DCK_air_if_encryption(INode self)
        {
            return true;
        }

        public static bool Valid_Constraint_SCK_air_if_encryption(INode self)
        {
            return true;
        }

        public static bool Valid_Constraint_authentication(INode self)
        {
            bool flag = true;
            IBoolField DCK_air_if_encryption = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;

            // Turning DCK encryption on forces authentication to true; turning DCK off does not
            // clear it again.
            if (DCK_air_if_encryption != null
                && DCK_air_if_encryption.Value == true)
            {
                (self as IBoolField).Value = true;
            }
            return flag;
        }

        public static bool Editable_Constraint_authentication(INode self)
        {
            bool flag = true;
            IBoolField DCK_air_if_encryption = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;

            // Locks authentication while DCK encryption is on, since the Valid_ method would force
            // it back to true anyway.
            if (DCK_air_if_encryption != null
                && DCK_air_if_encryption.Value == true)
            {
                flag = false;
            }
            return flag;
        }

        public static bool Editable_Constraint_Authenticate_on_Any_Network(INode self)
        {
            IBoolField field = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/authentication") as IBoolField;

            // Editable only when the authentication flag exists and is true, so a missing field
            // locks it.
            return ((field != null) && field.Value);
        }

        public static bool Valid_Constraint_Authenticate_on_Any_Network(INode self)
        {
            IBoolField field = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/authentication") as IBoolField;

            // Resets this list to 0 when authentication exists and is off. A missing
            // authentication field leaves the value alone, even though the Editable_ check locks
            // the field in that case.
            if ((field != null) && !field.Value)
            {
                (self as IListField).Value = 0;
            }

            return true;
        }

        public static bool Valid_Constraint_encrypted_only(INode self)
        {
            IListField enc = self as IListField;

            IBoolField always_enc
                = self.GetField("/cp_all_t/cp_dsp_block/dsp_data/activate_always_encrypt") 
                as IBoolField;
                
            IBoolField DCK_air_if_encryption
                = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;
            IBoolField SCK_air_if_encryption
                = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/SCK_air_if_encryption") as IBoolField;

            // Set on every call, before the branch, so it also covers the write made in the
            // non-self-validating path.
            self.DisableWarning4SetValueInLoading = true;

            if (self.IsSelfValidating)
            {
                // Choosing May_Be_Clear (0) while DCK or SCK encryption is on clears
                // activate_always_encrypt, matching Valid_Constraint_active_always_encryption,
                // which pushes encrypted_only to 1. Both encryption fields must exist for this to
                // happen.
                if(enc.Value == (int) Encrypted_Only.May_Be_Clear && DCK_air_if_encryption != null &&
                    SCK_air_if_encryption != null)
                {   
                    if(DCK_air_if_encryption.Value == true || SCK_air_if_encryption.Value == true)
                        always_enc.Value = false;
                }
            }
            else
            {

                // Outside self-validation, with both encryption flags present and off,
                // encrypted_only is forced back to May_Be_Clear.
                if(DCK_air_if_encryption != null &&
                    SCK_air_if_encryption != null && 
                    DCK_air_if_encryption.Value == false &&
                    SCK_air_if_encryption.Value == false)
                    enc.Value = (int) Encrypted_Only.May_Be_Clear;

            }

            return true;
        }

        public static bool Editable_Constraint_encrypted_only(INode self)
        {
            bool flag = true;
            IBoolField DCK_air_if_encryption
                = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;
            IBoolField SCK_air_if_encryption
                = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/SCK_air_if_encryption") as IBoolField;

            // Locks the field under the same condition on which the Valid_ method forces
            // May_Be_Clear.
            if (DCK_air_if_encryption != null &&
                SCK_air_if_encryption != null && 
                DCK_air_if_encryption.Value == false &&
                SCK_air_if_encryption.Value == false)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Uses the same steps and conditions as Valid_Constraint_encrypted_only.
        /// </summary>
        public static bool Valid_Constraint_encrypted_only_Tom(INode self)
        {
            IListField enc = self as IListField;

            IBoolField always_enc
                = self.GetField("/cp_all_t/cp_dsp_block/dsp_data/activate_always_encrypt")
                as IBoolField;

            IBoolField DCK_air_if_encryption
                = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;
            IBoolField SCK_air_if_encryption
                = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/SCK_air_if_encryption") as IBoolField;

            self.DisableWarning4SetValueInLoading = true;

            if (self.IsSelfValidating)
            {
                if (enc.Value == (int)Encrypted_Only.May_Be_Clear && DCK_air_if_encryption != null &&
                    SCK_air_if_encryption != null)
                {
                    if (DCK_air_if_encryption.Value == true || SCK_air_if_encryption.Value == true)
                        always_enc.Value = false;
                }
            }
            else
            {

                if (DCK_air_if_encryption != null &&
                    SCK_air_if_encryption != null &&
                    DCK_air_if_encryption.Value == false &&
                    SCK_air_if_encryption.Value == false)
                    enc.Value = (int)Encrypted_Only.May_Be_Clear;

            }

            return true;
        }
        public static bool Valid_Constraint_GCK_AIE_OTAR(INode self)
        {
            // Runs only outside self-validation.
            if (self.IsSelfValidating)
                return true;

            IBoolField EnhancedSecurity = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security") as IBoolField;
            IBoolField DCK_air_if_encryption = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;
            IBoolField selfField = self as IBoolField;

            self.DisableWarning4SetValueInLoading = true;
            // Both checks run in turn. Either Enhanced_Security or DCK encryption being present
            // and off clears the flag, and neither check ever sets it to true.
            if (EnhancedSecurity != null && EnhancedSecurity.Value == false)
            {
                selfField.Value = EnhancedSecurity.Value;
            }
            if(DCK_air_if_encryption != null && DCK_air_if_encryption.Value == false)
            {
                selfField.Value = false;
            }

            return true;
        }

        public static bool Editable_Constraint_GCK_AIE_OTAR(INode self)
        {
            bool flag = false;

            IBoolField EnhancedSecurity = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security") as IBoolField;
            IBoolField DCK_air_if_encryption = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;

            // Editable only when both fields exist and are on, so a missing field locks it. The
            // Valid_ method, by contrast, treats a missing field as no restriction.
            if (EnhancedSecurity != null && DCK_air_if_encryption != null &&
                EnhancedSecurity.Value == true && DCK_air_if_encryption.Value == true)
            {
                flag = true;
            }

            return flag;
        }

        public static bool Valid_Constraint_mandatory_mut_authent(INode self)
        {
            bool flag = true;
            IBoolField authentication = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/authentication") as IBoolField;
            IBoolField mutual_authentication = self.GetField("/cp_all_t/cp_mm_block/mm_data/mutual_authentication") as IBoolField;

            // Clears itself when either authentication or mutual_authentication is present and
            // off.
            if ((authentication != null && authentication.Value == false)
                    || (mutual_authentication != null && mutual_authentication.Value == false))
            {
                (self as IBoolField).Value = false;
            }

            return flag;
        }

        public static bool Editable_Constraint_mandatory_mut_authent(INode self)
        {
            bool flag = true;
            IBoolField authentication = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/authentication") as IBoolField;

            // Only the authentication flag locks this field. When mutual_authentication is off,
            // the Valid_ method clears the value but the field stays editable.
            if (authentication != null && authentication.Value == false)
            {
                flag = false;
            }
            return flag;
        }

        public static bool Valid_Constraint_mutual_authentication(INode self)
        {
            bool flag = true;
            IBoolField authentication = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/authentication") as IBoolField;

            // Clears itself when authentication is present and off;
            // Editable_Constraint_mutual_authentication locks the field under the same condition.
            if (authentication != null && authentication.Value == false)
            {
                (self as IBoolField).Value = false;
            }
            return flag;
        }

        public static bool Editable_Constraint_mutual_authentication(INode self)
        {
            bool flag = true;
            IBoolField authentication = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/authentication") as IBoolField;

            if (authentication != null && authentication.Value == false)
            {
                flag = false;
            }
            return flag;
        }

        public static bool Valid_Constraint_dmo_sck(INode self)
        {

            IBoolField EnhancedSecurity = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security") as IBoolField;
            IBoolField direct_mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode") as IBoolField;
            IBoolField selfField = self as IBoolField;

            // Set before the self-validation check, so it takes effect on every call, unlike in
            // Valid_Constraint_SCK_OTAR, where it is set only after that early return.
            self.DisableWarning4SetValueInLoading = true;
            if (self.IsSelfValidating)
                return true;

            // Outside self-validation, the flag is cleared when Enhanced_Security or the
            // direct_mode feature flag is present and off.
            if (EnhancedSecurity != null && EnhancedSecurity.Value == false)
            {
                selfField.Value = EnhancedSecurity.Value;
            }
            if (direct_mode != null && direct_mode.Value == false)
            {
                selfField.Value = direct_mode.Value;
            }

            return true;
        }

        public static bool Editable_Constraint_dmo_sck(INode self)
        {

            IBoolField EnhancedSecurity = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security") as IBoolField;
            IBoolField direct_mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode") as IBoolField;


            // Editable only when Enhanced_Security and direct_mode both exist and are on.
            if (EnhancedSecurity != null && direct_mode != null &&
                EnhancedSecurity.Value == true && direct_mode.Value == true)
            {
                return true;
            }

            return false;
        }

        public static bool Valid_Constraint_SCK_OTAR(INode self)
        {

            if (self.IsSelfValidating)
                return true;

            IBoolField EnhancedSecurity = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security") as IBoolField;
            IBoolField SCK_air_if_encryption = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/SCK_air_if_encryption") as IBoolField;
            IBoolField dmo_sck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IBoolField selfField = self as IBoolField;


            self.DisableWarning4SetValueInLoading = true;
            // The flag is cleared when any of Enhanced_Security, the dmo_sck feature flag or SCK
            // encryption is present and off.
            if (EnhancedSecurity != null && EnhancedSecurity.Value == false)
            {
                selfField.Value = EnhancedSecurity.Value;
            }
            if ((dmo_sck != null && dmo_sck.Value == false)
                 || (SCK_air_if_encryption != null
                 && SCK_air_if_encryption.Value == false))
            {
                selfField.Value = false;
            }

            return true;
        }

        public static bool Editable_Constraint_SCK_OTAR(INode self)
        {

            bool flag = false;
            IBoolField EnhancedSecurity = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security") as IBoolField;
            IBoolField SCK_air_if_encryption = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/SCK_air_if_encryption") as IBoolField;
            IBoolField dmo_sck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;

            // Editable only when Enhanced_Security, SCK encryption and dmo_sck are all true.
            if (EnhancedSecurity.Value == true && SCK_air_if_encryption.Value == true && dmo_sck.Value == true)
            {
                flag = true;
            }

            return flag;
        }
    }
}
