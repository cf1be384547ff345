using BELVEVEX.DL;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Constraint class for ManDown
    /// </summary>
    public static class ManDown
    {
        /// <summary>
        /// Determines whether [is entry editable constraint alert repeat time] [the specified repeat timer field].
        /// </summary>
        /// <param name="self">The repeat timer field.</param>
        /// <returns></returns>
        public static bool Editable_Constraint_Alert_Repeat_Time(INode self)
        {
            // Repeat time is locked when man down or alert repeat is off. If either flag is
            // missing it stays editable.
            IBoolField manDownEnableField = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            IBoolField alertReapteField = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Alert_Repeat_Enable") as IBoolField;

            if (manDownEnableField != null && alertReapteField != null )
            {
                if (manDownEnableField.Value == false || alertReapteField.Value == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [is entry editable constraint man down enable common] [the specified entry point].
        /// </summary>
        /// <param name="self">The entry point.</param>
        /// <returns></returns>
        public static bool Editable_Constraint_ManDownEnableCommon(INode self)
        {

            // Editable unless the man down flag exists and is off.
            IBoolField field_Man_Down_Enable_Checkbox = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            if (field_Man_Down_Enable_Checkbox != null && field_Man_Down_Enable_Checkbox.Value == false)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Determines whether [is entry editable constraint man down radio] [the specified entry point].
        /// </summary>
        /// <param name="self">The entry point.</param>
        /// <returns></returns>
        public static bool Editable_Constraint_Man_Down_Radio(INode self)
        {
            // Gated by the sale-feature flag, which is a separate path from the vris man down
            // flag.
            IBoolField field_Man_Down_Sale_Feature_Enable = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Man_Down_Radio") as IBoolField;
            if (field_Man_Down_Sale_Feature_Enable != null && field_Man_Down_Sale_Feature_Enable.Value == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the man down sale flag.
        /// </summary>
        /// <param name="self">The entry point.</param>
        /// <returns></returns>
        public static bool Valid_Constraint_SaleFlag_ManDown(INode self)
        {
            IBoolField field_Man_Down_Sale_Feature_Enable = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            IBoolField field_Man_Down_Sale_Visible = self as IBoolField;
            if (self.IsSelfValidating == true && field_Man_Down_Sale_Feature_Enable != null)
            {
                field_Man_Down_Sale_Feature_Enable.Value = field_Man_Down_Sale_Visible.Value;
            }
            else if (field_Man_Down_Sale_Feature_Enable != null && self.IsSelfValidating == false && field_Man_Down_Sale_Visible.Value == false)
            {
                field_Man_Down_Sale_Feature_Enable.Value = false;
            }
            return true;
        }
        
        /// <summary>
        /// Determines whether [is entry editable constraint pre angle2 time3] [the specified entry point].
        /// </summary>
        /// <param name="self">The entry point.</param>
        /// <returns></returns>
        //Constraint function needed for Pre Alert Angle Threshold (2), Alert Angle (3) and Activation Angle(4)
        public static bool Editable_Constraint_TM1_Pre_Angle_2_TM4_Alert_Angle_3_Activation_Angle(INode self)
        {
            IBoolField manDownEnableField = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            IBoolField AngleAlarmField = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Angle_Alarm") as IBoolField;

            if (manDownEnableField != null && AngleAlarmField != null)
            {
                if ( manDownEnableField.Value == false || AngleAlarmField.Value == false)
                {
                    return false;
                }
            }
            return true;
         
        }
        
        /// <summary>
        /// Determines whether [is entry editable constraint pre noMovement2 alarm noMovement5] [the specified entry point].
        /// </summary>
        /// <param name="self">The entry point.</param>
        /// <returns></returns>
        //Constraint function needed for Pre Alert No Movement Timer (2) and Alert No Movement Timer (5)
        public static bool Editable_Constraint_TM2_Pre_NoMovement_2_TM5_Alert_NoMovement(INode self)
        {
            IBoolField manDownEnableField = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            IBoolField NoMovementAlarmField = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/No_Movement_Alarm") as IBoolField;
            if (manDownEnableField != null && NoMovementAlarmField != null)
            {
                if (manDownEnableField.Value == false || NoMovementAlarmField.Value == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Determines whether [is entry editable constraint tm8 suspend tone repeat] [the specified entry point].
        /// </summary>
        /// <param name="self">The entry point.</param>
        /// <returns></returns>
        //Constraint function needed for Suspend Tone Repeat Timer(8)
        public static bool Editable_Constraint_TM8_Suspend_Tone_Repeat(INode self)
        {
            IBoolField manDownEnableField = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            IBoolField SuspendToneField = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Suspend_Tone_Enable") as IBoolField;
            if (manDownEnableField != null && SuspendToneField != null)
            {
                if (manDownEnableField.Value == false || SuspendToneField.Value == false)
                {
                    return false;
                }
            }
            return true;
        }


    }
}
