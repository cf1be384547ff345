/*
 * Reads an ADD either from an encrypted file or from one record of the codeplug's ADD_table, and
 * writes file content back into a chosen table record. A file load decrypts the bytes and keeps
 * the text in ADDContents. It then checks that every line targets ADD_table, that each field
 * appears once and that the four key fields are present, and parses model number, model type,
 * accessory type and version number. ADDType records the source: PrepareCPVContent and
 * WriteToCodeplug act only on file-loaded content, so a file load must come before them. Both pick
 * the target record index, taking the first free index from the caller's list when the given index
 * is negative.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.CP;
using Tetra.FileHandler;

namespace Tetra.Packet.Extension
{
    public partial class AccessoryDeviceDescriptors
    {
        #region Private

        /// <summary>
        /// Source of the data currently held; PrepareCPVContent and WriteToCodeplug only proceed
        /// for FROM_FILE.
        /// </summary>
        private enum ADDTypeEnum
        {
            UNDEFINED,
            FROM_FILE,
            FROM_CODEPLUG,
        }

        private string _model_number = null;
        private byte _model_type = 0;
        private byte _accessory_type = 0;
        private byte _version_number = 0;
        /// <summary>
        /// Codeplug record this instance was read from; set to -1 by a file load, and only
        /// LoadKeyInfoFromCodeplug sets a real record number.
        /// </summary>
        private int _index_of_place_in_cp = -1;
        /// <summary>
        /// Starts true; only LoadKeyInfoFromCodeplug changes it, setting false when the record's
        /// model number is non-empty.
        /// </summary>
        private bool _empty_add = true;
        private ADDTypeEnum _add_type = ADDTypeEnum.UNDEFINED;

        private string _file_name = null;

        #endregion

        #region public read/write

        public string ModelNumber
        {
            get { return _model_number; }
            set { _model_number = value; }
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

        /// <summary>
        /// Decrypted file text with one field per CRLF-separated line; it stays empty until a file
        /// load, and verify, parse, prepare and write all return early while it is empty.
        /// </summary>
        private string _add_content = "";

        private string ADDContents
        {
            get { return _add_content; }
            set { _add_content = value; }
        }
        private ADDTypeEnum ADDType
        {
            get { return _add_type; }
            set { _add_type = value; }
        }
        #endregion

        public string FileName
        {
            get { return _file_name; }
            set { _file_name = value; }
        }

        #region private method
        /// <summary>
        /// Cuts out the first [ ... ] span, brackets included, so "/a/ADD_table[3]/model_type"
        /// becomes "/a/ADD_table/model_type". The string must contain a [ that comes before a ],
        /// and any later bracket pairs stay in place.
        /// </summary>
        private string RemoveBracket(string fieldPath)
        {
            int startIndex = fieldPath.IndexOf(@"[", StringComparison.Ordinal);
            int stopIndex = fieldPath.IndexOf(@"]", StringComparison.Ordinal);
            return fieldPath.Remove(startIndex, stopIndex - startIndex + 1);
        }

        /// <summary>
        /// Reports whether the lines together mention all four key fields. Each line has its first
        /// index removed and its dots turned into slashes, and the match is a case-insensitive
        /// substring test, so the value part of a line is searched too.
        /// </summary>
        private bool KeyInfoExists(string[] lstFields)
        {
            bool HasModelNumber = false;
            bool HasModelType = false;
            bool HasAccessoryType = false;
            bool HasVersionNumber = false;
            for (int i = 0; i < lstFields.Length; i++)
            {
                string realFieldName = RemoveBracket("/" + lstFields[i]).Replace('.', '/');
                if (realFieldName.IndexOf("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_number",
                                          StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    HasModelNumber = true;
                }
                if (
                    realFieldName.IndexOf(
                        "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_type",
                        StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    HasModelType = true;
                }
                if (
                    realFieldName.IndexOf(
                        "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/accessory_type",
                        StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    HasAccessoryType = true;
                }
                if (
                    realFieldName.IndexOf(
                        "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/Version_Number",
                        StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    HasVersionNumber = true;
                }
            }
            return (HasModelNumber && HasModelType && HasAccessoryType && HasVersionNumber);
        }

        /// <summary>
        /// Accepts the content only when it is non-empty, every line lies under ADD_table, no field
        /// path occurs twice once indices are ignored, and the four key fields are present. Lines
        /// are split on CRLF only, and blank lines are dropped.
        /// </summary>
        private bool VerifyADDContents()
        {
            if (ADDContents.Length <= 0)
            {
                return false;
            }
            string[] lstLines = ADDContents.Split(new string[] { "\r\n" },
                                                  StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < lstLines.Length; i++)
            {
                string fieldName = "/" + lstLines[i].Replace(".", "/");
                if (fieldName.IndexOf("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table",
                                      StringComparison.OrdinalIgnoreCase) < 0)
                {
                    return false;
                }
                //检查该字段是否重复
                int count = 0;
                // Each line is compared with every line including itself, so one match is expected
                // and a second marks a duplicate; for example ADD_table[0].model_type and
                // ADD_table[1].model_type reduce to the same path and fail the check.
                for (int j = 0; j < lstLines.Length; j++)
                {
                    // Both sides keep only the path before the first space. Replacing dots with
                    // slashes keeps the length unchanged, so the space index taken from the
                    // original line still fits line1.
                    string line0 = fieldName.Substring(0, fieldName.IndexOf(" ", StringComparison.Ordinal)).Trim();
                    string line1 = lstLines[j].Replace(".", "/").Substring(0, lstLines[j].IndexOf(" ", StringComparison.Ordinal)).Trim();
                    string realFiledname1 = RemoveBracket(line0);
                    string realFiledname2 = RemoveBracket("/" + line1);
                    if (string.Equals(realFiledname1, realFiledname2,
                                      StringComparison.OrdinalIgnoreCase))
                    {
                        count++;
                        if (count >= 2)
                        {
                            return false;
                        }
                    }
                }
            }
            //必须包含四个字段：model_number，model_type，accessory_type，Version_Number
            if (!KeyInfoExists(lstLines))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Drops the first index and splits at the first space, so
        /// "cp_all_t.cp_hwconst_block.hwconst_data.ADD_table[0].model_type 5;" gives path
        /// "cp_all_t.cp_hwconst_block.hwconst_data.ADD_table.model_type" and value "5;". Returns
        /// false with both outputs empty when there is no space.
        /// </summary>
        private bool SplitFieldPathAndValue(string fieldLine, out string fieldPath, out string fieldValue)
        {
            fieldPath = "";
            fieldValue = "";
            fieldLine = RemoveBracket(fieldLine);
            int index = fieldLine.IndexOf(" ", StringComparison.Ordinal);
            if (index < 0)
            {
                return false;
            }

            fieldPath = fieldLine.Substring(0, index);
            fieldValue = fieldLine.Substring(index + 1);
            return true;
        }

        /// <summary>
        /// /cp_all_t/cp_hwconst_block/hwconst_data/ADD_table 这部分是固定的，要去掉
        /// </summary>
        /// <param name="fieldPath"></param>
        /// <returns></returns>
        private string GetADDTableSubPath(string fieldPath)
        {
            // The prefix must start the path, and the extra +1 also skips the slash after
            // ADD_table, so "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_type" yields
            // "model_type". Any other path gives null.
            if (fieldPath.IndexOf("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table",
                                    StringComparison.OrdinalIgnoreCase) == 0)
            {
                string subPath = fieldPath.Substring("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table".Length + 1);
                return subPath;
            }
            return null;
        }
        /// <summary>
        /// 因为DL里面没有CP_Ascii字段，所以这些字符串型的值（比如model_number），定义后在DPF里面会报错，需要特殊处理，把它“{xx xx xx xx ?}”格式的内容转换成可用的文本，末尾的‘；’是注释符，是这部分的结尾
        /// </summary>
        /// <param name="valueString"></param>
        /// <returns></returns>
        private string FormatStringValue(string valueString)
        {
            // Example: "{65 66 0 0};" is cut at the ';' and reduced to "65 66 0 0". Those tokens
            // become the bytes 65, 66, 0, 0, which decode as ASCII to "AB\0\0" and are truncated
            // at the first NUL to "AB". The ';' may be missing here. Each token must be a decimal
            // number from 0 to 255, and tokens are separated by single spaces.
            if (valueString.IndexOf(@";", StringComparison.Ordinal) >= 0)
            {
                valueString = valueString.Remove(valueString.IndexOf(@";", StringComparison.Ordinal));
            }

            int index = valueString.IndexOf(@"{", StringComparison.Ordinal);
            valueString = valueString.Substring(index + 1);
            valueString = valueString.Remove(valueString.IndexOf(@"}", StringComparison.Ordinal));
            string newValueString = valueString.Trim();
            string[] arrByte = newValueString.Split(new char[] { ' ' },
                                                  StringSplitOptions.None);
            byte[] arr = new byte[arrByte.Length];
            for (int i = 0; i < arrByte.Length; i++)
            {
                byte tmpByte = Convert.ToByte(arrByte[i]);
                arr[i] = tmpByte;
            }
            string finalValue = Encoding.ASCII.GetString(arr);
            //有些是以空字符结束的字符串，有些不是
            int endIndex = finalValue.IndexOf("\0", StringComparison.Ordinal);
            if (endIndex >= 0)
            {
                finalValue = finalValue.Remove(endIndex);
            }
            return finalValue;
        }
        /// <summary>
        /// 这部分要把末尾的；后面的部分剪掉
        /// </summary>
        /// <param name="valueString"></param>
        /// <returns></returns>
        private byte GetByteValue(string valueString)
        {
            // Unlike FormatStringValue, this requires the ';'; for example "5;" becomes 5, and the
            // remaining text must parse as a decimal byte.
            valueString = valueString.Remove(valueString.IndexOf(@";", StringComparison.Ordinal));
            valueString = valueString.Trim();
            return Convert.ToByte(valueString);
        }

        /// <summary>
        /// Fills the four key properties from the matching lines, comparing paths
        /// case-insensitively after the index is removed and dots become slashes. Other ADD_table
        /// lines are skipped, and a later line for the same field overwrites an earlier one.
        /// Returns false for a line without a space or when the model number decodes to blank text;
        /// properties set by earlier lines keep their values.
        /// </summary>
        private bool ParseKeyInfoFromADDContents()
        {
            if (ADDContents.Length <= 0)
            {
                return false;
            }

            string[] lstLines = ADDContents.Split(new string[] { "\r\n" },
                                                  StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lstLines)
            {
                string fieldPath;
                string fieldValue;
                if (!SplitFieldPathAndValue(line, out fieldPath, out fieldValue))
                {
                    return false;
                }
                fieldPath = "/" + fieldPath.Replace(".", "/");
                if (
                    string.Equals(fieldPath.Trim().ToUpper(CultureInfo.InvariantCulture),
                                  @"/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_number".Trim().ToUpper(
                                      CultureInfo.InvariantCulture)))
                {
                    ModelNumber = FormatStringValue(fieldValue);
                    if (string.IsNullOrEmpty(ModelNumber.Trim()))
                    {
                        return false;
                    }
                }
                if (
                    string.Equals(fieldPath.Trim().ToUpper(CultureInfo.InvariantCulture),
                                  @"/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/model_type".Trim().ToUpper(
                                      CultureInfo.InvariantCulture)))
                {
                    ModelType = GetByteValue(fieldValue);
                }
                if (
                    string.Equals(fieldPath.Trim().ToUpper(CultureInfo.InvariantCulture),
                                  @"/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/accessory_type".Trim().ToUpper(
                                      CultureInfo.InvariantCulture)))
                {
                    AccessoryType = GetByteValue(fieldValue);
                }
                if (
                    string.Equals(fieldPath.Trim().ToUpper(CultureInfo.InvariantCulture),
                                  @"/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table/Version_Number".Trim().ToUpper(
                                      CultureInfo.InvariantCulture)))
                {
                    VersionNumber = GetByteValue(fieldValue);
                }
            }

            return true;
        }
        #endregion

        #region public method

        /// <summary>
        /// Callers go on to use dataBuf itself as the decrypted bytes.
        /// </summary>
        public static void DecryptFileData(byte[] dataBuf)
        {
            TetraFileHandlerUtil.DecryptDBFFile(dataBuf);
        }

        /// <summary>
        /// Reads the whole file, decrypts it and turns it into text by way of a .tmp file beside
        /// the source, which is deleted again before returning. File.ReadAllText picks the encoding
        /// from a byte order mark and otherwise reads UTF-8.
        /// </summary>
        public static string GetContentFromADDFile(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                byte[] buf = new byte[fs.Length];
                fs.Read(buf, 0, buf.Length);
                DecryptFileData(buf);
                //放到临时文件中
                string tmpFile = Path.ChangeExtension(fileName, ".tmp");
                // Removes any leftover .tmp file first, because OpenOrCreate does not truncate and
                // a longer old file would leave its extra bytes after the new data.
                File.Delete(tmpFile);
                using (FileStream tmpFs = new FileStream(tmpFile,
                                                         FileMode.OpenOrCreate, FileAccess.Write))
                {
                    tmpFs.Write(buf, 0, buf.Length);
                }
                string adcContent = File.ReadAllText(tmpFile);
                File.Delete(tmpFile);
                return adcContent;
            }
        }

        /// <summary>
        /// Stream form of GetContentFromADDFile: reads Length bytes from the stream and decodes
        /// them with Encoding.Default rather than ReadAllText's detection, so non-ASCII content can
        /// decode differently.
        /// </summary>
        public static string GetContentFromADDForTest(Stream fileStream)
        {
            byte[] buf = new byte[fileStream.Length];
            fileStream.Read(buf, 0, buf.Length);
            DecryptFileData(buf);

            string content = Encoding.Default.GetString(buf);
            return content;
        }

        /// <summary>
        /// Returns false without changing state when the file is missing. ADDContents,
        /// IndexOfPlace, ADDType and FileName are set before validation, so they keep their new
        /// values even when verification or parsing fails.
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            ADDContents = GetContentFromADDFile(fileName);
            IndexOfPlace = -1;
            ADDType = ADDTypeEnum.FROM_FILE;
            FileName = fileName;
            //分析ADDContents
            if (!VerifyADDContents())
            {
                return false;
            }
            if (!ParseKeyInfoFromADDContents())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same sequence as LoadFromFile, but reading from a stream; FileName is left unchanged.
        /// </summary>
        public bool LoadFromFileForTest(Stream fileStream)
        {
            ADDContents = GetContentFromADDForTest(fileStream);
            IndexOfPlace = -1;
            ADDType = ADDTypeEnum.FROM_FILE;
            //分析ADDContents
            if (!VerifyADDContents())
            {
                return false;
            }
            if (!ParseKeyInfoFromADDContents())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the four key fields of record tableIndex and marks the instance as read from the
        /// codeplug. ADDContents is not touched, and PrepareCPVContent and WriteToCodeplug return
        /// early once ADDType is FROM_CODEPLUG. Returns false without changing state when the table
        /// is missing or any field is absent or of another field type.
        /// </summary>
        public bool LoadKeyInfoFromCodeplug(IDLDocument doc, int tableIndex)
        {
            IRecSet addTable = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (addTable == null)
            {
                return false;
            }
            IStrField modelNumberField = addTable[tableIndex, "model_number"] as IStrField;
            IListField modelTypeField = addTable[tableIndex, "model_type"] as IListField;
            IListField accessortTypeField = addTable[tableIndex, "accessory_type"] as IListField;
            IRangeField versionNumberField = addTable[tableIndex, "Version_Number"] as IRangeField;
            if (modelNumberField != null && modelTypeField != null &&
                accessortTypeField != null && versionNumberField != null)
            {
                ModelNumber = Convert.ToString(modelNumberField.Value);
                ModelType = Convert.ToByte(modelTypeField.Value);
                AccessoryType = Convert.ToByte(accessortTypeField.Value);
                VersionNumber = Convert.ToByte(versionNumberField.Value);
                IndexOfPlace = tableIndex;

                ADDType = ADDTypeEnum.FROM_CODEPLUG;
                // An empty model number marks the record as unused.
                if (string.IsNullOrEmpty(modelNumberField.Value))
                {
                    EmptyADD = true;
                }
                else
                {
                    EmptyADD = false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// PREPARE CPV 会自动将索引转换为正确的索引指向codeplug中定义的ADD_table
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tableIndex"></param>
        /// <param name="lstEmptyIndex"></param>
        /// <returns>替换索引后的内容</returns>
        public string PrepareCPVContent(IDLDocument doc, int tableIndex, List<int> lstEmptyIndex)
        {
            if (ADDContents.Length <= 0 || ADDType != ADDTypeEnum.FROM_FILE)
            {
                return "";
            }
            string content = ADDContents;
            // A negative index takes and removes the first entry of lstEmptyIndex, so the caller's
            // list shrinks by one per call and must not be empty.
            int realIndex = 0;
            if (tableIndex < 0)
            {
                realIndex = lstEmptyIndex[0];
                lstEmptyIndex.RemoveAt(0);
            }
            else
            {
                realIndex = tableIndex;
            }

            // Only the first [n] in the text is taken as the old index, and every occurrence of
            // that exact text is replaced. Example: lines with ADD_table[0], tableIndex -1 and
            // lstEmptyIndex {4, 7} give realIndex 4, every "[0]" becomes "[4]", and the list is
            // left as {7}.
            int startIndex = ADDContents.IndexOf("[", StringComparison.Ordinal);
            int stopIndex = ADDContents.IndexOf("]", StringComparison.Ordinal);
            string oldIndex = ADDContents.Substring(startIndex, stopIndex - startIndex + 1);
            string newIndex = "[" + Convert.ToString(realIndex) + "]";
            content = content.Replace(oldIndex, newIndex);

            return content;
        }

        /// <summary>
        /// Returns the text after the last slash, so "a/b/c" gives "c". With no slash, LastIndexOf
        /// returns -1 and the whole string comes back.
        /// </summary>
        private string GetFieldSubName(string fieldFullName)
        {
            string fieldSubName = fieldFullName.Substring(fieldFullName.LastIndexOf("/", StringComparison.Ordinal) + 1);
            return fieldSubName;
        }
       
        /// <summary>
        /// 不能直接将addContent写入codeplug，它有可能只是一个部分字段，可能有些ADD table数据还是需要自我操作的
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tetraCodeplug"></param>
        /// <param name="tableIndex"></param>
        /// <param name="lstEmptyIndex"></param>
        /// <returns></returns>
        public bool WriteToCodeplug(IDLDocument doc, TetraCodeplug tetraCodeplug, int tableIndex, List<int> lstEmptyIndex)
        {
            if (ADDContents.Length <= 0 || ADDType != ADDTypeEnum.FROM_FILE)
            {
                return false;
            }

            // Indices 97 to 99 are refused before any free index is taken from the list.
            if (tableIndex >= 97 && tableIndex <= 99)
            {
                return false;
            }
            doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table");

            //当传进的参数为-1时，自动使用传进的空类型的队列的第一个元素
            int realIndex = 0;
            // The free index is removed before any field is written, so it stays used up even when
            // a later line makes the method return false.
            if (tableIndex < 0)
            {
                realIndex = lstEmptyIndex[0];
                lstEmptyIndex.RemoveAt(0);
            }
            else
            {
                realIndex = tableIndex;
            }

            string[] lstLines = ADDContents.Split(new string[] { "\r\n" },
                                                  StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lstLines)
            {
                string fieldPath;
                string fieldValue;
                // A line without a space stops the write with false, and fields written by earlier
                // lines keep their new values.
                if (!SplitFieldPathAndValue(line, out fieldPath, out fieldValue))
                {
                    return false;
                }
                fieldPath = "/" + fieldPath.Replace(".", "/");
                // Rebuilds the field address under the chosen record; for example model_type with
                // realIndex 4 becomes
                // /cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[4]/model_type.
                string dlPath = "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[" + Convert.ToString(realIndex) +
                    "]/" + GetADDTableSubPath(fieldPath);

                var f = doc.Root.GetField(dlPath);
                var n = doc.Root.GetNode(dlPath);
                // A path naming a single field gets its CPValue from GetUnknowmnValue, which is
                // given the codeplug, the path, the raw value text and the field's DefaultCPValue.
                // The field's Transform then unpacks it.
                if (f != null)
                {
                    f.CPValue = GetUnknowmnValue(tetraCodeplug, fieldPath, fieldValue, f.DefaultCPValue);
                    f.Transform.UnPack(f);
                }
                else if (n != null)
                {
                    // A path naming a node takes a brace list with one entry per child field. When
                    // the counts differ the line is skipped without error; otherwise each child
                    // receives its string token.
                    object[] arr = ParseValueArray(fieldValue);
                    if (arr.Length == n.FieldList.Count)
                    {
                        IList<IField> lstField = n.FieldList;
                        for (int i = 0; i < n.FieldList.Count; i++)
                        {
                            var field = lstField[i] as IRangeField;
                            field.CPValue = arr[i];
                            field.Transform.UnPack(field);
                        }
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// Example: "{1 2 3};" is cut at the required ';', trimmed, stripped of its braces and
        /// split on single spaces into the strings "1", "2" and "3".
        /// </summary>
        private object[] ParseValueArray(string valueString)
        {

            valueString = valueString.Remove(valueString.IndexOf(@";", StringComparison.Ordinal));
            valueString = valueString.Trim();
            int index = valueString.IndexOf(@"{", StringComparison.Ordinal);
            valueString = valueString.Substring(index + 1);
            valueString = valueString.Remove(valueString.IndexOf(@"}", StringComparison.Ordinal));
            string newValueString = valueString.Trim();
            object[] arrFields = newValueString.Split(new char[] { ' ' },
                                                      StringSplitOptions.None);
            return arrFields;
        }
        #endregion
    }
}
