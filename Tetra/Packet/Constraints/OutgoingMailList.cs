/*
 * Constraint callbacks for the fields of an outgoing message template record set. Each public
 * static method gets the field node being checked and decides whether it is editable, valid or how
 * long it may be, mostly by reading sibling fields of the same record through GetSibling. The
 * record's entry_type drives most rules: 0x01 (TemplateType.PreDefined) unlocks the prompt, edit
 * and address fields, and other values force them back to defaults. Several validators first total
 * the memory the whole set would use, through getOGMmemoryUsed and its Unicode and Latin variants,
 * and restore the just-edited value when that total exceeds the capacity read from the outbox
 * control block. The enums and constants supply the codes and limits these checks compare against.
 */
using System;
using System.Text;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.DL;

namespace Tetra.Packet.Constraints
{
	#region Constraint_Outgoing_Mail_List
	/// <summary>
	/// constraints_outgoing_mail_list
	/// </summary>
	public static class OutgoingMailList
	{
		#region Address_Enum
		/// <summary>
		/// Chooses the rule set inside Valid_Constraint_Outgoing_Mail_List_address; only
		/// NEW_ADDRESS enables the digit parsing there. Each member has a mixed-case alias with the
		/// same number, so either spelling compares equal.
		/// </summary>
		public enum Address
		{
			OLD_ADDRESS = 0,
			NEW_ADDRESS = 1,
			OldAddress = OLD_ADDRESS,
			NewAddress = NEW_ADDRESS
		};
		#endregion

		#region ERGO_Address_Type_Enum
		/// <summary>
		/// Codes stored in the address_type_id field; the validators below compare that field with
		/// the literals 1 and 3, which are ERGO_SSI and ERGO_EXTERNAL_SUB here.
		/// </summary>
		public enum AddressType
		{
			ERGO_SNA = 0, //!< 4 bit Short Number Address
			ERGO_SSI, //!< 24 bit Short subscriber Identity SSI
			ERGO_TSI, //!< 24 bit TETRA subscriber Identity TSI 
			ERGO_EXTERNAL_SUB, //!< 32 bit External Subscriber Number as control panel Email address
			ERGO_INVALID_TYPE_ID = 0xFF //!< Invalid address type
		};
		#endregion

		#region Code_Scheme_Enum
		/// <summary>
		/// Values of the code_scheme field. Unicode_16_bit and cs_ISO_10646_1_UCS2_16bit share
		/// 0x1A, the literal the MaxLength and Max methods test to switch to their smaller limits;
		/// 0x06 and 0x08 have no member.
		/// </summary>
		public enum CodeScheme
		{
			cs_7bit_GSM_coding = 0x00, /**<7 Bit GSM coding.     ENGLISH supported, GSM defined special characters supported */
			cs_8bit_ISO_8859_1_Latin_1 = 0x01, /**<ISO/IEC 8859-1 part 1 Latin Alphabet No. 1. French, German, Italian, Portuguese, Spanish, ENGLISH supported*/
			cs_8bit_ISO_8859_2_Latin_2 = 0x02, /**<ISO/IEC 8859-2 part 2 Latin Alphabet No. 2. Czech, Polish, Turkish supported. Direction: left to right*/
			cs_8bit_ISO_8859_3_Latin_3 = 0x03, /**<ISO/IEC 8859-3 part 3 Latin Alphabet No. 3 Esperanto, Galician, Maltese, Turkish supported. Direction: left to right*/
			cs_8bit_ISO_8859_4_Latin_4 = 0x04, /**<ISO/IEC 8859-4 part 4 Latin Alphabet No. 4 Estonian, Latvian, Lithuanian supported. Direction: left to right*/
			cs_8bit_ISO_8859_5_Cyrillic = 0x05, /**<ISO/IEC 8859-5 part 5 Latin/Cylillic Alphabet. Russian supported.  Direction: left to right*/
			cs_8bit_ISO_8859_7_Greek = 0x07, /**<ISO/IEC 8859-7_Greek*/
			cs_8bit_ISO_8859_9_Latin_5 = 0x09, /**<ISO/IEC 8859-9 part 9 Latin/Cylillic Alphabet. Turkish supported.  Direction: left to right*/
			cs_8bit_ISO_8859_10_Latin_6 = 0x0A, /**<ISO/IEC 8859-10 part 10 Latin/Cylillic Alphabet. Turkish supported.  Direction: left to right*/
			Unicode_16_bit = 0x1A, /**< same as cs_ISO_10646_1_UCS2_16bit: the default scheme of the 1252 and 9999 code pages */
			P25_Advanced = 0x1B, /**< the default scheme of models with code page 1201 */
			cs_ISO_10646_1_UCS2_16bit = 0x1A /**<ISO/IEC ISO/IEC 10646 part 1, UCS-2, collection of the world's characters, including scripts read from left to right (e.g. Latin, Beginning with 00.. entries the Basic Multilingual Plane (BMP), which consisted of single code points with the form 0000One... versions of the Unicode and ISO/IEC 10646 standards, based upon the original specification ISO/IEC 10646-1:1993, the BMP included the basic framework of characters.*/
		};
		#endregion

		#region Edit_Size_Macro
		/// <summary>
		/// Character classes for editable_text taken from the edit_type field: the editable_text
		/// validator checks Numeric and Mixed character by character and accepts any text under
		/// AlphaNumeric, which the edit_type validator forces for every non-predefined record.
		/// </summary>
		public enum EditType
		{
			Numeric = 0x00, /**< numbers for editable_text*/
			Mixed = 0x01, /**< numbers and * and # for editable_text*/
			AlphaNumeric = 0x02 /**< alpha and number for editable_text*/
		};
		#endregion

		#region Email_Address_Offset_Struct
		/// <summary>
		/// Byte widths of the parts of one stored entry, kept only as constants; they add up to 40,
		/// the same figure as fixRecordMemory, and only address_info_length is reused in this
		/// class.
		/// </summary>
		public struct OutGoingMailListFieldOffset
		{
			public const int ergo_address_type_id_length = 1;
			public const int pad1_length = 3;
			public const int address_info_length = 25;
			public const int pad2_length = 3;
			public const int message_reference_length = 1;
			public const int coding_scheme_length = 1;
			public const int size_in_bits_high_length = 1;
			public const int size_in_bits_low_length = 1;
			public const int entry_type_length = 1;
			public const int edit_type_length = 1;
			public const int prompt_id_length = 1;
			public const int edit_size_length = 1;
		};
		#endregion

		#region Set_ERGO_Template_Type_Macro
		/// <summary>
		/// Values of the entry_type field. The code mostly tests the literals 0x01, 0x00 and 0x04
		/// rather than these names; 0x01 enables the prompt, edit and address fields, while 0x00
		/// and 0x04 only decide whether a default name starts with Template or Callout.
		/// </summary>
		public enum TemplateType
		{
			UserDefined = 0, /**< normal type of message, the message text is fully editable by the manufacturer (editable) and the operator (editable) */
			PreDefined = 1, /**< a message completely defined by the manufacturer and that can only be changed by the operator in the administration tool via  default_message_template_set_text */
			CallOut = 4 /**< used to initiate a call (individual or group) and send a pre-defined status message */
		};
		#endregion

		#region constant variable
		/// <summary>
		/// Each counted record's size is rounded up to a multiple of this in both memory
		/// estimators.
		/// </summary>
		public const int alignment =4;//!< constant number for constaints_outgoing_mail_list 
		public const int AddressInfoLength = OutGoingMailListFieldOffset.address_info_length;
		/// <summary>
		/// Starting value of the pool total, added once for the whole set before any record.
		/// </summary>
		public const int OGM_PoolOffset = 408;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// Also used by Valid_Constraint_Outgoing_Mail_List_indexed as the function_ID value 15
		/// that links a non-predefined record to a one_touch_table row.
		/// </summary>
		public const int OGM_TSILengthOld = 15;//!< constant number for constaints_outgoing_mail_list
		public const int OGM_TSILengthNew = 16;//!< constant number for constaints_outgoing_mail_list
		public const int OGM_MNCLengthOld = 4;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// Width of the MNC part in the address parsing: an address longer than the SSI length by
		/// at most 5 digits splits into MNC and SSI, and a longer one also gets an MCC prefix.
		/// </summary>
		public const int OGM_MNCLengthNew = 5;//!< constant number for constaints_outgoing_mail_list
		public const int OGM_MCCLength = 3;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// Prompt limit outside code scheme 0x1A; under 0x1A
		/// MaxLength_Constraint_Outgoing_Mail_List_prompt_text returns 6 instead.
		/// </summary>
		public const int OGM_PromptTextLengthMax = 12;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// editable_text and edit_size limit for non-predefined records outside 0x1A (70 under
		/// 0x1A). Max_Constraint_Outgoing_Mail_List_edit_size repeats 140 and 124 as literals, so
		/// those pairs have to change together.
		/// </summary>
		public const int OGM_UserDefinedMaxEditSize = 140;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// Predefined limit outside 0x1A; under 0x1A the limit is 61.
		/// </summary>
		public const int OGM_PreDefinedMaxEditSize = 124;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// Largest 24-bit value, 16777215; the address validator rejects any SSI part above it.
		/// </summary>
		public const uint OGM_SSIMax = 0xffffff;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// 0x3fff is 16383, the largest MNC part the address validator accepts.
		/// </summary>
		public const uint OGM_MNCMax = 0x3fff;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// Largest MCC part accepted when an address is long enough to carry one.
		/// </summary>
		public const uint OGM_MCCMax = 999;//!< constant number for constaints_outgoing_mail_list
		#endregion

		/// <summary>
		/// Fixed cost added to every counted record, before its strings, in both memory estimators.
		/// </summary>
		public const int fixRecordMemory = 40;//!< constant number for constaints_outgoing_mail_list
		/// <summary>
		/// Reads the maximum entered ISSI length from the read-only block. proptyType 0 converts
		/// the field's CPValue, 1 its Value read as a double; any other type or a missing field
		/// yields 8. The address validator calls it with 1 and uses the result as the count of
		/// trailing digits that form the SSI.
		/// </summary>
		public static int getSSILength(BELVEVEX.DL.Interface.INode self, int proptyType)
		{
			BELVEVEX.DL.Interface.IRangeField max_entered_issi_length = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/max_entered_issi_length") as IRangeField;
			if (max_entered_issi_length != null)
			{
				if (proptyType == 0)
				{
					return Convert.ToInt32(max_entered_issi_length.GetValue<object>("CPValue"));
				}
				else if (proptyType == 1)
				{
					return Convert.ToInt32(max_entered_issi_length.GetValue<double>("Value"));
				}
			}
			// Fallback of 8 digits when the field is missing or proptyType is neither 0 nor 1.
			return 8;
		}

		/// <summary>
		/// compute of the size of OGM memory used
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		/// <remarks>根据sy_build_parm_outgoing_mail_list(cps/src/system/build.c:2359)从function</remarks>
		public static int getOGMmemoryUsed(BELVEVEX.DL.Interface.INode self)
		{
			// The model id selects the model handler, whose code page picks the sizing: a code
			// page equal to Encoding.BigEndianUnicode's (1201, UTF-16 big endian) charges two
			// bytes per character, and any other one byte.
			int modelID = Convert.ToInt32(self.Document.RadioInfor.Model);
			int codepage = BELVEVEX.Tetra.PackManager.ModelHandlerFactorySingleton.GetInstance().GetModel(modelID).Codepage;
			if (codepage == Encoding.BigEndianUnicode.CodePage)
			{
				return getOGMmemoryUsedUnicode(self);
			}
			else{
				return getOGMmemoryUsedLatin(self);
			}
		}

		/// <summary>
		/// Totals the bytes of the whole set with 16-bit characters. It starts from OGM_PoolOffset;
		/// each counted record adds fixRecordMemory, each string as (length + 1) * 2, then pads to
		/// a multiple of 4. Example: a predefined record at index 3 with prompt MaxLength 12,
		/// edit_size 10 and empty template_name adds 40 + 26 + 22 + 24 for the name Predefined3,
		/// 112 in all and already aligned, so a one-record set totals 408 + 112 = 520.
		/// </summary>
		private static int getOGMmemoryUsedUnicode(BELVEVEX.DL.Interface.INode self)
		{
			int size_Add;
			int ogm_Mem = fixRecordMemory;
			int ogm_Pool = OGM_PoolOffset;
			// self is a field of one record, so its grandparent is the record set; every record in
			// the set is summed, not only the one being edited.
			BELVEVEX.DL.Interface.IRecSet thisSet = self.Parent.Parent as BELVEVEX.DL.Interface.IRecSet;
			for (int index_record = 0; index_record < thisSet.TotalNum; index_record++)
			{
				int ogm_MemPerRecord = 0;
				//每 record 有一个固定内存:size
				ogm_MemPerRecord += ogm_Mem;
				BELVEVEX.DL.Interface.IRecord recN = thisSet[index_record];
				BELVEVEX.DL.Interface.IListField entry_type = recN["entry_type"] as BELVEVEX.DL.Interface.IListField;
				BELVEVEX.DL.Interface.IRangeField edit_size = recN["edit_size"] as BELVEVEX.DL.Interface.IRangeField;
				BELVEVEX.DL.Interface.IStrField template_name = recN["template_name"] as BELVEVEX.DL.Interface.IStrField;
				BELVEVEX.DL.Interface.IStrField edit_text = recN["editable_text"] as BELVEVEX.DL.Interface.IStrField;
				// A record is skipped only when entry_type, template_name and editable_text all
				// exist, entry_type is 0x00 or 0x04 and both strings are empty. Predefined
				// records, other entry_type values, or a missing field always get counted.
				if ((null != entry_type && entry_type.Value == 0x01) || null == entry_type || null == template_name || null == edit_text
					|| (entry_type.Value != 0x00 && entry_type.Value != 0x04) || !string.IsNullOrEmpty(template_name.Value) || !string.IsNullOrEmpty(edit_text.Value))//PreDefined
				{
					string acl;
					BELVEVEX.DL.Interface.IStrField prompt_text;
					if (null != entry_type && entry_type.Value == 0x01)
					{
						prompt_text = recN["prompt_text"] as BELVEVEX.DL.Interface.IStrField;
						//默认名 
						if (null != prompt_text)
						{
							// The prompt is charged at its maximum length, not at its current
							// text, so shortening a prompt leaves the total unchanged.
							ogm_MemPerRecord += (prompt_text.MaxLength + 1) * 2;
						}
						//editable_text
						if (null != edit_text && null != edit_size)
						{
							// A nonzero edit_size reserves that many characters whatever the
							// current text; zero falls back to the text's own length, which is how
							// Valid_Constraint_Outgoing_Mail_List_edit_size fills edit_size from
							// the text.
							if (edit_size.Value != 0)//Enter by manu
							{
								ogm_MemPerRecord += (Convert.ToInt32(edit_size.Value) + 1) * 2;
							}
							else//Enter by user
							{
								ogm_MemPerRecord += (edit_text.Value.Length + 1) * 2;
							}
						}
						//acl 
						acl = "Predefined" + Convert.ToString(index_record);//oa_template_entry_name_text
					}
					else//UserDefined CallOut
					{
						if (null != edit_text)
						{
							ogm_MemPerRecord += (edit_text.Value.Length + 1) * 2;
						}
						//acl
						if (entry_type.Value == 0)
						{
							// entry_type 0 gives a Template placeholder and any other
							// non-predefined value a Callout one; only the placeholder's length is
							// used, and only when template_name is empty.
							acl = "Template" + Convert.ToString(index_record);
						}
						else{
							acl = "Callout" + Convert.ToString(index_record);
						}
					}
					//caller id 
					if (null != template_name)
					{
						if(!string.IsNullOrEmpty(template_name.Value))
						{
							ogm_MemPerRecord += (template_name.Value.Length + 1) * 2;//id_length;
						}
						else
						{
							// An empty template_name is charged as the placeholder's length, e.g.
							// Predefined3 costs (11 + 1) * 2 = 24 bytes.
							ogm_MemPerRecord += (acl.Length + 1) * 2;//acl.length
						}
					}
					//4 byte align
					size_Add = alignment -  ogm_MemPerRecord % alignment;
					if(ogm_MemPerRecord % alignment != 0)
					{
						ogm_MemPerRecord += size_Add;
					}
					// Records skipped by the condition above add nothing, not even
					// fixRecordMemory.
					ogm_Pool += ogm_MemPerRecord;
				}
			}
			return ogm_Pool;
		}

		/// <summary>
		/// Same walk as the Unicode estimator but with one byte per character and less counted. A
		/// record counts only if predefined or its editable_text is non-empty, names are not
		/// charged, and user-defined or callout text gets no + 1. Example: a user-defined record
		/// with text Hello gives 40 + 5 = 45, padded by 3 to 48, so a one-record set totals 408 +
		/// 48 = 456.
		/// </summary>
		private static int getOGMmemoryUsedLatin(BELVEVEX.DL.Interface.INode self)
		{
			int size_Add;
			int ogm_Mem = fixRecordMemory;//sy_heap_control_block_size
			int ogm_Pool = OGM_PoolOffset;//sy_heap_overhead_size
			BELVEVEX.DL.Interface.IRecSet thisSet = self.Parent.Parent as BELVEVEX.DL.Interface.IRecSet;
			for (int index_record = 0; index_record < thisSet.TotalNum; index_record++)
			{
				int ogm_MemPerRecord = 0;
				//每 record 有一个固定内存:size
				ogm_MemPerRecord += ogm_Mem;
				BELVEVEX.DL.Interface.IRecord recN = thisSet[index_record];
				BELVEVEX.DL.Interface.IListField entry_type = recN["entry_type"] as BELVEVEX.DL.Interface.IListField;
				BELVEVEX.DL.Interface.IStrField edit_text = recN["editable_text"] as BELVEVEX.DL.Interface.IStrField;
				if ((null != entry_type && entry_type.Value == 0x01)||(null != edit_text && !string.IsNullOrEmpty(edit_text.Value)))//PreDefined
				{
					BELVEVEX.DL.Interface.IStrField prompt_text;
					BELVEVEX.DL.Interface.IRangeField edit_size;
					if (null != entry_type && entry_type.Value == 0x01)
					{
						prompt_text = recN["prompt_text"] as BELVEVEX.DL.Interface.IStrField;
						//默认名
						if (null != prompt_text)
						{
							ogm_MemPerRecord += (prompt_text.MaxLength + 1);
						}
						//editable_text
						edit_size = recN["edit_size"] as BELVEVEX.DL.Interface.IRangeField;
						if (null != edit_text && null != edit_size)
						{
							if (edit_size.Value != 0)//Enter by manu
							{
								ogm_MemPerRecord += Convert.ToInt32(edit_size.Value) + 1;
							}
							else//Enter by user
							{
								ogm_MemPerRecord += edit_text.Value.Length + 1;
							}
						}
					}
					else//UserDefined CallOut
					{
						if (null != edit_text)
						{
							// No terminator byte is added here, unlike the predefined text above.
							ogm_MemPerRecord += edit_text.Value.Length;
						}
					}
					//4 byte align
					size_Add = alignment - ogm_MemPerRecord % alignment;
					if(ogm_MemPerRecord % alignment != 0)
					{
						ogm_MemPerRecord += size_Add;
					}
					ogm_Pool += ogm_MemPerRecord;
				}
			}
			return ogm_Pool;
		}

		/// <summary>
		/// warning if don't have enough memory used
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		/// <remarks>apply for MDC require</remarks>
		public static bool PreCheck_Constraint_Outgoing_Mail_List_outofmemory(BELVEVEX.DL.Interface.INode self)
		{
			// The capacity comes from the outbox control block's memory field and is compared with
			// the estimate for the full set. True means over capacity, and the warning has already
			// been sent; false means the data fits. Callers react to true by restoring the field's
			// previous value.
			BELVEVEX.DL.Interface.IRangeField capability = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/memory") as IRangeField;

			int memory_used = OutgoingMailList.getOGMmemoryUsed(self);
			// A total equal to the capacity passes; only a strictly larger one warns.
			if (memory_used > Convert.ToInt32(capability.Value))
			{
				self.SendWarningMessage("Outgoing Mail List", "__WarningMessage_OGM_outofmemory");
				return true;
			}

			return false;
		}

		/// <summary>
		/// if entry_type is 1
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static bool Editable_Constraint_Outgoing_Mail_List_address_type(BELVEVEX.DL.Interface.INode self)
		{
			// The address type can be chosen only for predefined records (entry_type 0x01); a
			// missing entry_type field also locks it.
			bool semiResult;
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type != null &&
				entry_type.Value == 0x01)
			{
				semiResult = true;
			}
			else
			{
				semiResult = false;
			}
			return semiResult;
		}
		public static bool PreCheck_Constraint_Outgoing_Mail_List_address_type(BELVEVEX.DL.Interface.INode self,int value)
		{
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			// Rejects address type 0 on a predefined record with a warning; any other value, or
			// any value on a non-predefined record, passes.
			if (value == 0 && entry_type.Value == 0x01)
			{
				self.SendWarningMessage("Outgoing Mail List", "__WarningMessage_OGM_AddressTypeCannotSetToEmpty");
				return false;
			}
			return true;
		}

		/// <summary>
		/// if max_ergo_out_mail_files less then count of entry_type
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		/// <remarks> apply for Limitation:MDC:memory and repeater_slot_type</remarks>
		public static bool Valid_Constraint_Outgoing_Mail_List_entry_type(BELVEVEX.DL.Interface.INode self)
		{
			// Only a switch to predefined runs the memory guard, restoring the previous value
			// between DisableDepReg and EnableDepReg when over capacity. Afterwards
			// address_type_id follows entry_type, 1 for predefined and 0 otherwise, both only
			// while IsSelfValidating. Returns true in every case, so it corrects data instead of
			// failing validation.
			BELVEVEX.DL.Interface.IListField self_listfield = self as BELVEVEX.DL.Interface.IListField;
			self.DisableDepReg();
			if (self.IsSelfValidating && self_listfield.Value == 0x01 && OutgoingMailList.PreCheck_Constraint_Outgoing_Mail_List_outofmemory(self))
			{
				self_listfield.RestoreLegacyValue();
			}
			self.EnableDepReg();
			//同步entry_type to address_type_Id
			BELVEVEX.DL.Interface.IListField address_type_Id_listfield = self.GetSibling("address_type_id") as BELVEVEX.DL.Interface.IListField;
			// entry_type is read again after the possible restore, so a restore that leaves a
			// non-predefined value sets address_type_id to 0.
			if (self.IsSelfValidating && self_listfield.Value == 0x01 && address_type_Id_listfield != null)
			{
				address_type_Id_listfield.Value = 1;
			}
			else if (self.IsSelfValidating && self_listfield.Value != 0x01 && address_type_Id_listfield != null)
			{
				address_type_Id_listfield.Value = 0;
			}
			return true;
		}
		public static bool Valid_Constraint_Outgoing_Mail_List_entry_type_milan2(BELVEVEX.DL.Interface.INode self)
		{
			// Same memory guard as the method above, but address_type_id is left untouched.
			BELVEVEX.DL.Interface.IListField self_listfield = self as BELVEVEX.DL.Interface.IListField;
			self.DisableDepReg();
			if (self.IsSelfValidating && self_listfield.Value == 0x01 && OutgoingMailList.PreCheck_Constraint_Outgoing_Mail_List_outofmemory(self))
			{
				self_listfield.RestoreLegacyValue();
			}
			self.EnableDepReg();

			return true;
		}
		/// <summary>
		/// note: here don't use the RecordSetIndex property
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		/// <remarks>[IsLegacyValue] why use this? because of the 'indexed' changed with the record reordering </remarks>
		[ConstraintMethod("OverWrite")]
		public static bool Valid_Constraint_Outgoing_Mail_List_indexed(BELVEVEX.DL.Interface.INode self)
		{
			//Constraint_Outgoing_Mail_List_indexed

			BELVEVEX.DL.Interface.IRangeField indexed = self as BELVEVEX.DL.Interface.IRangeField;

			// Rebuilds this field as a bit mask of one_touch_table rows pointing at this record.
			// Row i sets bit i when its template_message_index AbsIndex equals this record's
			// RecNum and its function_ID is 15 (OGM_TSILengthOld) for a non-predefined record or 9
			// for a predefined one. Example: matching rows 0 and 3 give 1 + 8 = 9; each row adds a
			// distinct bit, so += acts as a bitwise OR.
			BELVEVEX.DL.Interface.IListField entry_type_self = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.INode editable_text_self = self.GetSibling("editable_text");

			BELVEVEX.DL.Interface.IRecSet AutoTemplateTable = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table") as BELVEVEX.DL.Interface.IRecSet;
			int indexed_cal = 0;
			int recordnum = (self.Parent as BELVEVEX.DL.Interface.IRecord).RecNum;
			for (int index_AutoTemplate = 0; index_AutoTemplate < AutoTemplateTable.TotalNum; index_AutoTemplate++)
			{
				BELVEVEX.DL.Interface.IListField function_id = AutoTemplateTable[index_AutoTemplate, "function_ID"] as BELVEVEX.DL.Interface.IListField;
				BELVEVEX.DL.Interface.IRefField template_message_index = AutoTemplateTable[index_AutoTemplate, "template_message_index"] as BELVEVEX.DL.Interface.IRefField;
				// Rows with a negative AbsIndex never match.
				if (entry_type_self.Value != 0x01 && function_id.Value == OutgoingMailList.OGM_TSILengthOld && template_message_index.AbsIndex > -1 && template_message_index.AbsIndex == recordnum)
				{
					indexed_cal += 1 << index_AutoTemplate;
				}
				if (entry_type_self.Value == 0x01 && function_id.Value == 0x09 && template_message_index.AbsIndex > -1 && template_message_index.AbsIndex == recordnum)//prompt_id
				{
					indexed_cal += 1 << index_AutoTemplate;
				}

			}
			// The mask replaces the old value completely, so rows that no longer point here drop
			// out.
			indexed.Value = indexed_cal;
			return true;
		}


		/// <summary>
		/// if entry type is 1 and address type is 3
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static bool Editable_Constraint_Outgoing_Mail_List_MS_ISDN_Address(BELVEVEX.DL.Interface.INode self)
		{
			// Editable only for a predefined record whose address_type_id is 3; a missing sibling
			// locks it.
			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IListField address_typeid_value = self.GetSibling("address_type_id") as BELVEVEX.DL.Interface.IListField;
			if (entry_type_value != null && address_typeid_value != null
				&& entry_type_value.Value == 0x01 && address_typeid_value.Value == 0x03)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// If address_type_id index is &quot;External Number&quot; (3), address cannot be empty
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static bool Valid_Constraint_Outgoing_Mail_List_MS_ISDN_Address(BELVEVEX.DL.Interface.INode self)
		{
			BELVEVEX.DL.Interface.IStrField self_strfield = self as BELVEVEX.DL.Interface.IStrField;

			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IListField address_typeid_value = self.GetSibling("address_type_id") as BELVEVEX.DL.Interface.IListField;
			// Outside self-validation the field is also cleaned: emptied for non-predefined
			// records and for address type 1, the type that
			// Editable_Constraint_Outgoing_Mail_List_address enables. During self-validation it
			// only checks. In both modes an empty value fails on a predefined record with type 3.
			if (false == self.IsSelfValidating)
			{
				if (entry_type_value != null)
				{
					if (entry_type_value.Value != 0x01)
					{
						self_strfield.Value = string.Empty;
					}
					else
					{
						if (address_typeid_value != null &&
							address_typeid_value.Value == 0x03 &&
							string.IsNullOrEmpty(self_strfield.Value))
						{
							return false;
						}
						if (address_typeid_value != null &&
							address_typeid_value.Value == 0x01)
						{
							self_strfield.Value = string.Empty;
						}
					}
				}
			}
			else
			{
				if (string.IsNullOrEmpty(self_strfield.Value))
				{
					if (entry_type_value.Value == 0x01)
					{
						if (address_typeid_value.Value == 0x03)
						{
							return false;
						}
					}
				}
				return true;
			}
			return true;
		}

		/// <summary>
		/// checks the template name for conflicts and fills in a default name
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static bool Valid_OutGoing_Mail_List_template_name(BELVEVEX.DL.Interface.INode self)
		{
			// Three steps in order: the memory guard may restore the previous name; a non-empty
			// name equal to another record's non-empty template_name fails; then an empty name
			// gets a default Template, Predefined or Callout name followed by the 1-based record
			// number.
			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IStrField editable_text_value = self.GetSibling("editable_text") as BELVEVEX.DL.Interface.IStrField;
			BELVEVEX.DL.Interface.IStrField prompt_text_value = self.GetSibling("prompt_text") as BELVEVEX.DL.Interface.IStrField;
			BELVEVEX.DL.Interface.IStrField address_value = self.GetSibling("address") as BELVEVEX.DL.Interface.IStrField;
			BELVEVEX.DL.Interface.IStrField external_subscriber_num = self.GetSibling("external_subscriber_num") as BELVEVEX.DL.Interface.IStrField;
			BELVEVEX.DL.Interface.IRangeField edit_size_value = self.GetSibling("edit_size") as BELVEVEX.DL.Interface.IRangeField;
			BELVEVEX.DL.Interface.INode code_scheme_value = self.GetSibling("code_scheme");

			BELVEVEX.DL.Interface.IStrField template_name_self = self as BELVEVEX.DL.Interface.IStrField;
			// RecNum is 0-based; the + 1 makes default names start at 1, e.g. record 2 becomes
			// Template3, and the conflict loop subtracts it again to skip this record.
			int recordnum = ((template_name_self.Parent as BELVEVEX.DL.Interface.IRecord).RecNum) + 1;

			string acl_predefined = "Predefined";
			string acl_template = "Template";
			string acl_callout = "Callout";
			self.DisableDepReg();
			if (self.IsSelfValidating && OutgoingMailList.PreCheck_Constraint_Outgoing_Mail_List_outofmemory(self))
			{
				template_name_self.RestoreLegacyValue();
			}
			self.EnableDepReg();
			//?conflict
			BELVEVEX.DL.Interface.IRecSet thisSet = self.Parent.Parent as BELVEVEX.DL.Interface.IRecSet;
			for (int index = 0; index < thisSet.TotalNum; index++)
			{
				BELVEVEX.DL.Interface.IStrField indexField = thisSet[index, "template_name"] as BELVEVEX.DL.Interface.IStrField;
				string indexValue = indexField.Value;
				// Empty names never conflict, and the own record is skipped; string.Equals
				// compares ordinally, so names differing only in case do not conflict.
				if (!string.IsNullOrEmpty(indexValue) && index != (recordnum - 1))
				{
					if (indexValue.Equals(template_name_self.Value))
					{
						return false;
					}
				}
			}

			// A default is written only when the name is still empty and the record has content:
			// text for entry types 0 and 4; for 0x01 a prompt, text, address, a positive edit_size
			// or an external subscriber number. Otherwise it stays empty, which also lets the
			// Unicode estimator skip a blank user-defined or callout record.
			if (string.IsNullOrEmpty(template_name_self.Value))
			{
				if (null != entry_type_value && null != editable_text_value)
				{
					if (entry_type_value.Value == 0x00 && !string.IsNullOrEmpty(editable_text_value.Value))
					{
						template_name_self.Value = acl_template + recordnum;
					}
					else if (null != entry_type_value && null != editable_text_value &&
								null != prompt_text_value && null != address_value && null != edit_size_value &&
								entry_type_value.Value == 0x01)
					{
						if (!string.IsNullOrEmpty(prompt_text_value.Value) || !string.IsNullOrEmpty(editable_text_value.Value) ||
							!string.IsNullOrEmpty(address_value.Value) || edit_size_value.Value > 0)
						{
							template_name_self.Value = acl_predefined + recordnum;
						}
						else if(null != external_subscriber_num)
						{
							if(!string.IsNullOrEmpty(external_subscriber_num.Value))
							{
								template_name_self.Value = acl_predefined + recordnum;
							}
						}
					}
					else if (null != entry_type_value && null != editable_text_value && entry_type_value.Value == 0x04 && !string.IsNullOrEmpty(editable_text_value.Value))
					{
						template_name_self.Value = acl_callout + recordnum;
					}
				}
			}

			return true;
		}
		/// <summary>
		/// Entry point for the address field; passes NEW_ADDRESS so the digit-splitting rules below
		/// apply.
		/// </summary>
		public static bool Valid_Constraint_Outgoing_Mail_List_address_NewAddress(BELVEVEX.DL.Interface.INode self)
		{
			return Valid_Constraint_Outgoing_Mail_List_address(self,Address.NEW_ADDRESS);
		}
		private static bool Valid_Constraint_Outgoing_Mail_List_address(BELVEVEX.DL.Interface.INode self, Address addressNewOld)
		{
			// Always read through the Value property (proptyType 1), giving the number of trailing
			// digits taken as the SSI, or 8 when the field is missing.
			int ssiLength = OutgoingMailList.getSSILength(self,1);

			BELVEVEX.DL.Interface.IStrField self_strfield = self as BELVEVEX.DL.Interface.IStrField;
			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IListField address_typeid_value = self.GetSibling("address_type_id") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IStrField external_subscriber_num = self.GetSibling("external_subscriber_num") as BELVEVEX.DL.Interface.IStrField;


			// Outside self-validation the address is cleared for non-predefined records, and for
			// predefined ones with address_type_id 3 when an external_subscriber_num sibling
			// exists.
			if (false == self.IsSelfValidating)
			{
				if (entry_type_value != null)
				{
					if (entry_type_value.Value != 0x01)//entry_type_inc
					{
						self_strfield.Value = string.Empty;
					}
					else if (null != external_subscriber_num && null != address_typeid_value &&
					address_typeid_value.Value == 0x03)//EMaddress
					{
						self_strfield.Value = string.Empty;
					}
				}
			}

			// A predefined record needs an address when it has no external_subscriber_num field or
			// when address_type_id is 1; an empty value then fails.
			if (null != entry_type_value && entry_type_value.Value == 0x01)
			{
				if ((null == external_subscriber_num) ||
					(null != external_subscriber_num && null != address_typeid_value && address_typeid_value.Value == 0x01))
				{
					if (string.IsNullOrEmpty(self_strfield.Value))
					{
						return false;
					}
				}
			}



			// Only non-empty values are parsed, as decimal digits split from the right: the last
			// ssiLength digits are the SSI, up to 5 before them the MNC, and anything earlier the
			// MCC. Each part is range-checked and leading zeros are trimmed. Non-digit characters
			// make Convert.ToUInt32 throw FormatException instead of returning false.
			if (addressNewOld == OutgoingMailList.Address.NEW_ADDRESS && self_strfield.Value.Length > 0)
			{
				string mailaddr = self_strfield.Value;
				//1)input:123+size:1
				if (mailaddr.Length == 1)
				{
					// A single character is accepted as it stands, with no range check.
					return true;
				}
				//2）input:123454+size:8
				else if (mailaddr.Length <= ssiLength && mailaddr.Length > 1)
				{
					// With ssiLength 8, 00123 is within the SSI range and is stored as 123; 0 or
					// 000 is stored as the single digit 0.
					if (Convert.ToUInt32(mailaddr) > OutgoingMailList.OGM_SSIMax)
					{
						// On a range failure the field is emptied only during self-validation, but
						// the warning is sent and false returned in both modes.
						if (self.IsSelfValidating)
						{
							self_strfield.Value = string.Empty;
						}
						self.SendWarningMessage("Outgoing Mail List", "__WarningMessage_EmptyAddressIfInvalidNewAddress");
						return false;
					}
					if (Convert.ToUInt32(mailaddr) == 0)
					{
						self_strfield.Value = "0";
					}
					else
					{
						self_strfield.Value = mailaddr.TrimStart(new char[] { '0' });
					}
				}
				//3)input:12345454+size:8
				else if (mailaddr.Length <= ssiLength + OutgoingMailList.OGM_MNCLengthNew)
				{
					// Example with ssiLength 8: 012345678 gives MNC 0 and SSI 12345678. A zero MNC
					// is kept as one 0 digit, so the value stays 012345678; a nonzero MNC only
					// loses the leading zeros of the whole string.
					string mnc = mailaddr.Substring(0, mailaddr.Length - ssiLength);
					string ssi = mailaddr.Remove(0, mailaddr.Length - ssiLength);
					if (Convert.ToUInt32(mnc) > OutgoingMailList.OGM_MNCMax || Convert.ToUInt32(ssi) > OutgoingMailList.OGM_SSIMax)
					{
						if (self.IsSelfValidating)
						{
							self_strfield.Value = string.Empty;
						}
						self.SendWarningMessage("Outgoing Mail List", "__WarningMessage_EmptyAddressIfInvalidNewAddress");
						return false;
					}
					if (Convert.ToUInt32(mnc) == 0)
					{
						self_strfield.Value = "0" + ssi;
					}
					else
					{
						self_strfield.Value = mailaddr.TrimStart(new char[] { '0' });
					}
				}
				//4)input:1234545454+size:8
				else
				{
					// The MCC is whatever precedes the 5 MNC digits, e.g. 2620000112345678 splits
					// into 262, 00001 and 12345678, all in range; a nonzero MCC keeps the string
					// apart from leading zeros.
					string mcc = mailaddr.Substring(0, mailaddr.Length - OutgoingMailList.OGM_MNCLengthNew - ssiLength);
					string mnc = mailaddr.Substring(mcc.Length, OutgoingMailList.OGM_MNCLengthNew);
					string ssi = mailaddr.Remove(0, mailaddr.Length - ssiLength);
					if (Convert.ToUInt32(mcc) > OutgoingMailList.OGM_MCCMax || Convert.ToUInt32(mnc) > OutgoingMailList.OGM_MNCMax || Convert.ToUInt32(ssi) > OutgoingMailList.OGM_SSIMax)
					{
						if (self.IsSelfValidating)
						{
							self_strfield.Value = string.Empty;
						}
						self.SendWarningMessage("Outgoing Mail List", "__WarningMessage_EmptyAddressIfInvalidNewAddress");
						return false;
					}
					// A zero MCC is dropped: 0000000112345678 becomes 0000112345678 with the MNC's
					// own zeros kept, and if the MNC is also zero only one 0 stays, e.g.
					// 0000000012345678 becomes 012345678.
					if (Convert.ToUInt32(mcc) == 0)
					{
						self_strfield.Value = mnc + ssi;
						if (Convert.ToUInt32(mnc) == 0)
						{
							self_strfield.Value = "0" + ssi;
						}
					}
					else
					{
						self_strfield.Value = mailaddr.TrimStart(new char[] { '0' });
					}
				}
			}
			return true;
		}
		/// <summary>
		/// if entry type is 1 and address type id is 1
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static bool Editable_Constraint_Outgoing_Mail_List_address(BELVEVEX.DL.Interface.INode self)
		{
			// Editable only for predefined records. If an external_subscriber_num sibling exists,
			// it also needs address_type_id 1; without that sibling, or with address_type_id
			// missing, the field stays editable.
			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IListField address_typeid_value = self.GetSibling("address_type_id") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IStrField external_subscriber_num = self.GetSibling("external_subscriber_num") as BELVEVEX.DL.Interface.IStrField;
			if (entry_type_value != null && entry_type_value.Value == 1)
			{
				if ((null != external_subscriber_num) && (null != address_typeid_value) && (address_typeid_value.Value == 1))
				{
					return true;
				}
				else if ((null != external_subscriber_num) && (null != address_typeid_value) && (address_typeid_value.Value != 1))
				{
					return false;
				}
				else if (null == external_subscriber_num)
				{
					return true;
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Decides whether code_scheme may be changed from its current value. Under 0x1A it is
		/// locked while either text fails CodepageUtil.IsLatin1String, which is what prompt_isAscii
		/// and editable_isAscii record. Under Latin-1 it is locked while the prompt exceeds 6
		/// characters or the text exceeds 70 (62 for predefined); 6 and 70 are the limits the
		/// MaxLength methods give under 0x1A. Other schemes stay editable.
		/// </summary>
		public static bool Editable_Constraint_Outgoing_Mail_List_code_scheme(BELVEVEX.DL.Interface.INode self)
		{
			/*apply for 
				PR13635:Outgoing Mail List Validations, 
				FT_Revision_Level_3.1_(FTR_5),_Release_S2R3,_13May08
				Below is based on U8688R141-3.xls
			 */
			bool prompt_isAscii = false;
			bool editable_isAscii = false;
			BELVEVEX.DL.Interface.IListField code_scheme_field = self as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IStrField prompt_text_field = self.GetSibling("prompt_text") as BELVEVEX.DL.Interface.IStrField;
			BELVEVEX.DL.Interface.IStrField editable_text_field = self.GetSibling("editable_text") as BELVEVEX.DL.Interface.IStrField;
			BELVEVEX.DL.Interface.IListField entry_type_field = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			// Null or empty texts count as length 0 in the Latin-1 limits.
			int promptlength = string.IsNullOrEmpty(prompt_text_field.Value) ? 0 : prompt_text_field.Value.Length;
			int editablelength = string.IsNullOrEmpty(editable_text_field.Value) ? 0 : editable_text_field.Value.Length;
			if (!CodepageUtil.IsLatin1String(prompt_text_field.Value))
			{
				prompt_isAscii = true;
			}
			if(!CodepageUtil.IsLatin1String(editable_text_field.Value))
			{
				editable_isAscii = true;
			}

			if (code_scheme_field.Value == (int)OutgoingMailList.CodeScheme.cs_ISO_10646_1_UCS2_16bit)
			{
				if (prompt_isAscii || editable_isAscii)
				{
					return false;
				}
			}
			if (code_scheme_field.Value == (int)OutgoingMailList.CodeScheme.cs_8bit_ISO_8859_1_Latin_1)
			{
				if (promptlength > 6 ||
				(entry_type_field.Value != (int)OutgoingMailList.TemplateType.PreDefined && editablelength > 70) ||
				(entry_type_field.Value == (int)OutgoingMailList.TemplateType.PreDefined && editablelength > 62))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Limits by entry type and scheme: predefined 61 under 0x1A else 124, others 70 under 0x1A
		/// else 140. Max_Constraint_Outgoing_Mail_List_edit_size returns the same four numbers, so
		/// edit_size never exceeds what the text may hold.
		/// </summary>
		public static int MaxLength_Constraint_Outgoing_Mail_List_editable_text(BELVEVEX.DL.Interface.INode self)
		{
			BELVEVEX.DL.Interface.IListField code_scheme = self.GetSibling("code_scheme") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type_value != null && entry_type_value.Value == 0x01)
			{ 
				if(null != code_scheme && code_scheme.Value == 0x1A)
				{
					return 61;
				}
				return OutgoingMailList.OGM_PreDefinedMaxEditSize;
			}
			else
			{
				if (null != code_scheme && code_scheme.Value == 0x1A)
				{
					return 70;
				}
				return OutgoingMailList.OGM_UserDefinedMaxEditSize;
			}
		}

		public static bool Valid_Constraint_Outgoing_Mail_List_editable_text(BELVEVEX.DL.Interface.INode self)
		{
			// Normalises editable_text in a fixed order: memory guard, cut to edit_size for
			// predefined records, trailing-space trim for others, a character check against
			// edit_type that empties the whole text on any bad character, and finally a cut to
			// MaxLength that also rewrites edit_size. Always returns true, repairing the value
			// rather than rejecting it.
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IRangeField edit_size = self.GetSibling("edit_size") as BELVEVEX.DL.Interface.IRangeField;
			BELVEVEX.DL.Interface.IListField edit_type = self.GetSibling("edit_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IStrField edit_text = self as BELVEVEX.DL.Interface.IStrField;
			int editType = edit_type.Value;//存储前edit_type的值
			self.DisableDepReg();
			if (self.IsSelfValidating && OutgoingMailList.PreCheck_Constraint_Outgoing_Mail_List_outofmemory(self))
			{
				edit_text.RestoreLegacyValue();
			}
			self.EnableDepReg();

			//如果是predefine类型，如果在管理器输入这里的editablesize就会被强制成相应的字长
			if (entry_type != null && edit_size != null && edit_type != null && entry_type.Value == 0x01 && edit_size.Value > 0 && edit_text.Value.Length > edit_size.Value)
			{
				// Example: edit_size 5 and text 1234567 on a predefined record leave 12345 and
				// send a warning; edit_size 0 means no cut here.
				edit_text.Value = edit_text.Value.Substring(0, Convert.ToInt32(edit_size.Value));
				self.SendWarningMessage("Outgoing Mail List", "__WarningMessage_CutTheCharactorsAccordingToEditSize"); //16.14.3.28
			}
			char[] trimChar = { ' ' };
			// Only non-predefined text loses trailing spaces; predefined text keeps them.
			if (null != entry_type && entry_type.Value != 0x01)
			{
				edit_text.Value = edit_text.Value.TrimEnd(trimChar);
			}
			//根据edit_type确保输入的内容合法,否则清空
			bool isSuitEditType = true;
			// Numeric allows only characters for which char.IsDigit is true, and Mixed also allows
			// * and #; AlphaNumeric or any other value skips the check. E.g. 12*# passes Mixed but
			// 12a empties the field. char.IsDigit also accepts Unicode decimal digits outside 0-9.
			if (editType == (int)OutgoingMailList.EditType.Numeric)
			{
				string str2check = edit_text.Value;
				char chartocheck;
				for (int i = 0; i < str2check.Length; i++)
				{
					chartocheck = str2check[i];
					if (!(char.IsDigit(chartocheck)))
					{
						isSuitEditType = false;
						break;
					}
				}
			}
			else if (editType == (int)OutgoingMailList.EditType.Mixed)
			{
				string str2check = edit_text.Value;
				char chartocheck;
				for (int i = 0; i < str2check.Length; i++)
				{
					chartocheck = str2check[i];
					if (!(char.IsDigit(chartocheck) || chartocheck == '*' || chartocheck == '#'))
					{
						isSuitEditType = false;
						break;
					}
				}
			}
			if (!isSuitEditType)
			{
				edit_text.Value = string.Empty;
			}


			//截断editable_text中字符，使字符串长度与最大长度相容
			if (edit_text.Value.Length > edit_text.MaxLength)
			{
				// edit_size is then set to the new length, keeping both fields consistent for the
				// memory estimate.
				edit_text.Value = edit_text.Value.Substring(0, edit_text.MaxLength);
				edit_size.Value = edit_text.Value.Length;
				self.SendWarningMessage("Outgoing Mail List", "__WarningMessage_OGM_CutEditableText");
			}
			return true;
		}
		/// <summary>
		/// Upper bound for edit_size as a double, with the same four limits as
		/// MaxLength_Constraint_Outgoing_Mail_List_editable_text.
		/// </summary>
		public static double Max_Constraint_Outgoing_Mail_List_edit_size(BELVEVEX.DL.Interface.INode self)
		{
			BELVEVEX.DL.Interface.IListField code_scheme = self.GetSibling("code_scheme") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type_value != null && entry_type_value.Value == 0x01)
			{
				if (null != code_scheme && code_scheme.Value == 0x1A)
				{
					return 61;
				}
				return 124;
			}
			else
			{
				if (null != code_scheme && code_scheme.Value == 0x1A)
				{
					return 70;
				}
				return 140;
			}
		}
		/// <summary>
		/// apply for MiniFactorySUP_N141 ____ MiniFactorySUP_N38
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static bool Valid_Constraint_Outgoing_Mail_List_edit_size(BELVEVEX.DL.Interface.INode self)
		{
			// After the memory guard, edit_size becomes the text length when it is 0 and text
			// exists, and always for non-predefined records, so only a predefined record can hold
			// a nonzero size that differs from its text. Example: a user-defined record with text
			// Hello gets edit_size 5.
			BELVEVEX.DL.Interface.IRangeField edit_size = self as BELVEVEX.DL.Interface.IRangeField;
			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			BELVEVEX.DL.Interface.IStrField edit_text = self.GetSibling("editable_text") as BELVEVEX.DL.Interface.IStrField;
			self.DisableDepReg();
			if (self.IsSelfValidating && OutgoingMailList.PreCheck_Constraint_Outgoing_Mail_List_outofmemory(self))
			{
				edit_size.RestoreLegacyValue();
			}
			self.EnableDepReg();
			if ((null != edit_text && edit_size.Value == 0d && !string.IsNullOrEmpty(edit_text.Value)) || (null != entry_type_value && entry_type_value.Value != 0x01))
			{
				edit_size.Value = edit_text.Value.Length;
			}
			return true;
		}
		public static bool Editable_Constraint_Outgoing_Mail_List_edit_size(BELVEVEX.DL.Interface.INode self)
		{
			// Only predefined records let the user set edit_size; for others
			// Valid_Constraint_Outgoing_Mail_List_edit_size derives it from the text.
			BELVEVEX.DL.Interface.IListField entry_type_value = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type_value != null && entry_type_value.Value == 0x01)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public static bool Valid_Constraint_Outgoing_Mail_List_edit_type(BELVEVEX.DL.Interface.INode self)
		{
			// Non-predefined records always get edit_type 2, EditType.AlphaNumeric, so their text
			// passes the character check unchanged.
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type != null && entry_type.Value != 0x01)
			{
				(self as BELVEVEX.DL.Interface.IListField).Value = 2;
			}
			return true;
		}

		public static bool Editable_Constraint_Outgoing_Mail_List_edit_type(BELVEVEX.DL.Interface.INode self)
		{
			// edit_type is editable only for predefined records; a missing entry_type field locks
			// it.
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type != null && entry_type.Value == 0x01)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public static bool Valid_Constraint_Outgoing_Mail_List_prompt_id(BELVEVEX.DL.Interface.INode self)
		{
			// prompt_id is reset to 0 on any non-predefined record; a predefined record keeps its
			// value.
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type != null && entry_type.Value != 0x01)
			{
				(self as BELVEVEX.DL.Interface.IRangeField).Value = 0;
			}
			return true;
		}

		public static bool Editable_Constraint_Outgoing_Mail_List_prompt_id(BELVEVEX.DL.Interface.INode self)
		{
			// prompt_id is editable only for predefined records.
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type != null && entry_type.Value == 0x01)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public static int MaxLength_Constraint_Outgoing_Mail_List_prompt_text(BELVEVEX.DL.Interface.INode self)
		{
			// Prompt limit: 6 characters under scheme 0x1A, otherwise OGM_PromptTextLengthMax, 12.
			BELVEVEX.DL.Interface.IListField code_scheme = self.GetSibling("code_scheme") as BELVEVEX.DL.Interface.IListField;
			if (null != code_scheme && code_scheme.Value == 0x1A)
			{
				return 6;
			}
			else
			{
				return OutgoingMailList.OGM_PromptTextLengthMax;
			}
		}
		public static bool Valid_Constraint_Outgoing_Mail_List_prompt_text(BELVEVEX.DL.Interface.INode self)
		{
			// Clears the prompt on any non-predefined record, in line with prompt_id and edit_type
			// being reset above.
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type != null && entry_type.Value != 0x01)
			{
				(self as BELVEVEX.DL.Interface.IStrField).Value = string.Empty;
			}
			return true;
		}

		public static bool Editable_Constraint_Outgoing_Mail_List_prompt_text(BELVEVEX.DL.Interface.INode self)
		{
			// prompt_text is editable only for predefined records; a missing entry_type field
			// locks it.
			BELVEVEX.DL.Interface.IListField entry_type = self.GetSibling("entry_type") as BELVEVEX.DL.Interface.IListField;
			if (entry_type != null && entry_type.Value == 0x01)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
	#endregion // Constraint_Outgoing_Mail_List
}
