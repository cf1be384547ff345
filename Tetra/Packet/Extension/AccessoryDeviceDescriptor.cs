/*
 * Loads an accessory device descriptor (ADD) from an encrypted text file or from a row of the
 * codeplug's ADD_table, and writes file-based ones back into the codeplug. File text is decrypted,
 * checked by VerifyADDContents and parsed by ParseKeyInfoFromADDContents into model number, model
 * type, accessory type and version. WriteToCodeplug maps each "path value;" line onto the
 * ADD_table row chosen by the caller or taken from a shared list of empty indexes, then runs the
 * migration handler. Line splitting and bracket removal come from
 * AccessoryDeviceDescriptorUtility.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.CP;
using Tetra.FileHandler;

namespace Tetra.Packet.Extension
{
    public partial class AccessoryDeviceDescriptor
    {
        private string _model_number;
        private byte _model_type;
        private byte _accessory_type;
        private byte _version_number;
        /// <summary>
        /// Set to FROM_FILE by the content constructor and to FROM_CODEPLUG by
        /// LoadKeyInfoFromCodeplug; PrepareCPVContent and WriteToCodeplug act only on FROM_FILE.
        /// </summary>
        private ADDTypeEnum _add_type;
        private string _file_name;
        private ADDTypeChange _addTypeChange;
        /// <summary>
        /// Optional; WriteToCodeplug calls it only after a successful write and skips it when null.
        /// </summary>
        private IADDTypeMigrationHandler _migrationHandler;

        //Set the Add_table [index_of_place]: which place this can be placed into codeplug 
        private int _index_of_place_in_cp = -1;

        //This Add is empty of not: true if not have the Model and is empty
        private bool _empty_add = true;

        /// <summary>
        /// Starts empty rather than null, so the Length checks in the parsing and writing methods
        /// see zero and return their failure value.
        /// </summary>
        private string _add_content = "";

        public AccessoryDeviceDescriptor()
        {
        }

        public AccessoryDeviceDescriptor(string addContent)
        {
            // No key info is filled here; LoadAddFromFile runs VerifyADDContents and then
            // ParseKeyInfoFromADDContents to set the model fields.
            ADDContents = addContent;
            IndexOfPlace = -1;
            ADDType = ADDTypeEnum.FROM_FILE;
        }

        public string ModelNumber
        {
            get { return _model_number; }
            set { _model_number = value; }
        }

        /// <summary>
        /// Model number after formating '\0'
        /// </summary>
        public string FormatModelNumber
        {
            get
            {
                // Cuts everything from the first NUL character, so a stored "AB\0\0" reads as
                // "AB"; ModelNumber itself keeps the padding.
                string formatModel = _model_number;
                int idx = formatModel.IndexOf("\0", StringComparison.Ordinal);
                if (idx >= 0)
                {
                    formatModel = formatModel.Remove(idx);
                }
                return formatModel;
            }
        }

        public byte ModelType
        {
            get { return _model_type; }
            set { _model_type = value; }
        }

        public byte AccessoryType
        {
            get { return _accessory_type; }
            set { _accessory_type = value; }
        }

        public byte VersionNumber
        {
            get { return _version_number; }
            set { _version_number = value; }
        }

        public int IndexOfPlace
        {
            get { return _index_of_place_in_cp; }
            set { _index_of_place_in_cp = value; }
        }

        public bool EmptyADD
        {
            get { return _empty_add; }
            set { _empty_add = value; }
        }

        internal string ADDContents
        {
            get { return _add_content; }
            set { _add_content = value; }
        }

        internal ADDTypeEnum ADDType
        {
            get { return _add_type; }
            set { _add_type = value; }
        }

        public string FileName
        {
            get { return _file_name; }
            set { _file_name = value; }
        }

        /// <summary>
        /// Indicates ADD type change in next generation codeplugs.
        /// </summary>
        public ADDTypeChange ADDTypeChange
        {
            get { return _addTypeChange; }
            set { _addTypeChange = value; }
        }

        /// <summary>
        /// Handler migrating the ADD type after the ADD was written into the codeplug.
        /// </summary>
        public IADDTypeMigrationHandler MigrationHandler
        {
            get { return _migrationHandler; }
            set { _migrationHandler = value; }
        }

        /// <summary>
        /// Check if ADD file contains keyInfomation
        /// This memebers are Model_Number, Model_Type, Accessory_Type, Version_Number
        /// </summary>
        /// <param name="lstFields"></param>
        /// <returns></returns>
        private bool KeyInfoExists(string[] lstFields)
        {
            //Check all key members, such as "Model_Number","Model_Type","Accessory_Type" "Version_Number"
            bool modelExists = false, modelTypeExists = false, accTypeExists = false, versionExists = false;

            //Const array size always small, use for loop
            for (int i = 0; i < lstFields.Length; ++i)
            {
                // Each field gets a leading "/", loses its first "[n]" and has dots turned into
                // slashes, so "cp_all_t.cp_hwconst_block.hwconst_data.ADD_table[0].model_type 3;"
                // becomes ".../ADD_table/model_type 3;". The checks below are case-insensitive
                // substring searches, so the trailing value does not matter.
                string fieldPath = ("/" + lstFields[i]);
                fieldPath = AccessoryDeviceDescriptorUtility.RemoveBracket(fieldPath).Replace('.', '/');
                if (fieldPath.IndexOf("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_number", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    modelExists = true;
                }
                if (fieldPath.IndexOf("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_type", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    modelTypeExists = true;
                }
                if (fieldPath.IndexOf("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/accessory_type", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    accTypeExists = true;
                }
                if (fieldPath.IndexOf("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/Version_Number", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    versionExists = true;
                }
            }
            //All the key info need exist
            return (modelExists && modelTypeExists && accTypeExists && versionExists);
        }

        /// <summary>
        /// Verify the contents of the ADD
        /// </summary>
        /// <returns></returns>
        internal bool VerifyADDContents()
        {
            // Three rules must all hold: every line lies under ADD_table, no field path appears
            // twice, and all four key fields are present.
            if (ADDContents.Length <= 0) return false;

            //Lines are seperated by "\r\n"
            string[] addLines = ADDContents.Split(new string[] { AccessoryDeviceDescriptorUtility.LineSeparator },
                StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < addLines.Length; i++)
            {
                //eg. cp_all_t/cp_dsp_block/dsp_data/audio_params/mic_acl_curve[0] -1,-1,-1,-1,-1,1,4,7,10,12,13,14,15,15,16;
                string curField = "/" + addLines[i].Replace(".", "/");  //So replace '.' with '/'
                // A line from any other table fails the whole file, which is why
                // AccessoryDeviceDescriptorWithMbc moves the mbc_parameters_accy lines into
                // separate MBC content before storing ADDContents.
                if (curField.IndexOf("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    //This line does not belong to the ADD table
                    return false;
                }
                // The inner loop also visits line i itself, so each field matches once; a second
                // match means another line names the same field. Rows are ignored and case does
                // not count, so "ADD_table[0].model_type 3;" and "ADD_table[1].Model_Type 4;"
                // clash.
                int dupCount = 0;	//Count the duplicate filed
                for (int j = 0; j < addLines.Length; j++)
                {
                    // Each side is cut at its first space so only paths are compared; both carry
                    // the same leading "/".
                    string refFieldPath = AccessoryDeviceDescriptorUtility.RemoveBracket((curField.Substring(0, curField.IndexOf(" ", StringComparison.Ordinal))).Trim());
                    string newFieldPath = AccessoryDeviceDescriptorUtility.RemoveBracket(("/" + addLines[j].Replace(".", "/").Substring(0, addLines[j].IndexOf(" ", StringComparison.Ordinal)).Trim()));

                    if (string.Equals(refFieldPath, newFieldPath, StringComparison.OrdinalIgnoreCase))
                    {
                        dupCount++;
                        if (dupCount >= 2)
                        {
                            //There are two or more same field in this file
                            return false;
                        }
                    }
                }
            }

            //Check key info exists after to check all lines in this file
            return KeyInfoExists(addLines);
        }

        /// <summary>
        /// Returns the part after tablePath and its following "/", or null when fieldPath does not
        /// start with tablePath (case-insensitive).
        /// </summary>
        private static string GetTableSubPath(string fieldPath, string tablePath)
        {
            if (fieldPath.IndexOf(tablePath, StringComparison.OrdinalIgnoreCase) == 0)
            {
                //Get the field path without table path, for example, input : /cp_all_t/cp_conv_radio_block/conv_data/general_setting/application_type
                //                                                     output: general_setting/application_type
                return fieldPath.Substring(tablePath.Length + 1);
            }
            return null;
        }

        /// <summary>
        /// For "{ 65 66 0 0 };" the text from ';' on is dropped, the numbers between the braces are
        /// split on single spaces into bytes 65, 66, 0, 0, decoded as ASCII to "AB\0\0" and cut at
        /// the first NUL to give "AB". Each number must be 0 to 255.
        /// </summary>
        private static string FormatStringValue(string valueString)
        {
            //Remove after ;
            if (valueString.IndexOf(";", StringComparison.Ordinal) >= 0)
            {
                valueString = valueString.Remove(valueString.IndexOf(";", StringComparison.Ordinal));
            }

            int startIndex = valueString.IndexOf("{", StringComparison.Ordinal);
            valueString = valueString.Substring(startIndex + 1);
            valueString = valueString.Remove(valueString.IndexOf("}", StringComparison.Ordinal));
            string[] strArray = (valueString.Trim()).Split(new char[] { ' ' });

            byte[] bytes = new byte[strArray.Length];
            for (int i = 0; i < strArray.Length; i++)
            {
                byte tmp = Convert.ToByte(strArray[i]);
                bytes[i] = tmp;
            }
            string subStr = Encoding.ASCII.GetString(bytes);
            int indexEnd = subStr.IndexOf("\0", StringComparison.Ordinal);
            if (indexEnd >= 0)
            {
                subStr = subStr.Remove(indexEnd);
            }
            return subStr;
        }

        /// <summary>
        /// Expects a scalar ending in ';', as in "3;" or " 3 ;", and returns the number before it
        /// as a byte in the range 0 to 255.
        /// </summary>
        private byte GetByteValue(string valueString)
        {
            valueString = valueString.Remove(valueString.IndexOf(";", StringComparison.Ordinal));
            valueString = valueString.Trim();
            return Convert.ToByte(valueString);
        }

        /// <summary>
        /// Parse KeyInfo from the contents, key info contains :Model_Number, Model_Type, Accessory_Type, Version_Number
        /// </summary>
        /// <returns></returns>
        internal bool ParseKeyInfoFromADDContents()
        {
            // Fills the key properties from the four ADD_table fields it recognizes; other lines
            // are skipped, and an absent field leaves its property unchanged. It fails when a line
            // has no space between path and value or the model number is blank. LoadAddFromFile
            // calls it only after VerifyADDContents has passed.
            if (ADDContents.Length <= 0) return false;
            string[] addLines = ADDContents.Split(new string[] { AccessoryDeviceDescriptorUtility.LineSeparator },
                                     StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < addLines.Length; i++)
            {
                //eg. cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/accessory_type[0] 3;
                string curField = addLines[i];
                if (!AccessoryDeviceDescriptorUtility.SplitFieldPathAndValue(curField, out curField, out string value))
                {
                    return false;
                }
                curField = "/" + curField.Replace(".", "/");  //So replace '.' with '/'

                //Model Number
                if (string.Equals(curField.Trim().ToUpper(CultureInfo.InvariantCulture),
                    "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_number".Trim().ToUpper(CultureInfo.InvariantCulture)))
                {
                    // Upper-casing both sides makes the match case-insensitive; a model number
                    // that decodes to empty or spaces rejects the file.
                    ModelNumber = FormatStringValue(value);
                    if (string.IsNullOrEmpty(ModelNumber.Trim())) return false;
                }

                //Model Type
                if (string.Equals(curField.Trim().ToUpper(CultureInfo.InvariantCulture),
                    "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_type".Trim().ToUpper(CultureInfo.InvariantCulture)))
                {
                    ModelType = GetByteValue(value);
                }

                //Accessory Type
                if (string.Equals(curField.Trim().ToUpper(CultureInfo.InvariantCulture),
                    "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/accessory_type".Trim().ToUpper(CultureInfo.InvariantCulture)))
                {
                    AccessoryType = GetByteValue(value);
                }

                //Version_Number
                if (string.Equals(curField.Trim().ToUpper(CultureInfo.InvariantCulture),
                    "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/Version_Number".Trim().ToUpper(CultureInfo.InvariantCulture)))
                {
                    VersionNumber = GetByteValue(value);
                }
            }
            return true;
        }

        /// <summary>
        /// Decrypt the file data encrypted by DBF
        /// </summary>
        /// <param name="dataBuf">The encrypted buffer</param>
        public static void DecryptFileData(byte[] dataBuf)
        {
            // The caller's array is decrypted in place and holds the plain bytes afterwards.
            TetraFileHandlerUtil.DecryptDBFFile(dataBuf);
        }

        /// <summary>
        /// Get content from file buffer
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <returns>The content in file</returns>
        public static string GetContentFromADDFile(string fileName)
        {
            // The plain bytes are written to a sibling file whose extension is changed to ".tmp",
            // read back with File.ReadAllText, which honours a byte order mark, and deleted. An
            // existing file with that name is deleted first and lost.
            using (System.IO.FileStream fs = System.IO.File.OpenRead(fileName))
            {
                //Read all data and decrypt, then write into a tmp file, read to a string
                byte[] bufData = new byte[fs.Length];
                fs.Read(bufData, 0, bufData.Length);
                DecryptFileData(bufData);
                //Get a tmp File name
                string tmpFileName = System.IO.Path.ChangeExtension(fileName, ".tmp");
                System.IO.File.Delete(tmpFileName);
                using (System.IO.FileStream tmpFs = new System.IO.FileStream(tmpFileName,
                    System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    tmpFs.Write(bufData, 0, bufData.Length);
                }

                //Read all contents in file
                string contents = System.IO.File.ReadAllText(tmpFileName);
                System.IO.File.Delete(tmpFileName);
                return contents;
            }
        }

        /// <summary>
        /// Get content from file buffer
        /// </summary>
        /// <param name="fileStream">Input file stream</param>
        /// <returns>The contents from file</returns>
        public static string GetContentFromADDForTest(System.IO.Stream fileStream)
        {
            // Same decryption without a temporary file, but the text is decoded with
            // Encoding.Default.
            byte[] bufData = new byte[fileStream.Length];
            fileStream.Read(bufData, 0, bufData.Length);
            DecryptFileData(bufData);

            //Read all contents in file
            string contents = System.Text.Encoding.Default.GetString(bufData);
            return contents;
        }

        /// <summary>
        /// Load key information from codeplug
        /// </summary>
        /// <param name="doc">The input codeplug</param>
        /// <param name="tableIndex">Table Index</param>
        /// <returns>
        /// True: Successful
        /// False: Fail
        /// </returns>
        public bool LoadKeyInfoFromCodeplug(IDLDocument doc, int tableIndex)
        {
            // Reads row tableIndex of the codeplug's ADD_table. It returns false, changing
            // nothing, when the table is missing or any of the four fields is missing or not the
            // expected kind (string, list, list, range). On success the descriptor becomes a
            // FROM_CODEPLUG entry placed at tableIndex, and a row with an empty model number
            // counts as an empty slot.
            var addTable = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (addTable == null) return false;

            //Critical element
            var modelNumRange = addTable[tableIndex, "model_number"] as IStrField;
            var modelTypeRange = addTable[tableIndex, "model_type"] as IListField;
            var accessTypeRange = addTable[tableIndex, "accessory_type"] as IListField;
            var verRange = addTable[tableIndex, "Version_Number"] as IRangeField;

            if ((modelNumRange != null) && (modelTypeRange != null) && (accessTypeRange != null)
                && (verRange != null))
            {
                ModelNumber = Convert.ToString(modelNumRange.Value);
                ModelType = Convert.ToByte(modelTypeRange.Value);
                AccessoryType = Convert.ToByte(accessTypeRange.Value);
                VersionNumber = Convert.ToByte(verRange.Value);

                IndexOfPlace = tableIndex;

                ADDType = ADDTypeEnum.FROM_CODEPLUG;
                EmptyADD = String.IsNullOrEmpty(modelNumRange.Value);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the contents with the row index rewritten for the target slot, or "" when there
        /// is no content or the descriptor is not FROM_FILE. A negative tableIndex takes and
        /// removes the first entry of lstEmptyIndex, so the caller's list shrinks by one per call
        /// and must not be empty.
        /// </summary>
        public string PrepareCPVContent(IDLDocument doc, int tableIndex, List<int> lstEmptyIndex)
        {
            if ((ADDContents.Length <= 0) || (ADDType != ADDTypeEnum.FROM_FILE))
            {
                return "";
            }

            string returnContent = ADDContents;
            //Find first empty table index in empty list, replace tableIndex in content with the first empty index in CP
            //Remove the first one in the empty list
            int addTableIndex = 0;
            if (tableIndex < 0)
            {
                addTableIndex = lstEmptyIndex[0];
                lstEmptyIndex.RemoveAt(0);
            }
            else
            {
                addTableIndex = tableIndex;
            }

            //Find the index between "[" and "]",
            int startIndex = ADDContents.IndexOf("[", StringComparison.Ordinal);
            int endIndex = ADDContents.IndexOf("]", StringComparison.Ordinal);

            string oldIndexString = ADDContents.Substring(startIndex, (endIndex - startIndex + 1));
            string newIndexString = "[" + Convert.ToString(addTableIndex) + "]";

            return returnContent.Replace(oldIndexString, newIndexString);
        }

        private string GetFieldSubName(string fieldFullName)
        {
            return fieldFullName.Substring(fieldFullName.LastIndexOf("/", StringComparison.Ordinal) + 1);
        }

        /// <summary>
        /// Stops with false at the first line that has no space; lines written before it stay
        /// written. For example "cp_all_t.cp_hwconst_block.hwconst_data.ADD_table[0].model_type 3;"
        /// with tableIndex 5 loses its "[0]", becomes
        /// "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_type", and is written to
        /// ".../ADD_table[5]/model_type".
        /// </summary>
        protected static bool WriteCpvToCodeplugTablePath(IDLDocument doc,
                                                         TetraCodeplug tetraCodeplug,
                                                         string cpv,
                                                         int tableIndex,
                                                         string tablePath)
        {
            string[] cpvLines = cpv.Split(new string[] { AccessoryDeviceDescriptorUtility.LineSeparator },
                StringSplitOptions.RemoveEmptyEntries);

            foreach (string curLine in cpvLines)
            {
                string fieldPath;
                string fieldValue;
                if (!AccessoryDeviceDescriptorUtility.SplitFieldPathAndValue(curLine, out fieldPath, out fieldValue))
                {
                    return false;
                }

                fieldPath = ("/" + fieldPath.Replace(".", "/"));
                string subPath = tablePath + "[" + Convert.ToString(tableIndex) + "]" + "/" +
                                 GetTableSubPath(fieldPath, tablePath);
                // A single field is tried first, then a set of fields; a path that resolves to
                // neither is skipped without failing.
                IField nodeField = doc.Root.GetField(subPath);
                INode setField = doc.Root.GetNode(subPath);

                if (nodeField != null)
                {
                    nodeField.CPValue = GetUnknowmnValue(tetraCodeplug, fieldPath, fieldValue, nodeField.DefaultCPValue);
                    nodeField.Transform.UnPack(nodeField);
                }
                else if (setField != null)
                {
                    //Split values with all values
                    object[] valueObj = ParseValueArray(fieldValue);

                    //If there is a Set support this field, valueObj.Length is greater than 1
                    //e.g, config path for gain_timing "/cp_all_t/cp_dsp_block/dsp_data/audio_params/agc_table_accy/power_level[0]/Gain_timing 0x0064,0x0064; "
                    if (valueObj.Length == setField.FieldList.Count)
                    {
                        // Runs only when the value count equals the field count; values go to the
                        // fields by position, so "{ 1 2 }" gives the first field "1" and the
                        // second "2". A count mismatch skips the line without failing.
                        IList<IField> subFields = setField.FieldList;
                        for (int i = 0; i < setField.FieldList.Count; ++i)
                        {
                            IField setValue = subFields[i];
                            IRangeField curField = setValue as IRangeField;
                            curField.CPValue = valueObj[i];
                            curField.Transform.UnPack(curField);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false without writing when there is no content, the descriptor is not FROM_FILE,
        /// or the requested row is protected.
        /// </summary>
        public virtual bool WriteToCodeplug(IDLDocument doc, TetraCodeplug tetraCodeplug, int tableIndex, List<int> lstEmptyIndex)
        {
            if ((ADDContents.Length <= 0) || (ADDType != ADDTypeEnum.FROM_FILE))
            {
                return false;
            }

            //Get ADD_table
            doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table");

            //Protected ADDs must not be overwritten or deletable!
            if (AccessoryDeviceDescriptorUtility.IsProtectedADD(tableIndex, Convert.ToInt32(doc.RadioInfor.Version.Substring(0, 4)), doc.RadioInfor.Model))
            {
                // The first four characters of the codeplug version are read as a number, so a
                // version starting "1200" gives 1200, which for models 6000 and 6001 also protects
                // rows 193 to 195. The check runs before an empty slot is taken, so a refusal
                // leaves lstEmptyIndex unchanged.
                return false;
            }

            //Find first empty table index in empty list, replace tableIndex in content with the first empty index in CP
            //Remove the first one in the empty list
            int addTableIndex = 0;
            if (tableIndex < 0)
            {
                addTableIndex = lstEmptyIndex[0];
                lstEmptyIndex.RemoveAt(0);
            }
            else
            {
                addTableIndex = tableIndex;
            }

            // The migration handler runs only after every line of ADDContents has been written.
            bool result = WriteCpvToCodeplugTablePath(doc, tetraCodeplug, ADDContents, addTableIndex, "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table");
            if (result)
            {
                IADDTypeMigrationHandler migrationHandler = _migrationHandler;
                if (migrationHandler != null)
                {
                    migrationHandler.Migrate(doc);
                }
            }

            return result;
        }

        private static object[] ParseValueArray(string valueString)
        {
            // Turns "{ 1 2 3 };" into the strings "1", "2", "3": the text from ';' on is dropped
            // and the part between the braces is trimmed and split on single spaces. The value
            // must contain ';', '{' and '}'.
            valueString = valueString.Remove(valueString.IndexOf(";", StringComparison.Ordinal));
            valueString = valueString.Trim();

            int startIndex = valueString.IndexOf("{", StringComparison.Ordinal);
            valueString = valueString.Substring(startIndex + 1);
            valueString = valueString.Remove(valueString.IndexOf("}", StringComparison.Ordinal));
            string[] strArray = (valueString.Trim()).Split(new char[] { ' ' });
            return strArray;
        }
    }
}
