/*
 * Constraint callbacks for the packet-data fields of a Tetra configuration: whether each field is
 * editable, which data-setup choices are offered, whether a tiering flag may be cleared, and how
 * values are forced during validation. Each method receives the node being checked and reads
 * related fields by absolute path through GetField, mostly the packet_data feature flag, the
 * voice_only, data_only and voice_plus_data tiering flags, and the data_setup list. Most methods
 * treat a field that GetField does not return as imposing no restriction. The data_setup integer
 * values 0, 1 and 2 link the choices, the pre-checks and the serial task state together.
 */
using System.Collections;
using BELVEVEX.DL.Interface;
using BELVEVEX.DL;

// {{begin namespace Tetra}}
// {{begin namespace Packet}}

namespace Tetra.Packet
{
	namespace Constraints
	{
		public static class PacketDataParameters
		{
			/// <summary>
			/// Editable unless the packet_data feature flag exists and is false; a missing flag
			/// leaves the field editable.
			/// </summary>
			public static bool Editable_Constraint_Data_Only(INode self)
			{
				bool editable = true;
				// Functional Area/ RoFeatureFlags
				// by default is readwritable.
				// But in a CPS, it will be overlapped by no-editalbe constraint
				IBoolField Packet_Data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				// When the EngConfig doesn't support Packet Data.
				if ((null != Packet_Data) && (false == Packet_Data.Value))
				{
					editable = false;
				}
				return editable;
			}

			/// <summary>
			/// Runs before the data-only tiering flag changes to value; clearing it is refused with
			/// a warning while data_setup holds 1 (DataOnly), so the selected setup never loses the
			/// flag behind it.
			/// </summary>
			public static bool PreCheck_Constraint_Data_Only(INode self, bool value)
			{
				IListField Self_Field_Data_Setup = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/data_setup") as IListField;
				if ((false == value) && (1 == Self_Field_Data_Setup.Value))
				{
                    self.SendWarningMessage("Packet Data Parameters", "__WarningMessage_CannotDisabledIfPacketDataSetupSelect");
					return false;
				}
				return true;
			}

			/// <summary>
			/// Integer values of the data_setup list, used both as its Value and as indexes into
			/// its AllChoices.
			/// </summary>
			private enum DATA_SETUP_DEPENDENCY_VALUE
			{
				VoiceOnly = 0,
				DataOnly = 1,
				VoiceAndData = 2
			}

			/// <summary>
			/// Self
			/// </summary>
			[ConstraintMethod("OverWrite")]
			public static bool Valid_Constraint_Data_Setup(INode self)
			{
				// During self-validation only the framework's own check applies, so the forcing
				// below runs only when other fields trigger validation.
				if (self.IsSelfValidating)
				{
					return self.ValidateConsInternal(self);
				}
				// Data_Only holds the voice_only tiering flag, which drives the forcing below.
				IBoolField Packet_Data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				IBoolField Data_Only = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/voice_only") as IBoolField;
				IBoolField Voice_And_Data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/data_only") as IBoolField;
				IBoolField Voice_Only = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/voice_plus_data") as IBoolField;
				// The internal check runs before any change, so an already invalid value is
				// reported without being overwritten.
				if (!self.ValidateConsInternal(self))
				{
					return false;
				}
				// With packet data unsupported and the voice_only tiering flag set, the list is
				// forced to 0, matching Valid_Constraint_Voice_Only, which forces that flag on in
				// the same case.
				if (null != Packet_Data && null != Data_Only && false == Packet_Data.Value && true == Data_Only.Value)
				{
					((IListField)self).Value = (int)DATA_SETUP_DEPENDENCY_VALUE.VoiceOnly; //If "Packet Data" is not supported. Voice_Only will be shown.
				}
				// Validated again so the result reflects the value that may just have been forced.
				return self.ValidateConsInternal(self);
			}

			public static bool Editable_Constraint_Data_Setup(INode self)
			{
				bool editable = true;
				// Functional Area/ RoFeatureFlags
				// by default is readwritable.
				// But in a CPS, it will be overlapped by no-editalbe constraint
				IBoolField Packet_Data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				// When the EngConfig doesn't support Packet Data.
				if ((null != Packet_Data) && (false == Packet_Data.Value))
				{
					editable = false;
				}
				return editable;
			}

			/// <summary>
			/// The offered choices follow the tiering flags, not the list's full set: data_only
			/// adds AllChoices[1], voice_plus_data adds AllChoices[2], voice_only adds
			/// AllChoices[0], in that order; with voice_only and data_only set the result is
			/// AllChoices[1] then AllChoices[0], and with no flag set it is empty.
			/// </summary>
			public static string[] Choices_Constraint_Data_Setup(INode self)
			{
				IListField ListField = self as IListField;
				IBoolField Voice_And_Data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/data_only") as IBoolField;
				IBoolField Voice_Only = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/voice_plus_data") as IBoolField;
				IBoolField Data_Only = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/voice_only") as IBoolField;
				ArrayList DataSetup = new ArrayList();
				if (null != Voice_And_Data && Voice_And_Data.Value)
				{
					DataSetup.Add(ListField.AllChoices[(int)DATA_SETUP_DEPENDENCY_VALUE.DataOnly]);
				}
				if (null != Voice_Only && Voice_Only.Value)
				{
					DataSetup.Add(ListField.AllChoices[(int)DATA_SETUP_DEPENDENCY_VALUE.VoiceAndData]);
				}
				if (null != Data_Only && Data_Only.Value)
				{
					DataSetup.Add(ListField.AllChoices[(int)DATA_SETUP_DEPENDENCY_VALUE.VoiceOnly]);
				}
				// The ArrayList items are copied into a string array through ToString.
				string[] Choices = new string[DataSetup.Count];
				for (int i = 0; i < DataSetup.Count; i++)
				{
					Choices[i] = DataSetup[i].ToString();
				}
				return Choices;
			}

			/// <summary>
			/// Timeout is editable unless its enable flag exists and is false.
			/// </summary>
			public static bool Editable_Constraint_ip_queue_timeout(INode self)
			{
				IBoolField IP_Queue_Timeout_Enable = self.GetField("/cp_all_t/cp_pd_block/pd_data/ip_queue_timeout_enable") as IBoolField;
				if ((null != IP_Queue_Timeout_Enable) && (false == IP_Queue_Timeout_Enable.Value))
				{
					return false;
				}

				return true;
			}

			/// <summary>
			/// Non-editable only when both the packet_data feature and ua_optional fields exist and
			/// either is false; if either field is missing the protocol type stays editable.
			/// </summary>
			public static bool Editable_Constraint_iua_protocol_type(INode self)
			{

				IBoolField PDCFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				IBoolField WAP_Use_UA_Optional = self.GetField("/cp_all_t/cp_pd_block/pd_data/ua_optional") as IBoolField;
				if (null != PDCFeature && null != WAP_Use_UA_Optional)
				{
					if (true != PDCFeature.Value
						|| true != WAP_Use_UA_Optional.Value
						)
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// Same rule as the protocol type: both fields present and either false makes it
			/// non-editable.
			/// </summary>
			public static bool Editable_Constraint_Password(INode self)
			{
				IBoolField PDCFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				IBoolField WAP_Use_UA_Optional = self.GetField("/cp_all_t/cp_pd_block/pd_data/ua_optional") as IBoolField;
				if (null != PDCFeature && null != WAP_Use_UA_Optional)
				{
					if (true != PDCFeature.Value
						|| true != WAP_Use_UA_Optional.Value
						)
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// Serial task state is derived, never user-validated: data_setup 0 gives 0, any other
			/// value or a missing data_setup gives 1, and the method always reports valid.
			/// </summary>
			public static bool Valid_Constraint_Serial_Task_State(INode self)
			{
				IRangeField Self_Field_Serial_Task = self as IRangeField;
				IListField Set_Data_Setup = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/data_setup") as IListField;
				// Set before writing the value so the forced change does not raise the warning
				// tied to setting values during loading.
				self.DisableWarning4SetValueInLoading = true;
				if ((null != Set_Data_Setup) && (0 == Set_Data_Setup.Value)) //Voice only
				{
					Self_Field_Serial_Task.Value = 0;
				}
				else
				{
					Self_Field_Serial_Task.Value = 1; //Else
				}
				return true;
			}

			/// <summary>
			/// Only forces 0 when packet data is unsupported; otherwise the existing value is left
			/// untouched.
			/// </summary>
			public static bool Valid_Constraint_Serial_Task_State_Tom(INode self)
			{
				IRangeField Self_Field_Serial_Task = self as IRangeField;
				IBoolField Function_Area_No_Editable = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				self.DisableWarning4SetValueInLoading = true;
				if ((null != Function_Area_No_Editable) && (false == Function_Area_No_Editable.Value)) //Voice only
				{
					Self_Field_Serial_Task.Value = 0;
				}
				return true;
			}

			/// <summary>
			/// A static address can be edited only while a dynamic address is not requested.
			/// </summary>
			public static bool Editable_Constraint_static_ip_address(INode self)
			{
				IBoolField request_dynamic_ip_address = self.GetField("/cp_all_t/cp_pd_block/pd_data/request_dynamic_ip_address") as IBoolField;
				if ((null != request_dynamic_ip_address) && (request_dynamic_ip_address.Value))
				{
					return false;
				}

				return true;
			}

			/// <summary>
			/// Same packet_data rule as the other feature-gated fields.
			/// </summary>
			public static bool Editable_Constraint_Tmr_PD_Parameters(INode self)
			{
				bool editable = true;
				// Functional Area/ RoFeatureFlags
				// by default is readwritable.
				// But in a CPS, it will be overlapped by no-editalbe constraint
				IBoolField Packet_Data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				// When the EngConfig doesn't support Packet Data.
				if ((null != Packet_Data) && (false == Packet_Data.Value))
				{
					editable = false;
				}
				return editable;
			}

			/// <summary>
			/// Same two-field rule as the protocol type and password.
			/// </summary>
			public static bool Editable_Constraint_UA_Name(INode self)
			{
				IBoolField PDCFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				IBoolField WAP_Use_UA_Optional = self.GetField("/cp_all_t/cp_pd_block/pd_data/ua_optional") as IBoolField;
				if (null != PDCFeature && null != WAP_Use_UA_Optional)
				{
					if (true != PDCFeature.Value
						|| true != WAP_Use_UA_Optional.Value
						)
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// Editable unless packet_data exists and is false.
			/// </summary>
			public static bool Editable_Constraint_UA_Optional(INode self)
			{
				IBoolField Packet_Data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				if (null != Packet_Data)
				{
					if (!Packet_Data.Value)
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// Same two-field rule as the protocol type, password and UA name.
			/// </summary>
			public static bool Editable_Constraint_user_login(INode self)
			{
				IBoolField PDCFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				IBoolField WAP_Use_UA_Optional = self.GetField("/cp_all_t/cp_pd_block/pd_data/ua_optional") as IBoolField;
				if (null != PDCFeature && null != WAP_Use_UA_Optional)
				{
					if (true != PDCFeature.Value
						|| true != WAP_Use_UA_Optional.Value
						)
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// Clearing the voice-only flag is refused while data_setup holds 0 (VoiceOnly).
			/// </summary>
			public static bool PreCheck_Constraint_Voice_Only(INode self, bool value)
			{
				IListField Data_Setup = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/data_setup") as IListField;
				if (false == value && 0 == Data_Setup.Value)
				{
                    self.SendWarningMessage("Packet Data Parameters", "__WarningMessage_CannotDisabledIfPacketDataSetupSelect");
					return false;
				}
				return true;
			}

			/// <summary>
			/// When packet data is unsupported the flag is forced to true so the VoiceOnly setup
			/// stays backed; always reports valid.
			/// </summary>
			public static bool Valid_Constraint_Voice_Only(INode self)
			{
				IBoolField Packet_Data_Feature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				if ((null != Packet_Data_Feature) && (false == Packet_Data_Feature.Value))
				{
					(self as IBoolField).Value = true;
				}

				return true;
			}

			public static bool Editable_Constraint_Voice_Plus_Data(INode self)
			{
				bool editable = true;
				// Functional Area/ RoFeatureFlags
				// by default is readwritable.
				// But in a CPS, it will be overlapped by no-editalbe constraint
				IBoolField Packet_Data = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data") as IBoolField;
				// When the EngConfig doesn't support Packet Data.
				if ((null != Packet_Data) && (false == Packet_Data.Value))
				{
					editable = false;
				}
				return editable;
			}

			/// <summary>
			/// Clearing the voice-plus-data flag is refused while data_setup holds 2
			/// (VoiceAndData).
			/// </summary>
			public static bool PreCheck_Constraint_Voice_Plus_Data(INode self, bool value)
			{
				IListField Data_Setup = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/data_setup") as IListField;
				if (false == value && 2 == Data_Setup.Value)
				{
                    self.SendWarningMessage("Packet Data Parameters", "__WarningMessage_CannotDisabledIfPacketDataSetupSelect");
					return false;
				}
				return true;
			}

			/// <summary>
			/// Only warns, when the user turns the option on; it never rejects the value.
			/// </summary>
			public static bool Valid_Constraint_Replace_USB(INode self)
			{
				IBoolField field = self as IBoolField;
				if (null != field)
				{
					if (true == field.Value && self.IsSelfValidating)
					{
                        self.SendWarningMessage("PEI Parameters", "_WarningMessage_ReplaceUsb");
					}
				}
				return true;
			}

		}
	}

}

// {{endregion namespace Packet}}
// {{endregion namespace Tetra}}
