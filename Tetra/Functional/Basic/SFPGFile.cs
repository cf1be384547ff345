using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace Tetra.Functional.Basic
{
    #region SFPG file decode

    /// <summary>
    /// Reads ';'-separated SFPG records. Records 0 to 16 form the header, record 16 gives N,
    /// records 17 to 16+N are info fields, and the last record holds the checksum.
    /// </summary>
    internal class SFPGFile
    {
        /// <summary>
        /// SFPG Error Code
        /// </summary>
        public enum SFPG_ERROR_CODE
        {
            /// <summary>
            /// CRC check failed
            /// </summary>
            SFPG_ERROR_CRC_CHECK_FAILED = 0,

            /// <summary>
            /// sfpg format error
            /// </summary>
            SFPG_ERROR_FORMAT_INCORRECT,

            /// <summary>
            /// only support crc32 format
            /// </summary>
            SFPG_ERROR_CRC_ALG_NOT_SUPPORTED,

            /// <summary>
            /// read file error, should not used by this class.
            /// </summary>
            SFPG_ERROR_CAN_NOT_OPEN_FILE,
            
            /// <summary>
            /// format error for kar file
            /// </summary>
            SFPG_ERROR_KAR_FORMAT_INCORRECT,

            /// <summary>
            /// format error for kag file
            /// </summary>
            SFPG_ERROR_KAG_FORMAT_INCORRECT,

            /// <summary>
            /// more than one group for kag file
            /// </summary>
            SFPG_ERROR_KAG_MORE_THAN_ONE_GROUP,
        }

        #region Sfpg file exception

        /// <summary>
        /// Sfpg file excpetion.
        /// </summary>
        [Serializable()]
        public class SfpgFileException : Exception
        {
            /// <summary>
            /// Initializes a new instance of the SfpgFileException class
            /// </summary>
            /// <param name="message">Message</param>
            /// <param name="errorCode">Error Code</param>
            public SfpgFileException(string message, SFPG_ERROR_CODE errorCode)
                : base(message)
            {
                ErrorCode = errorCode;
            }

            /// <summary>
            /// Initializes a new instance of the SfpgFileException class
            /// </summary>
            /// <param name="message">Message</param>
            /// <param name="e">inner excpetion</param>
            /// <param name="errorCode">Error Code</param>
            public SfpgFileException(string message, Exception e, SFPG_ERROR_CODE errorCode)
                : base(message, e)
            {
                ErrorCode = errorCode;
            }

            /// <summary>
            /// Initializes a new instance of the SfpgFileException class
            /// </summary>
            /// <param name="info">info</param>
            /// <param name="context">context</param>
            protected SfpgFileException(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Error Code
            /// </summary>
            public SFPG_ERROR_CODE ErrorCode { get; private set; }
        }


        #endregion

        /// <summary>
        /// KeyAssign indication code
        /// </summary>
        private const string KarInfoCode = "720";

        /// <summary>
        /// KeyGroup indication code
        /// </summary>
        private const string KagInfoCode = "723";

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int VERSION = 0;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int YYYMMDD = 1;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int HHMMSS = 2;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int SENDER = 3;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int RECEIVER = 4;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int BATCHNUMBER = 5;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int NAMEOFREDUNDANCYCHECKALG = 6;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int INFOCODE = 7;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int GLOBALINFO = 8;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int FFUFIELD2 = 9;
        
        /// <summary>
        /// FieldMap
        /// </summary>
        private const int FFUFIELD3 = 10;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int FFUFIELD4 = 11;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int FFUFIELD5 = 12;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int FREEFIELD1 = 13;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int FREEFIELD2 = 14;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int FREEFIELD3 = 15;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int NUMBEROFINFORMATIONFIELDS = 16;

        /// <summary>
        /// INFOFIELD
        /// </summary>
        private const int INFOFIELD = -1;

        /// <summary>
        /// FieldMap
        /// </summary>
        private const int REDUNDANCYCHECKVALUE = 17;

        #region public static method

        /// <summary>
        /// read kar field
        /// </summary>
        /// <param name="filepath">kar file path</param>
        /// <returns>kar field list.</returns>
        public static List<KARField> LoadKarFile(string filepath)
        {
            try
            {
                List<KARField> karLines = new List<KARField>();

                SFPGFile sfpg = new SFPGFile();
                sfpg.LoadSFPGFile(filepath);
                
                // Header records keep their trailing ';', so the info code is compared as "720;".
                if (sfpg.NoneInfoFieldArray[(int)SFPGFile.INFOCODE] != KarInfoCode + ";")
                {
                    throw new SfpgFileException("wrong kar file", SFPG_ERROR_CODE.SFPG_ERROR_KAR_FORMAT_INCORRECT);
                }

                for (int i = 0; i < sfpg.InfoFieldArray.Count; i++)
                {
                    karLines.Add(KARField.Make(sfpg.InfoFieldArray[i]));
                }

                return karLines;
            }
            catch (SfpgFileException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new SfpgFileException("wrong kar file", SFPG_ERROR_CODE.SFPG_ERROR_KAR_FORMAT_INCORRECT);
            }
        }

        /// <summary>
        /// read kag field
        /// </summary>
        /// <param name="filepath">kag file path</param>
        /// <returns> kag field list</returns>
        public static List<KagField> LoadKagFile(string filepath)
        {
            try
            {
                List<KagField> kagLines = new List<KagField>();

                SFPGFile sfpg = new SFPGFile();
                sfpg.LoadSFPGFile(filepath);
              
                // "723;" marks a key group file.
                if (sfpg.NoneInfoFieldArray[(int)SFPGFile.INFOCODE] != KagInfoCode + ";")
                {
                    throw new SfpgFileException("wrong kag file", SFPG_ERROR_CODE.SFPG_ERROR_KAG_FORMAT_INCORRECT);
                }

                for (int i = 0; i < sfpg.InfoFieldArray.Count; i++)
                {
                    kagLines.Add(KagField.Make(sfpg.InfoFieldArray[i]));

                    // only support one kag group file
                    if ((0 < i) &&
                        (kagLines[i].KeyGroupingType != kagLines[i - 1].KeyGroupingType))
                    {
                        throw new SfpgFileException("wrong file, all of the id shall be the same!", SFPG_ERROR_CODE.SFPG_ERROR_KAG_MORE_THAN_ONE_GROUP);
                    }
                }

                return kagLines;
            }
            catch (SfpgFileException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new SfpgFileException("wrong kag file", e, SFPG_ERROR_CODE.SFPG_ERROR_KAG_FORMAT_INCORRECT);
            }
        }

        #endregion

        #region private field and method

        /// <summary>
        /// Prefix of the sfpg decoded files
        /// </summary>
        private List<String> NoneInfoFieldArray { get; set; }

        /// <summary>
        /// ComSFPG file info filed array
        /// </summary>
        private List<string> InfoFieldArray { get; set; }

        /// <summary>
        /// Load an sfpg file
        /// </summary>
        /// <param name="filename">The filename should be loaded</param>
        private void LoadSFPGFile(string filename)
        {
            List<string> lineList;
            try
            {
                lineList = ReadFile(filename);
            }
            catch (Exception e)
            {
                throw new SfpgFileException("read file error!", e, SFPG_ERROR_CODE.SFPG_ERROR_CAN_NOT_OPEN_FILE);
            }

            try
            {
                // The checksum is checked before anything is split up, so a file that fails it
                // never yields any fields.
                if (NeedCalculateCRC32Sum(lineList) &&
                    (CalculateCRC32Sum(lineList)!= GetCRC32Sum(lineList)))
                {
                    throw new SfpgFileException("crc error for sfpg file!", SFPG_ERROR_CODE.SFPG_ERROR_CRC_CHECK_FAILED);
                }

                NoneInfoFieldArray = new List<string>();
                InfoFieldArray = new List<string>();

                int numInfoField = GetInfoFieldNum(lineList);
                for (int i = 0; i < lineList.Count; i++)
                {
                    // Index 17 up to 16+N inclusive. For example, N=3 gives records 17, 18 and 19.
                    if ((i >= REDUNDANCYCHECKVALUE) && (i <= (NUMBEROFINFORMATIONFIELDS + numInfoField)))
                    {
                        InfoFieldArray.Add(lineList[i]);
                    }
                    else
                    {
                        NoneInfoFieldArray.Add(lineList[i]);
                    }
                }
            }
            catch (SfpgFileException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new SfpgFileException("parse SFPG file error!", e, SFPG_ERROR_CODE.SFPG_ERROR_FORMAT_INCORRECT);
            }
        }

        /// <summary>
        /// read file as a list
        /// </summary>
        /// <param name="filename">file to be readed</param>
        /// <returns>fields of the file</returns>
        private static List<string> ReadFile(string filename)
        {
            List<string> fileLines = new List<string>();
            // Line breaks are removed from every record. Each record gets its ';' back except the
            // last one, the checksum, which had none.
            foreach (string tempItem in File.ReadAllText(filename).Split(new string[] { ";" }, StringSplitOptions.None))
            {
                string localItem = tempItem.Replace(Environment.NewLine, string.Empty);
                fileLines.Add(localItem + ";");
            }
            if (fileLines.Count > 0)
            {
                fileLines[fileLines.Count - 1] = fileLines[fileLines.Count - 1].TrimEnd(';');
            }

            return fileLines;
        }

        /// <summary>
        /// Get Information Field Number
        /// </summary>
        /// <param name="lineList">lines for the file</param>
        /// <returns>line number</returns>
        private static int GetInfoFieldNum(List<String> lineList)
        {
            string informationLine = lineList[(int)SFPGFile.NUMBEROFINFORMATIONFIELDS];
            // The record must start with digits followed by ';'. Otherwise the format is rejected.
            Regex regInfoNumber = new Regex(@"^(\d+);");
            Match mInfoNumber = regInfoNumber.Match(informationLine);

            if (mInfoNumber.Success)
            {
                return Int32.Parse(mInfoNumber.Groups[1].Value);
            }
            throw new SfpgFileException("wrong format!", SFPG_ERROR_CODE.SFPG_ERROR_FORMAT_INCORRECT);
        }

        /// <summary>
        /// Check if the SFPG file needs to calculate the CRC32 sum value
        /// </summary>
        /// <param name="lineList">lines for the file</param>
        /// <returns>Return true if SFPG file needs to be checked</returns>
        private static bool NeedCalculateCRC32Sum(List<string> lineList)
        {  
            string records = lineList[(int)SFPGFile.NAMEOFREDUNDANCYCHECKALG];
            // "None;" turns the check off, and any name other than "CRC32;" is rejected.
            if (string.Compare(records, "None;", StringComparison.Ordinal) == 0)
            {
                return false;
            }

            if (string.Compare(records, "CRC32;", StringComparison.Ordinal) != 0)
            {
                throw new SfpgFileException("not support crs format!", SFPG_ERROR_CODE.SFPG_ERROR_CRC_ALG_NOT_SUPPORTED);
            }

            return true;
        }

        /// <summary>
        /// Calculate the CRC32 Sum value
        /// </summary>
        /// <param name="lineList">lines for the file</param>
        /// <returns>return the number of crc32</returns>
        private uint CalculateCRC32Sum(List<string> lineList)
        {
            int numberOfInformationFields = GetInfoFieldNum(lineList);

            uint crc = 0;
            uint j = 0;
            // MSB-first CRC-32 without reflection, with the register inverted before and after
            // each character. The inversions cancel between characters, so only the first and last
            // ones count.
            uint gPloy = 0x04C11DB7;

            for (int i = 0; i < lineList.Count; i++)
            {
                string item = lineList[i];
                // Record 17+N is skipped. With a well-formed file that is the last record, the
                // checksum itself.
                if (i != NUMBEROFINFORMATIONFIELDS + numberOfInformationFields + 1)
                {
                    for (int k = 0; k < item.Length; k++)  // calc crc in char
                    {
                        char c = item[k];
                        // Control characters (0 to 31 and 127) are left out of the sum, so line
                        // breaks and tabs do not change it. Only the low 8 bits of each character
                        // are used.
                        if (IsPrint(c))
                        {
                            crc = ~crc;
                            j = (uint)c << 24;
                            for (int l = 8; l > 0; --l)
                            {
                                if (((j ^ crc) & 0x80000000) == 0)
                                {
                                    crc = (crc) << 1;
                                }
                                else
                                {
                                    crc = ((crc) << 1) ^ gPloy;
                                }
                                j = j << 1;
                            }

                            crc = ~crc;
                        }
                    }
                }
            }

            return crc;
        }

        /// <summary>
        /// Gets the CRC32 sum from the file
        /// </summary>
        /// <param name="lineList">lines for the file filed</param>
        /// <returns>return the number of crc32</returns>
        private static uint GetCRC32Sum(List<string> lineList)
        {
            string crcHexString = lineList[lineList.Count - 1];
                
            // The checksum record must end with ':', which is removed before parsing.
            if (!crcHexString.EndsWith(":", StringComparison.Ordinal))
            {
                throw new SfpgFileException("wrong format!", SFPG_ERROR_CODE.SFPG_ERROR_FORMAT_INCORRECT);
            }

            crcHexString = crcHexString.Remove(crcHexString.Length - 1);
            
            uint crc;
            if (crcHexString.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                // The base is NUMBEROFINFORMATIONFIELDS, which is 16, so a "0x"-prefixed value is
                // parsed as hex. Without the prefix it is parsed as decimal.
                crc = Convert.ToUInt32(crcHexString, (int)SFPGFile.NUMBEROFINFORMATIONFIELDS);
            }
            else
            {
                crc = Convert.ToUInt32(crcHexString);
            }

            return crc;
        }
    
        /// <summary>
        /// Check the char is print or not
        /// </summary>
        /// <param name="ch">char for check</param>
        /// <returns>return true if is print.</returns>
        private bool IsPrint(char ch)
        {
            return !((ch >= 0) && (ch <= 31) || (ch == 127));
        }

        #endregion
    }
    #endregion
}
