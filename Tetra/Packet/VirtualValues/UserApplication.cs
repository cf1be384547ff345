namespace Tetra.Packet.VirtualValues
{
	using BELVEVEX.DL;
	using BELVEVEX.DL.Interface;
	using BELVEVEX.ResourceManager;
	using System;
	using System.Text;
	using Tetra.Packet.Constraints;
	using Tetra.ProfileHandler;

	/// <summary>
	/// Static getters and setters for virtual fields; each takes the virtual field as self and
	/// resolves values from the real codeplug fields or from the record number of its parent.
	/// </summary>
	public static class UserApplication
	{
		public static object Get_RMS_digit_key(IField self)
		{
			IRecord parent = self.Parent as IRecord;
			if (parent == null)
			{
				// When the field is not inside a record, 255 stands in for the record number.
				return 255;
			}
			else
			{
				return parent.RecNum;
			}
		}
		public static object Get_Sub_Address_Prefix(IField self)
		{
			IRangeField prefixField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/sub_address_prefix") as IRangeField;
			if (prefixField != null)
			{
				// The stored prefix is a character code; a code outside 0..255 gives an empty
				// string, and ASCIIEncoding turns codes above 127 into '?'.
				return Chr(Convert.ToInt32(prefixField.CPValue));
			}
			return string.Empty;
		}
		public static void Set_Sub_Address_Prefix(IField self, object val)
		{
			IRangeField prefixField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/sub_address_prefix") as IRangeField;
			// Only a one-character string maps to a code; any other length stores 0. A null val
			// throws here.
			int value = Asc(val.ToString());
			prefixField.CPValue = value;
		}

		private static int Asc(string character)
		{
			// Characters outside ASCII encode as '?', so they store 63.
			if (character.Length == 1)
			{
				ASCIIEncoding asciiEncoding = new ASCIIEncoding();
				int intAsciiCode = (int)asciiEncoding.GetBytes(character)[0];
				return (intAsciiCode);
			}
			else
			{
				return (0);
			}
		}
		private static string Chr(int asciiCode)
		{
			if (asciiCode >= 0 && asciiCode <= 255)
			{
				ASCIIEncoding asciiEncoding = new ASCIIEncoding();
				byte[] byteArray = new byte[] { (byte)asciiCode };
				return asciiEncoding.GetString(byteArray);
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Read value from ADD_table
		/// </summary>
		public static object Get_Audio_ADD_Table_Version_Number(IField self)
		{
			//get recNum
			IRecord record = self.Parent as IRecord;
			//get real field and return its value
			return (self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[" + Convert.ToString(record.RecNum) + "]/Version_Number") as IRangeField).CPValue;
		}
		/// <summary>
		/// Write value to ADD_table
		/// </summary>
		public static void Set_Audio_ADD_Table_Version_Number(IField self, object value)
        {
			//get recNum
			IRecord record = self.Parent as IRecord;
            // Records numbered below 97 are read-only here; writes to them are dropped without
            // notice.
            if (record.RecNum < 97)
            {
                return;
            }
			//set real field to its new value
			(self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[" + Convert.ToString(record.RecNum) + "]/Version_Number") as IRangeField).CPValue = value;
        }
		/// <summary>
		/// Get virtual field_name for Audio_ADD_Table by enumerating the model_number field value with non empty value of Audio_ADD_Table
		/// </summary>
		public static object Get_Audio_ADD_Table_Field_Name(IField self)
        {
			// Numbering counts only records with a non-empty model_number, so gaps are skipped:
			// models in records 0, 2 and 5 are named Accessory 1, 2 and 3.
			int accessoryStartNumber = 0;
			IStrField userInputField = self as IStrField;
			// Every call renames all used ADD_table records as a side effect, not only the record
			// that asked.
			IRecSet recSetAddTable = ((INode)(self.Document.Root)).GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
			for (int i = 0; i < recSetAddTable.TotalNum; i++)
			{
				IField modelNameField = recSetAddTable[i, "model_number"];
				if (modelNameField != null && !string.IsNullOrEmpty(Convert.ToString(modelNameField.CPValue)))
				{
					accessoryStartNumber++;
					(recSetAddTable[i, "virtual_field_name"] as IStrField).Value = "Accessory " + Convert.ToString(accessoryStartNumber); ;				}
			}
			// The returned value is this field's own Value, which the loop above may just have
			// set.
			return Convert.ToString(userInputField.Value);
		}

		public static object Get_Audio_ADD_Table_Model_Number(IField self)
		{
			//get recNum
			IRecord record = self.Parent as IRecord;
			//get real field and return its value
			IStrField realField = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[" + Convert.ToString(record.RecNum) + "]/model_number") as IStrField;
			if (realField != null)
            {
				return realField.CPValue as string;
            }
            else
            {
				return string.Empty;
            }
		}

		//RLR SLR virtual param hz value
		public static object Get_RLR_SLR_Param_Hz(IField self)
        {
			// Fourteen frequencies in Hz, one per record; the record number is the index, so
			// record 7 gives 1000.
			uint[] RLR_SLR_Param_freqs = new uint[] 
			{ 
				200, 
				250, 
				315, 
				400, 
				500, 
				630, 
				800, 
				1000, 
				1250, 
				1600,
				2000, 
				2500, 
				3150, 
				4000
			}; 
			IRecord record = self.Parent as IRecord;
			if (record.RecNum < RLR_SLR_Param_freqs.Length)
            {
				return RLR_SLR_Param_freqs[record.RecNum];
            }
			// Records past the end of the table get 0.
			return 0;//default value
        }

		//virtual resolve method - Audio_GCAI_Lookup_Table
		/// <summary>
		/// Get virtual field_name for GCAI by enumerating the assigned_accessory field value of GCAI
		/// </summary>
		public static object Get_Audio_GCAI_Lookup_Table_Field_Name(IField self)
		{
			IStrField userInputField = self as IStrField;
			int accessoryNumber = ((userInputField).Parent as IRecord).RecNum;
			// Record numbers start at 0 while labels start at 1, so record 0 is Accessory 1.
			string virtualName = "Accessory " + Convert.ToString(accessoryNumber + 1);//we should start with 1
			return virtualName;
		}

		/// <summary>
		/// Get virtual default value for Callout tone remark.
		/// 0-15 is for each severity level's remark, 16 for test, 17 for fallback
		/// </summary>
		public static object Get_CallOutTones_remark(IField self)
		{
			IStrField userInputField = self as IStrField;
			int index = (userInputField.Parent as IRecord).RecNum;
			string value = string.Empty;
			// Records 0..15 get the severity level written as four binary digits, so record 5
			// gives 0101 in the format string.
			if (index < 16)
			{
				string baseString = ResourceServiceSingleton.LanguageResource().GetString("Value_Callout_Severity_Description_Number");
				string strIndex = Convert.ToString(index, 2);
				if (strIndex.Length < 4)
                {
					// value is still empty here, so the pad width is always 4.
					strIndex = strIndex.PadLeft(4 - value.Length, '0');
                }
				value = string.Format(baseString, strIndex);
			}
			else if (index == 16)
			{
				value = ResourceServiceSingleton.LanguageResource().GetString("Value_Callout_Severity_Description_Test");
			}
			else if (index == 17)
			{
				value = ResourceServiceSingleton.LanguageResource().GetString("Value_Callout_Severity_Description_Fallback");
			}
			return value;
		}

		/// <summary>
		/// Get virtual default value for Callout tone level.
		/// 0-15 is for each severity level, 16 for test, 17 for fallback
		/// </summary>
		public static object Get_CallOutTones_level(IField self)
		{
			string value = string.Empty;
			int index = ((self as IStrField).Parent as IRecord).RecNum;
			// Indexes above 17 fall through all branches and return an empty string.
			if (index < 16)
			{
				value = string.Format(ResourceServiceSingleton.LanguageResource().GetString("Value_Callout_Severity_Level_Number"), index);
			}
			else if (index == 16)
			{
				value = ResourceServiceSingleton.LanguageResource().GetString("Value_Callout_Severity_Level_Test");
			}
			else if (index == 17)
			{
				// The fallback text is formatted with the index, which is always 17 in this
				// branch.
				value = string.Format(ResourceServiceSingleton.LanguageResource().GetString("Value_Callout_Severity_Level_Fallback"), index);
			}
			return value;
		}


		/// <summary>
		/// Read value from Audio_GCAI_Lookup_Table Supported_Earpiece virtual field.
		/// gcai_lookup_table set has assigned_accessory & assigned_earpiece string fields and supported_accessory & supported_earpiece list fields
		/// </summary>
		public static object Get_Audio_GCAI_Lookup_Table_Supported_Earpiece(IField self)
		{
			// Returns the index of the record whose model_number matches this record's assigned
			// earpiece, in the same way a list field returns its enumerator; 255 means no match.
			int recNum =  ((self as IListField).Parent as IRecord).RecNum;
			IRecSet set = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
			if (set == null)
			{
				return 255;//empty value
			}
			IStrField assignedEarpiecField = set[recNum, "assigned_earpiece"] as IStrField;
			if (assignedEarpiecField == null)
			{
				return 255;//empty value
			}
			// A leading character 255 marks an unset earpiece string, the same as an empty one.
			if (string.IsNullOrEmpty(assignedEarpiecField.CPValue as string) || (assignedEarpiecField.CPValue as string)[0] == 255)
			{
				return 255;//empty value
			}
			IStrField supportedEarpieceField = null;
			// The first matching record wins if several hold the same model number.
			for (int i = 0; i < set.TotalNum; i ++)
			{
				supportedEarpieceField = set[i, "model_number"] as IStrField;
				if (supportedEarpieceField != null && 
					!string.IsNullOrEmpty(supportedEarpieceField.CPValue as string) && 
					supportedEarpieceField.CPValue as string == assignedEarpiecField.CPValue as string)
				{
					return i;//like list field, return enumerator value
				}
			}
			return 255;//empty value
		}

		/// <summary>
		/// Write value to Audio_GCAI_Lookup_Table Supported_Earpiece virtual field.
		/// gcai_lookup_table set has assigned_accessory & assigned_earpiece string fields and supported_accessory & supported_earpiece list fields
		/// </summary>
		public static void Set_Audio_GCAI_Lookup_Table_Supported_Earpiece(IField self, object val)
		{
			int recNum = ((self as IListField).Parent as IRecord).RecNum;
			IRecSet set = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
			if (set == null)
			{
				return;
			}
			IStrField assignedEarpieceField = set[recNum, "assigned_earpiece"] as IStrField;
			if (assignedEarpieceField == null)
			{
				return;
			}
			// An index past the set, such as the 255 used for empty, resets the assigned earpiece
			// to its default in both Value and CPValue.
			if ((self as IListField).Value >= set.TotalNum)
			{
				assignedEarpieceField.Value = assignedEarpieceField.Default;
				assignedEarpieceField.CPValue = assignedEarpieceField.Default;
				return;
			}
			IStrField supportedEarpieceField = set[(self as IListField).Value, "model_number"] as IStrField;
			// Only a named earpiece is copied; an empty model or one starting with character 255
			// leaves the assigned earpiece as it was.
			if (supportedEarpieceField != null && !string.IsNullOrEmpty(supportedEarpieceField.Value) && (supportedEarpieceField.CPValue as string)[0] != 255)
			{
				assignedEarpieceField.CPValue = supportedEarpieceField.Value;
				assignedEarpieceField.Value = supportedEarpieceField.Value;
			}//if invalid earpiece then will not save, since we don't know its identity name
		}
	}
}
