using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;
using BELVEVEX.Base;
using System.Reflection;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// This enum is corresponding to GPIO option in C++ code "_cp_gpio_"
    /// </summary>
    enum GPIOState
    { 
        Display,
        Input,
        Output
    }


    /// <summary>
    /// This enum is corresponding to the option in C++ code "_cp_gpio_func_"
    /// </summary>
    enum GPIOFunctionType
    { 
        Unassigned,
        SendPredefinedMessage,
        SpecificMessage,
    }


    /// <summary>
    /// This enum is corresponding to the option in C++ code "_cp_gpio_new_func_"
    /// </summary>
    enum GPIONewFunctionType
    { 
        Unassigned,
        SendPredefinedMessage,
        SpecificMessageReceivedIndication,
        SendStatus,
        Rx_TxIndication
    }


    /// <summary>
    /// This enum is corresponding to the option in C++ code "_cp_gpio_valid_"
    /// </summary>
    enum ValidationType
    { 
        Off,
        CallingPartyISSI,
        ValidationString,
        CallingPartyISSIandValidationString
    }

    enum AddressType
    {
        None_DontUse = 0,
        Private = 1,
        Phone = 3,
    }

    /// <summary>
    /// This enum is corresponding to the option in C++ code "n_cp_vris_active_speaker_connected" which is shown in GPIO NodeType "Active speaker connected" 
    /// </summary>
    enum ActiveSpeakerConnectedState
    {
        No,
        Yes
    }

    /// <summary>
    /// C# Node Name: Inputs/Outputs/GPIOs
    /// </summary>
    public static class Constraint_InputsOutputsGPIOs
    {
        /// <summary>
        /// Runs on every validation but only acts when the state field itself is being validated,
        /// so changing the state resets the function to the only sensible default: an output gets
        /// the received indication, an input gets Unassigned, and display leaves it as is.
        /// </summary>
        public static bool Valid_Constraint_State(INode self)
        {
            if (self.IsSelfValidating)
            {
                IListField currentGPIOState = self as IListField;
                IListField currentGPIOFnType = self.Parent.GetField("prog_gpio_ch_function") as IListField;

                // The function values come from GPIONewFunctionType, so the function list is
                // expected to follow that enum's order.
                if (currentGPIOState.Value == (int)GPIOState.Output)
                {
                    //Update the GPIO function type to be New Specific Message if current GPIO is Output
                    currentGPIOFnType.Value = (int)GPIONewFunctionType.SpecificMessageReceivedIndication;
                }
                else if (currentGPIOState.Value == (int)GPIOState.Input)
                {
                    //Update the GPIO function type to be Unassigned if current GPIO is Input
                    currentGPIOFnType.Value = (int)GPIONewFunctionType.Unassigned;
                }
            }

            return true;
        }


        /// <summary>
        /// Record 0 acts as the master: its active state is copied onto every other GPIO record,
        /// and edits made on records 1 and up are never copied anywhere.
        /// </summary>
        public static bool Valid_Constraint_Active_State(INode self)
        {
            IRecord currentGPIORec = self.Parent as IRecord;

            IListField currentNodeField = self as IListField;

            if (currentGPIORec.RecNum == 0 && currentNodeField != null)
            {
                IRecSet GPIOsRecSet = currentGPIORec.Parent as IRecSet;

                if (GPIOsRecSet != null)
                {
                    // Starts at 1 so the master record is not written onto itself; with a single
                    // record the loop does nothing.
                    for (int i = 1; i <= GPIOsRecSet.TotalNum - 1; i++)
                    {
                        IListField restGPIOStateField = GPIOsRecSet[i, "active_state"] as IListField;
                        restGPIOStateField.Value = currentNodeField.Value;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same master rule as the active state, except that the record set comes from an absolute
        /// path rather than from the parent of the current record.
        /// </summary>
        public static bool Valid_Constraint_Signal_Duration(INode self)
        {
            IListField currentNodeField = self as IListField;

            IRecord currentGPIORec = self.Parent as IRecord;

            if (currentGPIORec.RecNum == 0 && currentNodeField != null)
            {

                IRecSet GPIOsRecSet = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/gpio_ch_table") as IRecSet;

                for (int i = 1; i < GPIOsRecSet.TotalNum; i++)
                {
                    IListField restSignalDurationField = GPIOsRecSet[i, "signal_duration"] as IListField;
                    restSignalDurationField.Value = currentNodeField.Value;
                }
            }

            return true;
        }

        /// <summary>
        /// The GPIO function is visible unless the GPIO is in display state.
        /// </summary>
        /// @param self
        /// @return
        /// 
        public static bool Visible_Constraint_GPIOFunction(INode self)
        {
            IListField GPIOStateField = self.Parent.GetField("status") as IListField;

            if (GPIOStateField.Value != (int)GPIOState.Display)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Offers the GPIO functions available for the current GPIO state.
        /// For an input GPIO, the choices depend on whether an outgoing mail list member
        /// has a valid private or phone address.
        /// </summary>
        /// @param self
        /// @return
        /// 
        public static string[] Choices_Constraint_GPIOFunction(INode self)
        {

            // The choice list is narrowed by position in AllChoices, so it relies on that list
            // keeping the GPIONewFunctionType order: Unassigned, Send predefined, Specific
            // received, Send status, Rx/Tx.
            IListField GPIOStateField = self.Parent.GetField("status") as IListField;

            IListField GPIOFunctionField = self as IListField;

            String[] allChoices = GPIOFunctionField.AllChoices;

            List<String> tmpChoices;

            if (GPIOStateField.Value == (int)GPIOState.Output)
            {
                tmpChoices = new List<string>(allChoices);
                // Each RemoveAt shifts the later items down, so the indexes are counted on the
                // shortened list. From the five items, this step and the next two leave Specific
                // received and Rx/Tx.
                tmpChoices.RemoveAt(0);//Remove Unassigned
                tmpChoices.RemoveAt(0);//Remove Send Predfinedn Message
                tmpChoices.RemoveAt(1);//Remove Send Status

                return tmpChoices.ToArray();

            }
            else if (GPIOStateField.Value == (int)GPIOState.Input)
            {
                IRecSet mailListRecSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/outgoing_mail_list") as IRecSet;

                // The first mail list entry with entry_type 1 and a non-empty address for its type
                // is enough to offer sending a predefined message, and the search stops there.
                for (int i = 0; i < mailListRecSet.TotalNum; i++)
                {
                    IListField addressType = mailListRecSet[i, "address_type_id"] as IListField;
                    IListField addressTypeEntry = mailListRecSet[i, "entry_type"] as IListField;
                    bool validAddress = false;

                    if (addressTypeEntry != null && addressTypeEntry.Value == 1 && addressType != null)
                    {
                        if (addressType.Value == (int)AddressType.Private)
                        {
                            IStrField address = mailListRecSet[i, "address"] as IStrField;
                            if (!string.IsNullOrEmpty(address.Value))
                            {
                                validAddress = true;
                            }
                        }
                        else if (addressType.Value == (int)AddressType.Phone)
                        {
                            IStrField address = mailListRecSet[i, "external_subscriber_num"] as IStrField;
                            if (!string.IsNullOrEmpty(address.Value))
                            {
                                validAddress = true;
                            }
                        }

                        if (validAddress)
                        {
                            tmpChoices = new List<string>(allChoices);
                            // Index 2 removes Specific received, and after the shift index 3
                            // removes Rx/Tx, which leaves Unassigned, Send predefined and Send
                            // status.
                            tmpChoices.RemoveAt(2);
                            tmpChoices.RemoveAt(3);

                            return tmpChoices.ToArray();
                        }
                    }
                }
            }

            // Display, an input with no usable mail entry, and any other state all end up here.
            // The removals at 1, 1 and 2 leave Unassigned and Specific received.
            tmpChoices = new List<string>(allChoices);
            tmpChoices.RemoveAt(1);
            tmpChoices.RemoveAt(1);
            tmpChoices.RemoveAt(2);
            return tmpChoices.ToArray();
        }

        /// @param self
        /// @return
        /// 
        public static bool Valid_Constraint_GPIOFunction(INode self)
        {
            return true;
        }

        /// <summary>
        /// The selected record is valid only when its address type entry is set and
        /// the matching private address or phone number is not empty.
        /// </summary>
        /// @param self
        /// @return
        /// 
        public static bool ValidSelRecord_Constraint_Predefined_Message(INode self)
        {
            // Mirrors the address test in Choices_Constraint_GPIOFunction, so a record that made
            // the send-predefined choice appear is also accepted as a selection.
            bool validAddress = false;
            IRefField SpecificMessages = self as IRefField;
            IRecord RecordSelected = SpecificMessages.SelRecord;

            IListField addressTypeEntry = RecordSelected["entry_type"] as IListField;
            IListField addressType = RecordSelected["address_type_id"] as IListField;
            if (addressTypeEntry != null && addressTypeEntry.Value == 1 && addressType != null)
            {
                if (addressType.Value == (int)AddressType.Private)
                {                    
                    IStrField address = RecordSelected["address"] as IStrField;
                    if (!string.IsNullOrEmpty(address.Value))
                    {    
                        //valid only when both fields are set. Otherwise msg. selection should be removed
                        validAddress = true;
                    }                 
                }
                else if (addressType.Value == (int)AddressType.Phone)
                {                    
                    IStrField address = RecordSelected["external_subscriber_num"] as IStrField;
                    if (!string.IsNullOrEmpty(address.Value))
                    {
                        //valid only when both fields are set. Otherwise msg. selection should be removed
                        validAddress = true;
                    }                  
                }
            }

            //Specific GPIO Messages have valid selection
            return validAddress;
        }

        /// <summary>
        /// Builds the alias of the selected specific message.
        /// </summary>
        /// @param self - Pointer to the "Specific messages" reference field.
        /// @return the alias in the format RecordNumber:EditableText:Address
        public static string SelRecordsAlias_Constraint_Predefined_Message(INode self)
        {
            string alias = string.Empty;

            bool addressTypeFlag = false;

            IRefField SpecificMessages = self as IRefField;
            IRecord RecordSelected = SpecificMessages.SelRecord;

            IListField addressTypeEntry = RecordSelected["entry_type"] as IListField;
            IListField addressType = RecordSelected["address_type_id"] as IListField;

            // Unlike the validity check, a missing address_type_id here counts as a private
            // address, while any type other than Private, including None, gets the phone number.
            if (addressTypeEntry != null && addressTypeEntry.Value == 1)
            {
                if (addressType != null)
                {
                    if (addressType.Value == (int)AddressType.Private)
                    {
                        addressTypeFlag = true;
                    }
                }
                else 
                {
                    addressTypeFlag = true;   
                }
            }

            //Alias follows the format: Val1:Val2:Val3, Val1 is the record number, Val2 is the EditableText, Val3 is the private address or the phone number
            IStrField editableText = RecordSelected["editable_text"] as IStrField;

            if (addressTypeFlag)
            {
                IStrField  addressStrField = RecordSelected["address"] as IStrField;
                // The record number is shown 1-based, so record 0 appears as "1:text:address".
                alias = string.Format("{0}:{1}:{2}", RecordSelected.RecNum + 1, editableText.Value, addressStrField.Value);

            }
            else
            {
                IStrField phoneNumberField = RecordSelected["external_subscriber_num"] as IStrField;
                alias = string.Format("{0}:{1}:{2}", RecordSelected.RecNum+1, editableText.Value, phoneNumberField.Value);
            }

            return alias;
        }

        /// <summary>
        /// The predefined message is visible for an input GPIO whose function is "send predefined message".
        /// </summary>
        /// @param self
        /// @return
        /// 
        public static bool Visible_Constraint_Predefined_Message(INode self)
        {
            IListField functionField = self.Parent.GetField("prog_gpio_ch_function") as IListField;
            IListField stateField = self.Parent.GetField("status") as IListField;
            IRefField SpecificMessages = self as IRefField;
            IRecord RecordSelected = SpecificMessages.SelRecord;
            if (RecordSelected != null)
            {
                //If There is one valid selection  

                IListField addressType = RecordSelected["entry_type"] as IListField;

                if (functionField.Value == (int)GPIONewFunctionType.SendPredefinedMessage && stateField.Value == (int)GPIOState.Input)
                {

                    // Stays visible when the current selection has become invalid but other
                    // choices exist, so the user can pick a replacement.
                    if (!SpecificMessages.IsSelChoiceValid && SpecificMessages.Choices.Length > 1) 
                    {
                        return true;
                    }
                    if (addressType != null && addressType.Value == 1) 
                    {
                        return true;
                    }
                }
            }
            else //No valid selection now
            {
                // With nothing selected, the field is shown only when there is more than one
                // choice to pick from.
                if (functionField.Value == (int)GPIONewFunctionType.SendPredefinedMessage && stateField.Value == (int)GPIOState.Input && SpecificMessages.Choices.Length > 1)
                {
                    return true;

                }
            }

            return false;
        }

        /// @param self
        /// @return
        /// 
        public static bool Valid_Constraint_Predefined_Message(INode self)
        {
            IRefField SpecificMessages = self as IRefField;
            IListField functionField = self.Parent.GetField("prog_gpio_ch_function") as IListField;
            int absRow = SpecificMessages.AbsIndex;
            int function = functionField.Value;

            // An invalid selection resets both the reference and the function to Unassigned, so
            // the GPIO never keeps a function that points at an unusable message.
            if (!SpecificMessages.IsSelChoiceValid)
            {
                SpecificMessages.AbsIndex = 0;
                functionField.Value = (int)GPIONewFunctionType.Unassigned;

            }
            return true;
        }

        public static bool Visible_Constraint_GPIOValue(INode self)
        {
            IListField functionField = self.Parent.GetField("prog_gpio_ch_function") as IListField;
            IListField stateField = self.Parent.GetField("status") as IListField;
            if (functionField.Value == (int)GPIONewFunctionType.SendStatus && stateField.Value == (int)GPIOState.Input)
            {
                return true;
            }

            return false;

        }
        public static bool Visible_Constraint_PI_And_ValMode(INode self)
        {
            IListField functionField = self.Parent.GetField("prog_gpio_ch_function") as IListField;
            IListField stateField = self.Parent.GetField("status") as IListField;
            if (stateField.Value == (int)GPIOState.Output && functionField.Value == (int)GPIONewFunctionType.SpecificMessageReceivedIndication)
            {
                return true;
            }

            return false;

        }
        /// <summary>
        /// Rejects a PI value that is already used by another message PI.
        /// </summary>
        /// @param self - It is the general table selection including the network protection pins and GPIO pins,
        /// @param value - The PI value to check
        ///
        public static bool PreCheck_Constraint_Selected_PI(INode self, double value)
        {
            //This is for SpecificMessage index, not GPIO number
            
            IRangeField HomeModPI = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/home_mode_display_PI") as IRangeField;
            IRangeField OtgNoDelPI = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/predefined_mail_PI") as IRangeField;		
            IRangeField SdmAckPI = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_msg_with_UDH_PI") as IRangeField;
            IRangeField SdmPiPI = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_msg_with_CALLOUT_PI") as IRangeField;
            if((HomeModPI!=null && value == HomeModPI.Value) || (OtgNoDelPI!=null && value == OtgNoDelPI.Value) ||
                (SdmAckPI!=null && value == SdmAckPI.Value) || (SdmPiPI!=null && value == SdmPiPI.Value))
            {
                self.SendWarningMessage("Inputs,OutPut,GPIOs", "__WarningMessage_RelatedGPIOPI");
                return false;
            }
            return true;
        }

        public static bool Visible_Constraint_Valid_ISSI(INode self)
        {
            IListField validationMode = self.Parent.GetField("validation_mode") as IListField;

            IListField GPIOStateField = self.Parent.GetField("status") as IListField;

            IListField GPIOFunctionField = self.Parent.GetField("prog_gpio_ch_function") as IListField;

            // The ISSI field only applies to an output signalling a received message; in every
            // other state or function it stays hidden whatever the validation mode is.
            if (GPIOStateField.Value == (int)GPIOState.Output && GPIOFunctionField.Value == (int)GPIONewFunctionType.SpecificMessageReceivedIndication)
            {
                if (validationMode.Value == (int)ValidationType.CallingPartyISSI || validationMode.Value == (int)ValidationType.CallingPartyISSIandValidationString)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public static bool Visible_Constraint_Valid_String(INode self)
        {
            IListField validationMode = self.Parent.GetField("validation_mode") as IListField;
            IListField GPIOStateField = self.Parent.GetField("status") as IListField;
            IListField GPIOFunctionField = self.Parent.GetField("prog_gpio_ch_function") as IListField;

            // Same gate as the ISSI field, shown for the string-based validation modes instead.
            if (GPIOStateField.Value == (int)GPIOState.Output && GPIOFunctionField.Value == (int)GPIONewFunctionType.SpecificMessageReceivedIndication)
            {
                if (validationMode.Value == (int)ValidationType.ValidationString || validationMode.Value == (int)ValidationType.CallingPartyISSIandValidationString)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Editable only when an active speaker is connected.
        /// </summary>
        /// @param self
        /// @return
        /// 
        public static bool Editable_Constraint_Constraint_Tmr_active_speaer_mute(INode self)
        {
            // Reads a setting from another block by absolute path, so this editability follows the
            // active speaker connected option.
            IListField connected_active_speaker = self.Parent.GetField("/cp_all_t/cp_vris_block/vris_data/active_speaker_connected") as IListField;
            if (connected_active_speaker.Value == (int)ActiveSpeakerConnectedState.Yes)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Warns the user when an active speaker is set as connected.
        /// </summary>
        /// @param self
        /// @return
        /// 
        public static bool Valid_Constraint_Active_speaker_connected(INode self)
        {
            IListField connectedActiveSpeaker = self as IListField;
            // Warns only when this field is the one being validated, so revalidating other fields
            // does not repeat the warning; the value is never refused.
            if (connectedActiveSpeaker.Value == (int)ActiveSpeakerConnectedState.Yes && self.IsSelfValidating)
            {
                self.SendWarningMessage("Active Speaker Connected ",
                                        "_WarningMessage_ActiveSpeakerConnected");
            }
            return true;
        }
    }
    //------------------------------------------------------------------------
    //  End of the constraint code
    //------------------------------------------------------------------------

}
