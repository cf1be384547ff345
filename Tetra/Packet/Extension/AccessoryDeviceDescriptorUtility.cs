using System;
using System.IO;
using Tetra.FileHandler;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// Static class for utility methods.
    /// </summary>
    public static class AccessoryDeviceDescriptorUtility
    {
        /// <summary>
        /// Version of the codeplug containing the extended protection rules
        /// </summary>
        private const int nextGenerationADDExtendedVersion = 1200;

        /// <summary>
        /// Protected on every model at every version.
        /// </summary>
        private static readonly int[] _protectedADD = { 97, 98, 99 };
        /// <summary>
        /// Protected only for the models in _extendedADDModels, at any version.
        /// </summary>
        private static readonly int[] _protectedADDExtended = { 197, 198, 199 };
        /// <summary>
        /// Protected for those models only from codeplug version 1200 on. WriteToCodeplug takes the
        /// version from the first four characters of the radio version string, e.g. "1200..." gives
        /// 1200.
        /// </summary>
        private static readonly int[] _protectedAuthroizedADDExtended = { 193, 194, 195 };
        /// <summary>
        /// Models are matched by exact, case-sensitive string comparison.
        /// </summary>
        private static readonly string[] _extendedADDModels = { "6000", "6001" };

        #region Properties

        /// <summary>
        /// Line separator of the contents
        /// </summary>
        public static string LineSeparator
        {
            get;
        } = "\r\n";

        #endregion

        /// <summary>
        /// Check if specified index is a reserved ADD index
        /// ADD in indexes 97, 98 and 99 is protected, this cannot be changed
        /// </summary>
        /// <param name="addIndex">exchanged index in CP</param>
        /// <param name="version">version of the codeplug, decides which protection rules are applied</param>
        /// <param name="model">codeplug model (influencing protection rules)</param>
        /// <returns>True: is a protected add; False: otherwise</returns>
        public static bool IsProtectedADD(int addIndex, int version, string model)
        {
            //6000/6001 codeplug has different protection rules depending on version
            if (Array.Exists(_extendedADDModels, x => x == model))
            {
                //197-199 are protected, from V01.20 on 193-195 are protected as well
                if ((version >= nextGenerationADDExtendedVersion) && Array.Exists(_protectedAuthroizedADDExtended, element => element == addIndex) ||
                         Array.Exists(_protectedADDExtended, element => element == addIndex))
                {
                    // && binds tighter than ||, so 197-199 are protected at any version and
                    // 193-195 only from 1200. Example: model "6000" at version 1100 protects 198
                    // but not 195.
                    return true;
                }
            }

            //All models: 97-99 are protected
            if (Array.Exists(_protectedADD, element => element == addIndex))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Load ADD file return ADD descriptor
        /// </summary>
        /// <param name="filename">File name</param>
        /// <returns>ADD descriptor object or null</returns>
        public static AccessoryDeviceDescriptor LoadAddFromFile(string filename)
        {
            // A missing file gives null rather than an exception, like every other failure in this
            // loader.
            if (!File.Exists(filename))
            {
                return null;
            }

            string contents = AccessoryDeviceDescriptor.GetContentFromADDFile(filename);
            AccessoryDeviceDescriptor tmpAdd;

            // Any exception while building the descriptor, such as an unparsable mbc_id, is turned
            // into null.
            try
            {
                tmpAdd = AccessoryDeviceDescriptorCreator.CreateSpecificAccessoryDeviceDescriptorObjectFromFile(contents);
                tmpAdd.FileName = filename;
            }
            catch (Exception)
            {
                return null;
            }

            //Verify contents in file
            if (!tmpAdd.VerifyADDContents())
            {
                // Verification runs before key-info parsing. Parsing then only sees content whose
                // lines all lie under ADD_table, have no repeated fields and include all four key
                // fields.
                return null;
            }

            //Parse Model and version
            if (!tmpAdd.ParseKeyInfoFromADDContents())
            {
                return null;
            }

            return tmpAdd;
        }

        /// <summary>
        /// Load ADD file from memory stream instead of file stream
        /// </summary>
        /// <param name="fileStream">The input file stream</param>
        /// <returns></returns>
        public static AccessoryDeviceDescriptor LoadFromFileForTest(Stream fileStream)
        {
            // Same steps as LoadAddFromFile, but the content comes from a stream and FileName is
            // left unset.
            string contents = AccessoryDeviceDescriptor.GetContentFromADDForTest(fileStream);
            AccessoryDeviceDescriptor tmpAdd;

            try
            {
                tmpAdd = AccessoryDeviceDescriptorCreator.CreateSpecificAccessoryDeviceDescriptorObjectFromFile(contents);
            }
            catch (Exception)
            {
                return null;
            }

            //Verify contents in file
            if (!tmpAdd.VerifyADDContents())
            {
                return null;
            }

            //Parse Model and version
            if (!tmpAdd.ParseKeyInfoFromADDContents())
            {
                return null;
            }

            return tmpAdd;
        }

        #region Tool methods

        /// <summary>
        /// Split field line into field path and field value, eg. convert:
        /// "/cp_all_t/cp_conv_radio_block/conv_data/general_setting/application_type 0 ;" to
        /// {fieldPath: "/cp_all_t/cp_conv_radio_block/conv_data/general_setting/application_type"; fieldValue: "0 ;"}
        /// </summary>
        /// <param name="fieldLine">The input field line</param>
        /// <param name="fieldPath">Outpup field path</param>
        /// <param name="fieldValue">Output field value</param>
        /// <returns>
        /// True if parse succeeds
        /// False if cannot find separator space
        /// </returns>
        public static bool SplitFieldPathAndValue(string fieldLine, out string fieldPath, out string fieldValue)
        {
            // Both outputs are empty strings when the method returns false.
            fieldPath = "";
            fieldValue = "";

            //Remove table index in field path to simplify input field line
            fieldLine = RemoveBracket(fieldLine);

            //Split name and value by " "
            int spaceIndex = fieldLine.IndexOf(" ", StringComparison.Ordinal);
            // A line with no space has no value and is rejected.
            if (spaceIndex < 0)
            {
                return false;
            }

            //space should be left out when splitting into fieldPath and fieldValue
            fieldPath = fieldLine.Substring(0, spaceIndex);
            // Only the first space splits, so the value keeps its inner spaces, e.g. "{1 2 3};".
            fieldValue = fieldLine.Substring(spaceIndex + 1);

            return true;
        }

        /// <summary>
        /// Split field value from field line
        /// </summary>
        /// <param name="fieldLine">String from field line, such as "mbc_id 6;"</param>
        /// <returns>"6" from example above</returns>
        public static string GetValueFromFieldLine(string fieldLine)
        {
            // The value must contain ';' or Remove throws. Example: "mbc_id[0] 6;" gives "6".
            SplitFieldPathAndValue(fieldLine, out string fieldPath, out string fieldValue);
            fieldValue = fieldValue.Remove(fieldValue.IndexOf(";", StringComparison.Ordinal));
            fieldValue = fieldValue.Trim();
            return fieldValue;
        }

        /// <summary>
        /// Remove bracket in field name, such as "mic_acl_curve[0]" return "mic_acl_curve"
        /// </summary>
        /// <param name="fieldPath">String contains "["</param>
        /// <returns>String does not contain brackets</returns>
        public static string RemoveBracket(string fieldPath)
        {
            // Only the first "[...]" pair is removed, e.g. "a[0]/b[1]" gives "a/b[1]". A '[' must
            // come before a ']' or Remove throws, so every field line passed here needs an index.
            int leftBracketIndex = fieldPath.IndexOf("[", StringComparison.Ordinal);
            int rightBracketIndex = fieldPath.IndexOf("]", StringComparison.Ordinal);
            return fieldPath.Remove(leftBracketIndex, rightBracketIndex - leftBracketIndex + 1);
        }

        #endregion
    }
}
