/*
 * Static pack and unpack transforms that convert fields between the data layer's edit values
 * (string, range, list and reference fields) and the raw CPValue stored in the codeplug. Pack
 * methods read a field's edit value and return the raw value to store; the matching Unpack methods
 * read CPValue and return the edit value. Many transforms look up other nodes by absolute
 * /cp_all_t/... paths, such as zone lists, talkgroup lists, the contact list or the frequency band
 * table, so their result depends on the rest of the document and not only on the field passed in.
 * Frequencies are packed into one integer of channel, band, offset and duplex bits, decoded
 * against a table of 4-byte big-endian band starts. Some transforms also write back to the field
 * they are given (clearing Value, setting CPValue or Tag), so calling them has side effects beyond
 * the returned value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELVEVEX.CP.Transform;
using BELVEVEX.CPCore;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility;
using Tetra.Packet.Constants;
using Tetra.Packet.Constraints;

namespace Tetra.Packet.Transforms{
    /// <summary>
    /// All members are static, and the class keeps no state beyond the constants below. Each
    /// transform gets the field it converts and reaches any other data through that field's path
    /// lookups.
    /// </summary>
    public static class Functions{
        /// <summary>
        /// Limit for a decoded frequency sum in 10 Hz units. UnpackBaseFreq and UnpackOffset return
        /// 100000000001.0, just above it, so that a bad band or offset code pushes the sum over
        /// this limit and the frequency decodes as 0.
        /// </summary>
        private const double INVALID_FREQ_DOUBLE = 100000000000.0;
        private const int TIMER_INAPPLICABLE_VALUE = -1;
        /// <summary>
        /// Factor between the list value and the raw value in the OTB timed talkgroup change
        /// transforms: a list value of 5 packs as 5000.
        /// </summary>
        private const int TIMESCALE = 1000;
        private const int ClassOfUsage_Low = 2;
        /// <summary>
        /// Used by the Edit_Seconds pair: 2.5 packs as 2500.0. The unpack side divides an int, so
        /// 2500 gives 2.
        /// </summary>
        private static int TIMER_TO_SECOND = 1000;
        /// <summary>
        /// Used by the Edit_Min pair and the rekey timers: 2 packs as 120000.0, and 90000 unpacks
        /// as 1.5.
        /// </summary>
        private static int TIMEER_CONVERT_TO_MINUTE = 60000;

        #region for MACPDU
        /// <summary>
        /// Produces the same undelimited uppercase hex text as UnPack_Bytes.
        /// </summary>
        public static object UnPack_MacField(BELVEVEX.DL.Interface.IField dlField){
            return UnPack_Bytes(dlField);
        }

        public static object Pack_MacField(BELVEVEX.DL.Interface.IField dlField){
            return Pack_Bytes(dlField);
        }

        public static object UnPack_MacSeparatorField(BELVEVEX.DL.Interface.IField dlField){
            // Formats every byte as two uppercase hex digits, then cuts the text into groups of
            // four digits joined by dashes. For example, bytes 0x00 0x1A 0x2B 0xFF give
            // "001A-2BFF".
            StringBuilder value = new StringBuilder();
            byte[] cpValue = (byte[])dlField.CPValue;
            for (int i = 0; i < cpValue.Length; i++)
            {
                value.AppendFormat("{0:X2}", cpValue[i]);
            }
            List<string> valueList = new List<string>();
            string allValue = value.ToString();

            string everyByteValue = string.Empty;
            for (int j = 0; j < allValue.Length; j++)
            {
                everyByteValue += allValue[j].ToString();
                if (0 != j && (j + 1) % 4 == 0)
                {
                    valueList.Add(everyByteValue);
                    everyByteValue = string.Empty;
                }
            }

            return string.Join("-",valueList);
        }

        public static object Pack_MacSeparatorField(BELVEVEX.DL.Interface.IField dlField)
        {
            // Dashes are removed first, so "001A-2BFF" becomes "001A2BFF" and packs to four bytes.
            // Each pair of characters is read as one hex byte, so a non-hex character makes
            // Convert.ToByte throw.
            string tempStr = (dlField as BELVEVEX.DL.Interface.IStrField).Value.Replace("-","");
            // Length / 2 truncates, so the byte count is the number of complete character pairs.
            byte[] packedValue = new byte[tempStr.Length / 2];
            int tempIndex = 0;
            for (int i = 0; i < packedValue.Length; i++)
            {
                string everyElementStr = tempStr.Substring(tempIndex, 2);
                packedValue[i] = Convert.ToByte(everyElementStr, 16);
                tempIndex += 2;
            }

            return packedValue;
        }

        public static object UnPack_Bytes(IField dlField)
        {
            // Two uppercase hex digits per byte with no separator: {0x0A, 0xFF} gives "0AFF".
            // Pack_Bytes reverses this, and several UUID and MAC transforms build on this pair.
            StringBuilder value = new StringBuilder();
            byte[] cpValue = (byte[])dlField.CPValue;
            for (int i = 0; i < cpValue.Length; i++)
            {
                value.AppendFormat("{0:X2}", cpValue[i]);
            }
            return value.ToString();
        }

        public static object Pack_Bytes(IField dlField)
        {
            // Reads the string two characters at a time as hex, so "0AFF" packs to {0x0A, 0xFF}.
            // The field must be an IStrField; otherwise the as-cast yields null and reading Value
            // throws.
            string tempStr = (dlField as BELVEVEX.DL.Interface.IStrField).Value;
            byte[] packedValue = new byte[tempStr.Length / 2];
            int tempIndex = 0;
            for (int i = 0; i < packedValue.Length; i++)
            {
                string everyElementStr = tempStr.Substring(tempIndex, 2);
                packedValue[i] = Convert.ToByte(everyElementStr, 16);
                tempIndex += 2;
            }

            return packedValue;
        }

        public static object UnPack_Bit(IField dlField)
        {
            // CPValue must be a boxed byte. Convert.ToString(value, 2) drops leading zeros, so the
            // loop pads the text to eight characters: 5 gives "101", which is padded to
            // "00000101".
            string tempStr = Convert.ToString((byte)dlField.CPValue, 2);

            StringBuilder tempBuilder = new StringBuilder();
            for (int i = 0; i < 8 - tempStr.Length; i ++)
            {
                tempBuilder.Append("0");
            }

            tempBuilder.Append(tempStr);

            return tempBuilder.ToString();
        }

        public static object Pack_Bit(IField dlField)
        {
            // Parses the binary text back to a byte, so "00000101" gives 5. More than eight
            // significant bits make Convert.ToByte throw an OverflowException.
            return Convert.ToByte((dlField as BELVEVEX.DL.Interface.IStrField).Value, 2);
        }

        public static object UnPack_MacReverseASSCItoHex(BELVEVEX.DL.Interface.IField dlField)
        {
            (dlField as BELVEVEX.DL.Interface.IStrField).Value = "";
            // Clears the field's string Value before reading CPValue. It then splits the bytes
            // into pairs, reverses the order of the pairs (not the bytes inside each pair) and
            // turns every byte into the char with the same code. For example, the bytes of "ABCD"
            // give "CDAB".
            byte[] cpValue = (byte[])dlField.CPValue;
            var sb = new StringBuilder();

            List<byte[]> bytesList = new List<byte[]>();
            // One buffer is reused for every pair, so each finished pair is cloned before it is
            // stored. Without Clone, every list entry would point to the same array and hold the
            // last pair.
            byte[] everyElementArray = new byte[2];
            int j = 0;
            for (int i = 0; i < cpValue.Length; i++)
            {
                everyElementArray[j] = cpValue[i];
                j++;

                // A pair is stored only after two bytes have been read into the buffer.
                if (2 == j)
                {
                    j = 0;
                    bytesList.Add((byte[])everyElementArray.Clone());
                }
            }

            List<byte> destBytes = new List<byte>();
            bytesList.Reverse();
            bytesList.ForEach(fSingleElementBytes => {
                destBytes.AddRange(fSingleElementBytes);
            });

            destBytes.ForEach(p=>{
                // The cast is a plain code-to-char mapping, so byte 0x00 becomes '\0' in the
                // result rather than being skipped.
                sb.Append(((char)p).ToString());
            });

            return sb.ToString();
        }

         public static object Pack_MacHextoReverseASSCI(BELVEVEX.DL.Interface.IField dlField)
        {
            List<byte[]> bytesList = new List<byte[]>();
            // Inverse of UnPack_MacReverseASSCItoHex: every character becomes its byte code and
            // the pairs are reversed in order, so "CDAB" packs to the bytes of "ABCD".
            string tempStr = (dlField as BELVEVEX.DL.Interface.IStrField).Value;

            if (string.IsNullOrEmpty(tempStr))
            {
                // Empty or null text packs to twelve zero bytes.
                return new byte[12];
            }

            int tempStrLen = tempStr.Length;
            byte[] everyElementArray = new byte[2];
            int j = 0;
            for (int i = 0; i < tempStrLen; i++)
            {
                // Convert.ToByte(char) throws for characters whose code is above 255, so only
                // single-byte characters can be packed.
                everyElementArray[j] = Convert.ToByte(tempStr[i]);
                j++;

                if (2 == j)
                {
                    j = 0;
                    bytesList.Add((byte[])everyElementArray.Clone());
                }
            }

            List<byte> destCPValue = new List<byte>();
            bytesList.Reverse();
            bytesList.ForEach(fSingleElementBytes => {
                destCPValue.AddRange(fSingleElementBytes);
            });

            return destCPValue.ToArray();
        }

        public static object Pack_MacReverseField(BELVEVEX.DL.Interface.IField dlField)
        {
            // Parses hex like Pack_Bytes and then reverses the byte order: "0102A0" packs to
            // {0xA0, 0x02, 0x01}. UnPack_MacReverseField undoes this.
            string tempStr = (dlField as BELVEVEX.DL.Interface.IStrField).Value;
            byte[] packedValue = new byte[tempStr.Length / 2];

            int tempIndex = 0;
            for (int i = 0; i < packedValue.Length; i++)
            {
                string everyElementStr = tempStr.Substring(tempIndex, 2);
                packedValue[i] = Convert.ToByte(everyElementStr, 16);
                tempIndex += 2;
            }

            return packedValue.Reverse().ToArray();
        }

        public static object UnPack_MacReverseField(BELVEVEX.DL.Interface.IField dlField)
        {
            System.Text.StringBuilder value = new System.Text.StringBuilder();
            // The LINQ Reverse yields a new sequence and ToArray copies it, so the reversed order
            // exists only in this local array. For example, {0xA0, 0x02, 0x01} gives "0102A0".
            byte[] cpValue = ((byte[])dlField.CPValue).Reverse().ToArray();
            for (int i = 0; i < cpValue.Length; i++)
            {
                value.AppendFormat("{0:X2}", cpValue[i]);
            }

            return value.ToString();
        }

        public static object UnPack_DateField(BELVEVEX.DL.Interface.IField dlField)
        {
            byte[] cpValue;
            cpValue = (byte[])dlField.CPValue;

            // Byte 0 holds a two-digit year. A byte below 90 is added to 2000 and any other byte
            // to 1900. Bytes 1 to 4 are month, day, hour and minute, and seconds are always 0.
            int hundred = Convert.ToInt16(cpValue[0]);

            if (hundred < 90)
                hundred = 2000;
            else
                hundred = 1900;

            // An impossible combination, such as month 0 or a missing byte among 1 to 4, makes the
            // DateTime code throw, and the catch turns that into an empty string. ToString uses
            // the current culture's date format.
            try
            {
                DateTime tempDate = new DateTime(Convert.ToInt32(cpValue[0]) + hundred, Convert.ToInt32(cpValue[1]),
                                        Convert.ToInt32(cpValue[2]), Convert.ToInt32(cpValue[3]), Convert.ToInt32(cpValue[4]), 0);
                return tempDate.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        public static object Pack_DateField(BELVEVEX.DL.Interface.IField dlField)
        {
            try
            {
                // Parses the text with the current culture and writes five bytes: year modulo 100,
                // month, day, hour and minute. Any failure returns the existing CPValue unchanged
                // instead of throwing.
                DateTime dt = DateTime.Parse((dlField as BELVEVEX.DL.Interface.IStrField).Value);

                int val = int.Parse(dt.Year.ToString());
                byte[] destCPValue = new byte[5];
                // Only the last two digits of the year survive. UnPack_DateField maps them back
                // with its cut-off at 90.
                val = val % 100;
                byte cpByteVal = byte.Parse(val.ToString());
                destCPValue[0] = cpByteVal;

                cpByteVal = byte.Parse(dt.Month.ToString());
                destCPValue[1] = cpByteVal;

                cpByteVal = byte.Parse(dt.Day.ToString());
                destCPValue[2] = cpByteVal;

                cpByteVal = byte.Parse(dt.Hour.ToString());
                destCPValue[3] = cpByteVal;

                cpByteVal = byte.Parse(dt.Minute.ToString());
                destCPValue[4] = cpByteVal;

                return destCPValue;

            }
            catch
            {
                return dlField.CPValue;
            }
        }

        public static object UnPack_IPField(IField dlField)
        {
            StringBuilder ipString = new StringBuilder();
            byte[] cpValue = (byte[])dlField.CPValue;

            for (int i = 0; i < cpValue.Length; i++)
            {
                ipString.Append(cpValue[i]);
                if (3 > i)
                {
                    ipString.Append(".");
                }
            }

            return ipString.ToString();
        }

        public static object Pack_IPField(BELVEVEX.DL.Interface.IField dlField)
        {
            // Splits on dots, dropping empty parts, and always returns four bytes. A missing part
            // becomes 0. A part that byte.TryParse rejects, such as "300", also stays 0 because
            // the new array starts zeroed. Parts after the fourth are ignored.
            string[] byteStrList = (dlField as BELVEVEX.DL.Interface.IStrField).Value.Split(new char[]{'.'}, StringSplitOptions.RemoveEmptyEntries);
            byte[] tempBytes = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                if (i < byteStrList.Length)
                {
                    byte tempB;
                    if (byte.TryParse(byteStrList[i], out tempB))
                    {
                        tempBytes[i] = tempB;
                    }
                }
                else
                {
                    tempBytes[i] = 0;
                }
            }

            return tempBytes;
        }

        public static object UnPack_ByOtherField(BELVEVEX.DL.Interface.IField dlField)
        {
            return null;
        }

        public static object Pack_ByOtherField(BELVEVEX.DL.Interface.IField dlField)
        {
            return null;
        }

        public static object UnPack_TimerField(BELVEVEX.DL.Interface.IField dlField)
        {
            // The raw value is converted to int and divided by 1000 as a double, so 1500 gives
            // 1.5. Pack_TimerField multiplies by 1000 again.
            return Convert.ToInt32(dlField.CPValue) / 1000.0;
        }

        public static object Pack_TimerField(BELVEVEX.DL.Interface.IField dlField)
        {
            return (dlField as BELVEVEX.DL.Interface.IRangeField).Value * 1000;
        }

        /// <summary>
        /// Characteristic and GATT service UUIDs share the short-UUID handling in Pack_BT_UUID.
        /// Pack_UUID uses the plain list form instead.
        /// </summary>
        public static object Pack_Characteristics_UUID(BELVEVEX.DL.Interface.IField self)
        {
            return Pack_BT_UUID(self);
        }

        public static object UnPack_Characteristics_UUID(BELVEVEX.DL.Interface.IField self)
        {
            return UnPack_BT_UUID(self);
        }

        private static object Pack_BT_UUID(BELVEVEX.DL.Interface.IField self)
        {
            // Empty text packs to sixteen zero bytes. A four-character short UUID is parsed to two
            // bytes, which are swapped and placed at the start of an otherwise zero 16-byte array:
            // "ABCD" gives {0xCD, 0xAB, 0, ...}. Text of any other length is parsed as plain hex
            // at its own length.
            string tempStr = (self as BELVEVEX.DL.Interface.IStrField).Value;
            if (string.IsNullOrEmpty(tempStr))
            {
                return new byte[16];
            }

            if (4 == tempStr.Length)
            {
                byte[] avalueArray = new byte[16];
                byte[] tempuShort = (byte[])Pack_Bytes(self);

                avalueArray[0] = tempuShort[1];
                avalueArray[1] = tempuShort[0];
                return avalueArray;
            }

            return Pack_Bytes(self);
        }

        private static Object UnPack_BT_UUID(BELVEVEX.DL.Interface.IField self)
        {
            // Reverses Pack_BT_UUID. When hex digits 4 to 31 are all zero and the first four are
            // not, the first two bytes are swapped back and only those four digits are returned,
            // so {0xCD, 0xAB, 0, ...} gives "ABCD". An all-zero value gives an empty string.
            // Substring(4, 28) needs at least 32 hex digits, which is 16 bytes; shorter input
            // makes it throw.
            string aval = UnPack_Bytes(self).ToString();
            string uShort = aval.Substring(0, 4);
            if (AllAreZero(aval.Substring(4, 28)) && !AllAreZero(uShort))
            {
                string zero = uShort.Substring(0, 2);
                string two = uShort.Substring(2, 2);

                aval = two + zero;
            }

            if (AllAreZero(aval))
            {
                return string.Empty;
            }

            return aval;
        }

        private static bool AllAreZero(string s)
        {
            // Null, empty or whitespace text counts as not all zero. Otherwise the text is all
            // zero when trimming '0' from both ends leaves nothing, so "0000" is true and "0010"
            // is false.
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }

            return string.IsNullOrEmpty(s.Trim(new char[] { '0' }));
        }

        public static object Pack_BT_client_configuration(BELVEVEX.DL.Interface.IField self)
        {
            return Pack_Bytes(self);
        }

        public static object UnPack_BT_client_configuration(BELVEVEX.DL.Interface.IField self)
        {
            return UnPack_Bytes(self);
        }

        public static object Pack_GattService_UUID(BELVEVEX.DL.Interface.IField self)
        {
            return Pack_BT_UUID(self);
        }

        public static object UnPack_GattService_UUID(BELVEVEX.DL.Interface.IField self)
        {
            return UnPack_BT_UUID(self);
        }

        /// <summary>
        /// Pack a hex string to a byte array
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static object Pack_UUID(BELVEVEX.DL.Interface.IField self)
        {
            return Pack_BT_UUID_List(self);
        }

        /// <summary>
        /// Unpack a byte array to a hexstring
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static object UnPack_UUID(BELVEVEX.DL.Interface.IField self)
        {
            return UnPack_BT_UUID_List(self);
        }

        private static object Pack_BT_UUID_List(BELVEVEX.DL.Interface.IField self)
        {
            // Unlike Pack_BT_UUID, there is no short-UUID case here. Empty text gives sixteen zero
            // bytes and any other text is parsed as plain hex.
            if (string.IsNullOrEmpty((self as BELVEVEX.DL.Interface.IStrField).Value))
            {
                return new byte[16];
            }

            return Pack_Bytes(self);
        }

        private static Object UnPack_BT_UUID_List(BELVEVEX.DL.Interface.IField self)
        {
            // Returns plain hex of the raw bytes, except that an all-zero value becomes empty
            // text. This matches the empty case on the pack side, so an empty field round-trips as
            // empty.
            string aval = UnPack_Bytes(self).ToString();

            if (AllAreZero(aval))
            {
                return string.Empty;
            }

            return aval;
        }

        /// <summary>
        /// The bytes are reversed in a copy of the field's array before they are formatted. The
        /// result is the reversed bytes as hex.
        /// </summary>
        public static object UnPack_PnP_ID(BELVEVEX.DL.Interface.IField self)
        {
            byte[] cpValue = (byte[])((byte[])self.CPValue).Clone();
            Array.Reverse(cpValue);
            var sb = new StringBuilder();
            for (int i = 0; i < cpValue.Length; i++)
            {
                sb.AppendFormat("{0:X2}", cpValue[i]);
            }

            //somehow mmi always send Condition Ignore which view as 0000000000000000,it really view as empty.
            string acturalString = sb.ToString();
            if (string.IsNullOrEmpty(acturalString.Trim(new char[] { '0' })))
            {
                return string.Empty;
            }

            return acturalString;
        }

        public static object Pack_PnP_ID(BELVEVEX.DL.Interface.IField self)
        {
            // Blank text packs to seven zero bytes. Otherwise the hex is parsed and the byte order
            // reversed, the inverse of UnPack_PnP_ID: "01020304050607" packs to {0x07, ..., 0x01}.
            if (string.IsNullOrWhiteSpace((self as BELVEVEX.DL.Interface.IStrField).Value.ToUpperInvariant()))
            {
                return new byte[7];
            }

            byte[] avalue = (byte[])Pack_Bytes(self);
            Array.Reverse(avalue);
            return avalue;
        }

        public static object Pack_GATT_PNP_ID(BELVEVEX.DL.Interface.IField self)
        {
            // Upper-cases the text and copies its ASCII bytes into a fixed fourteen-byte array,
            // leaving unused bytes zero. ASCIIEncoding turns non-ASCII characters into '?'. Text
            // longer than fourteen characters makes CopyTo throw.
            string strValue = (self as BELVEVEX.DL.Interface.IStrField).Value.ToUpperInvariant();
            byte[] value = new byte[14];
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            if (!string.IsNullOrEmpty(strValue))
            {
                asciiEncoding.GetBytes(strValue).CopyTo(value, 0);
            }
            return value;
        }

        public static object UnPack_GATT_PNP_ID(BELVEVEX.DL.Interface.IField self)
        {
            (self as BELVEVEX.DL.Interface.IStrField).Value = "";
            // Clears Value first, then converts every non-zero byte to its ASCII char one at a
            // time. Zero bytes are skipped wherever they appear, not only at the end, so {0x41, 0,
            // 0x42} gives "AB".
            byte[] cpValue = (byte[])self.CPValue;
            System.Text.StringBuilder sb = new StringBuilder();
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            byte[] bb = null;
            for (int i = 0; i < cpValue.Length; i++)
            {
                if (cpValue[i] == 0)
                    continue;

                bb = new byte[1];
                bb[0] = cpValue[i];
                sb.Append(asciiEncoding.GetChars(bb));
            }

            return sb.ToString();

        }
        #endregion

        #region For Edit
        public static object Pack_Edit_Seconds(BELVEVEX.DL.Interface.IField self)
        {
            return (self as BELVEVEX.DL.Interface.IRangeField).Value * TIMER_TO_SECOND;
        }

        public static object Unpack_Edit_Seconds(BELVEVEX.DL.Interface.IField self)
        {
            // The cast to int comes before the division, so the division is an integer one and
            // drops the fraction: 2999 gives 2.
            return (int)Convert.ToDouble(self.CPValue) / TIMER_TO_SECOND;
        }

        #endregion

        #region For Bosai
        public static object UnpackTransform_CJKSorting_Bosai(BELVEVEX.DL.Interface.IField self)
        {
            // When the read-only language_enabled flag at index 24 exists and is true, the
            // unpacked value is forced to 3 whatever is stored. Otherwise the raw CPValue is
            // returned unchanged.
            BELVEVEX.DL.Interface.IBoolField language_enabled = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/language_enabled[24]") as BELVEVEX.DL.Interface.IBoolField;
            if (language_enabled != null && language_enabled.Value)
            {
                return 3;
            }

            return self.CPValue;
        }

        public static object PackTransform_CJKSorting_Bosai(BELVEVEX.DL.Interface.IField self)
        {
            return (self as BELVEVEX.DL.Interface.IListField).Value;
        }

        /*
         * like as freqencybase
         */
        public static object PackTransform_ToMillion(BELVEVEX.DL.Interface.IField self)
        {
            // Scales an edit value given in millions to the raw unit: 2.5 gives 2500000.0. The
            // unpack side converts CPValue to int first, so a raw value outside the int range
            // makes it throw.
            return (self as BELVEVEX.DL.Interface.IRangeField).Value * 1000000.0;
        }

        public static object UnpackTransform_FromMillion(BELVEVEX.DL.Interface.IField self)
        {
            return Convert.ToInt32(self.CPValue) / 1000000.0;
        }

        public static object PackField_Transform_RMSStatusValue(BELVEVEX.DL.Interface.IField self)
        {
            // Packs the rms_status value of the referenced record, not the record's position. No
            // selection, or a record without an rms_status range field, packs as 0.
            BELVEVEX.DL.Interface.IRecord record = (self as BELVEVEX.DL.Interface.IRefField)?.SelRecord;
            if (record != null)
            {
                BELVEVEX.DL.Interface.IRangeField rms_status = record["rms_status"] as BELVEVEX.DL.Interface.IRangeField;
                if (rms_status != null)
                {
                    return Convert.ToInt32(rms_status.Value);
                }
            }
            return 0;
        }

        public static object UnpackField_Transform_RMSStatusValue(BELVEVEX.DL.Interface.IField self)
        {
            // Reverse lookup for the pack above. A non-zero raw status is matched against
            // rms_status in each rms_aliases record, and the 1-based position of the first match
            // is returned, so a status found in record 2 gives 3. Zero, no match or a missing set
            // gives 0.
            BELVEVEX.DL.Interface.IRefField rmsAliasRef = self as BELVEVEX.DL.Interface.IRefField;
            BELVEVEX.DL.Interface.IRecSet rmsAliases = (self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/ro/rms/rms_aliases") as BELVEVEX.DL.Interface.IRecSet);
            if (rmsAliasRef != null && rmsAliases != null)
            {
                int rms_alias_status = Convert.ToInt32(rmsAliasRef.CPValue);
                if (rms_alias_status != 0)
                {
                    for (int i = 0; i < rmsAliases.TotalNum; i++)
                    {
                        BELVEVEX.DL.Interface.IRecord record = rmsAliases[i];
                        if (record != null && Convert.ToInt32(record["rms_status"].CPValue) == rms_alias_status)
                        {
                            return i + 1;
                        }
                    }
                }
            }
            return 0;
        }
        #endregion

        #region MR104
        public static object PackTransforam_new_message_popup_timer(BELVEVEX.DL.Interface.INode self)
        {
            // List value 1 stands for the 4294967295 sentinel (uint.MaxValue).
            // UnpackTransform_new_message_popup_timer maps that sentinel back to 1 and passes
            // every other value through unchanged.
            BELVEVEX.DL.Interface.IListField listField = self as BELVEVEX.DL.Interface.IListField;
            if (listField.Value == 1)
            {
                return Convert.ToUInt32(4294967295);//4294967295 is reset test tool to default
            }
            else
            {
                return listField.Value;
            }
        }

        public static object UnpackTransform_new_message_popup_timer(BELVEVEX.DL.Interface.INode self)
        {
            BELVEVEX.DL.Interface.IListField field = self as BELVEVEX.DL.Interface.IListField;
            if (Convert.ToUInt32(field.CPValue) == 4294967295)
            {
                return 1;
            }
            else
            {
                return field.CPValue;
            }
        }

        public static object PackTransform_audio_DuplexPrivate_PhoneCall(BELVEVEX.DL.Interface.IField self)
        {
            // Packs twice the edit value as one byte, so 3.5 gives 7. Convert.ToByte rounds halves
            // to even and throws for results below 0 or above 255.
            return Convert.ToByte((self as BELVEVEX.DL.Interface.IRangeField).Value * 2);
        }

        public static object UnpackTransform_audio_DuplexPrivate_PhoneCall(BELVEVEX.DL.Interface.IField self)
        {
            // Expects CPValue as a byte array and halves its second byte, so {x, 7} gives 3.5.
            return (Convert.ToDouble((self.CPValue as byte[])[1]) / 2.0);
        }

        /// <summary>
        /// Positions of the four entries in the vibe_type sibling collection that the vibrate-mode
        /// transforms read.
        /// </summary>
        private enum VIBETYPES
        {
            VIBE_RING_CALLS = 0,
            VIBE_SIMPLEX_CALLS = 1,
            VIBE_GROUP_CALLS = 2,
            VIBE_MESSAGES = 3,
        };

        public static object PackDecibels(BELVEVEX.DL.Interface.IField self)
        {
            // Stores tenths: -3.5 packs as -35. Convert.ToInt16 rounds halves to even and throws
            // outside the short range, and the result is boxed as an int.
            return (int)Convert.ToInt16(Convert.ToDouble((self as BELVEVEX.DL.Interface.IRangeField).Value) * 10);
        }

        public static object UnPackDecibels(BELVEVEX.DL.Interface.IField self)
        {
            // Divides as a double, so -35 gives -3.5.
            return Convert.ToDouble(self.CPValue) / 10;
        }

        public static object Pack_KeypadAutolockTime_Min(BELVEVEX.DL.Interface.IField self)
        {
            // Multiplies by 60, so 2 packs as 120.0. The unpack side divides a double, so 90 gives
            // 1.5.
            return (self as BELVEVEX.DL.Interface.IRangeField).Value * 60;
        }

        public static object Unpack_KeypadAutolockTime_Min(BELVEVEX.DL.Interface.IField self)
        {
            return (double)Convert.ToDouble(self.CPValue) / 60;
        }

        public static object PackAccessorySelection(BELVEVEX.DL.Interface.IField self)
        {
            BELVEVEX.DL.Interface.IListField listField = self as BELVEVEX.DL.Interface.IListField;
            // Every list value from 70 to 90 inclusive packs as 7, and other values pass through.
            // The unpack side resolves a stored 7 from the first audio profile's type.
            if (listField.Value >= 70 && listField.Value <= 90)
            {
                return 7;
            }
            return listField.Value;
        }

        public static object UnpackAccessorySelection(BELVEVEX.DL.Interface.IField self)
        {
            // CPTList.UnPack is called on the field before its Value is compared with 7. When the
            // value is 7 and the audio profile table exists, the raw type of profile 0 is returned
            // instead of 7.
            BELVEVEX.CP.Transform.CPTList transform = new BELVEVEX.CP.Transform.CPTList();
            transform.UnPack(self);

            BELVEVEX.DL.Interface.IListField listField = self as BELVEVEX.DL.Interface.IListField;
            if (listField.Value == 7)
            {
                BELVEVEX.DL.Interface.IRecSet audioProfileSet = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as BELVEVEX.DL.Interface.IRecSet;
                if (audioProfileSet != null)
                {
                    return (audioProfileSet[0, "type"] as BELVEVEX.DL.Interface.IListField).CPValue;
                }
            }
            return listField.Value;
        }

        public static object PackTransforam_Tmo_last_sel_zone(BELVEVEX.DL.Interface.INode self)
        {
            // Handles three cases. A value one past the zone count passes through. A value in
            // range whose zone has programmed_entry true also passes through. Otherwise the
            // 1-based index of the first programmed zone is packed, or the original value if no
            // zone is programmed. With 5 zones, 6 is kept, 3 is kept if zone 3 is programmed, and
            // 0 becomes the first programmed zone.
            BELVEVEX.DL.Interface.IRangeField tmoTGLastSelectedZone = (self as BELVEVEX.DL.Interface.IRangeField);
            BELVEVEX.DL.Interface.IRecSet nam1_zone_list = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as BELVEVEX.DL.Interface.IRecSet);
            //returns last same property as from test tool but tmo_last_sel_zone range is one greater than nam1_zone_list range, which is entered manual selection mode
            if (tmoTGLastSelectedZone.Value == (nam1_zone_list.TotalNum + 1))
            {
                return (tmoTGLastSelectedZone.Value);
            }
            //returns folder list selection last selected folder if the index value is enabled in folderlist 
            else if ((tmoTGLastSelectedZone.Value > 0) && (tmoTGLastSelectedZone.Value <= (nam1_zone_list.TotalNum + 1)) &&
                     ((nam1_zone_list[((int)(tmoTGLastSelectedZone.Value - 1)), "programmed_entry"] as BELVEVEX.DL.Interface.IBoolField).Value == true))
            {
                return (tmoTGLastSelectedZone.Value);
            }
            //returns first folder which is enabled as default last selected folder			
            else
            {
                for (int iterator = 0; iterator < nam1_zone_list.TotalNum; iterator++)
                {
                    if ((nam1_zone_list[iterator, "programmed_entry"] as BELVEVEX.DL.Interface.IBoolField).Value == true)
                    {
                        return (iterator + 1);
                    }
                }
            }
            return (tmoTGLastSelectedZone.Value);
        }

        public static object UnpackTransforam_Tmo_last_sel_zone(BELVEVEX.DL.Interface.INode self)
        {
            BELVEVEX.DL.Interface.IRangeField tmoTGLastSelectedZone = (self as BELVEVEX.DL.Interface.IRangeField);
            return tmoTGLastSelectedZone.CPValue;
        }

        public static object PackTransform_Tmo_last_sel_zone_MR185(BELVEVEX.DL.Interface.INode self)
        {
            return PackTalkgroupLastSelectedZone(self, "/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list");

        }

        private static int PackTalkgroupLastSelectedZone(BELVEVEX.DL.Interface.INode self, string talkgroupPath)
        {
            BELVEVEX.DL.Interface.IRangeField tmoTGLastSelectedZone = (self as BELVEVEX.DL.Interface.IRangeField);
            BELVEVEX.DL.Interface.IRecSet zoneSet;
            // The valid range is the zone count plus 3 plus the number of extended folders. A
            // value outside 1 to that range is replaced by the first programmed zone, and values
            // inside go to CheckProgrammedEntry. With 10 zones and 2 extended folders the range is
            // 15, so 16 or 0 fall back.
            int wholeRange = GetWholeRange(self, talkgroupPath , out zoneSet);

            //returns first folder which is enabled as default last selected folder			
            if (tmoTGLastSelectedZone.Value <= 0 || tmoTGLastSelectedZone.Value > wholeRange)
            {
                return GetFirstEnabledFolder(self,talkgroupPath);
            }

            return CheckProgrammedEntry(zoneSet, (int)tmoTGLastSelectedZone.Value);            
        }

        private static int CheckProgrammedEntry(BELVEVEX.DL.Interface.IRecSet zoneSet, int lastSelZoneIndex)
        {
            // Indexes past the zone list, which are the extra positions allowed by GetWholeRange,
            // are kept without a check. An index inside the list is kept only when that zone's
            // programmed_entry is true; otherwise the first programmed zone is used.
            if (lastSelZoneIndex > zoneSet.TotalNum)
            {
                return lastSelZoneIndex;
            }

            if ((zoneSet[lastSelZoneIndex - 1, "programmed_entry"] as BELVEVEX.DL.Interface.IBoolField).Value == false)
            {
                return GetFirstEnabledFolder(zoneSet);
            }

            return lastSelZoneIndex;
        }

        private static int GetExtendedFoldersNumber(BELVEVEX.DL.Interface.INode node)
        {
            // A missing extended_folders set counts as 0 through the null-conditional and the ??
            // operator.
            return (((node.GetSet("/cp_all_t/cp_call_block/fixed_struct/extended_folders") as BELVEVEX.DL.Interface.IRecSet)?.TotalNum) ?? 0);
        }

        private static int GetWholeRange(BELVEVEX.DL.Interface.INode node, string path, out BELVEVEX.DL.Interface.IRecSet zoneSet)
        {
            zoneSet = node.GetSet(path) as BELVEVEX.DL.Interface.IRecSet;
            // The zone set goes back through the out parameter so the caller can reuse it. A path
            // that does not resolve to a record set makes TotalNum throw.
            return zoneSet.TotalNum + 3 + GetExtendedFoldersNumber(node);
        }

        private static int GetFirstEnabledFolder(BELVEVEX.DL.Interface.INode node, string path)
        {
            return GetFirstEnabledFolder(node.GetSet(path) as BELVEVEX.DL.Interface.IRecSet);
        }

        private static int GetFirstEnabledFolder(BELVEVEX.DL.Interface.IRecSet zoneSet)
        {
            // Returns RecNum + 1 of the first record whose programmed_entry bool is true, so the
            // answer is 1-based. It returns 0 when no record is programmed, so callers can pack 0.
            foreach (BELVEVEX.DL.Interface.IRecord record in zoneSet)
            {
                BELVEVEX.DL.Interface.IBoolField programmedEntry = record.GetField("programmed_entry") as BELVEVEX.DL.Interface.IBoolField;
                if (programmedEntry != null && programmedEntry.Value)
                {
                    return (int)record.RecNum + 1;
                }
            }

            return 0;
        }
        #endregion

        #region MR105
        public static object Pack_Transform_Contact_List_Private_Id_ML2(BELVEVEX.DL.Interface.IField private_id)
        {
            BELVEVEX.DL.Interface.IStrField private_id_str = private_id as BELVEVEX.DL.Interface.IStrField;

            // Empty text packs as the integer 0 and any other text as the string itself, so the
            // packed type differs between the two cases. The unpack side maps a raw 0 back to
            // empty text.
            if (string.IsNullOrEmpty(private_id_str.Value))
            {
                return 0;
            }
            else
            {
                return private_id_str.Value.ToString();
            }

        }

        public static object Unpack_Transform_Contact_List_Private_Id_ML2(BELVEVEX.DL.Interface.IField private_id)
        {
            // A raw 0 gives empty text and any other raw value its string form. Raw text that is
            // not a number makes Convert.ToInt32 throw.
            if (Convert.ToInt32(private_id.CPValue) == 0)
            {
                return string.Empty;
            }
            else
            {
                return private_id.CPValue.ToString();
            }
        }
        #endregion

        #region ALMR2
        /// <summary>
        /// Pack default call type value
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static object PackDefaultCallType(BELVEVEX.DL.Interface.IField self)
        {
            BELVEVEX.DL.Interface.IField modeOrderField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mode_order");

            BELVEVEX.DL.Interface.IListField listField = self as BELVEVEX.DL.Interface.IListField;
            // A selected list entry (AbsIndex not 0) packs the UTF-16 code of the first character
            // of mode_order's raw text, not its digit value: text starting with '4' gives 52. An
            // unselected entry packs 255.
            int default_call_type = listField.AbsIndex != 0 ? Convert.ToInt32(modeOrderField.CPValue.ToString()[0]) : 255;

            return default_call_type;
        }

        /// <summary>
        /// Unpack default call type value
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static object UnPackDefaultCallType(BELVEVEX.DL.Interface.IField self)
        {
            BELVEVEX.DL.Interface.IListField listField = self as BELVEVEX.DL.Interface.IListField;

            // Any raw value other than 255 unpacks as list value 4, and 255 passes through.
            if (Convert.ToInt32(listField.CPValue) != 255)
            {
                return 4;
            }

            return listField.CPValue;
        }

        public static object PackTransforam_dmo_last_sel_zone(BELVEVEX.DL.Interface.INode self)
        {
            // Follows the same scheme as the TMO version, but over nam1_dmo_zone_list. When no
            // zone is programmed, the result is 0 rather than the original value.
            BELVEVEX.DL.Interface.IRangeField dmoTGLastSelectedZone = (self as BELVEVEX.DL.Interface.IRangeField);
            BELVEVEX.DL.Interface.IRecSet nam1_dmo_zone_list = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_zone_list") as BELVEVEX.DL.Interface.IRecSet);
            //returns last same property as from test tool but tmo_last_sel_zone range is one greater than nam1_zone_list range, which is entered manual selection mode
            if (dmoTGLastSelectedZone.Value == (nam1_dmo_zone_list.TotalNum + 1))
            {
                return (dmoTGLastSelectedZone.Value);
            }
            //returns folder list selection last selected folder if the index value is enabled in folderlist 
            else if ((dmoTGLastSelectedZone.Value > 0) &&
                     ((nam1_dmo_zone_list[((int)(dmoTGLastSelectedZone.Value - 1)), "programmed_entry"] as BELVEVEX.DL.Interface.IBoolField).Value == true))
            {
                return (dmoTGLastSelectedZone.Value);
            }
            //returns first folder which is enabled as default last selected folder			
            else
            {
                for (int iterator = 0; iterator < nam1_dmo_zone_list.TotalNum; iterator++)
                {
                    if ((nam1_dmo_zone_list[iterator, "programmed_entry"] as BELVEVEX.DL.Interface.IBoolField).Value == true)
                    {
                        return (iterator + 1);
                    }
                }
                return 0;
            }
        }

        public static object UnpackTransforam_dmo_last_sel_zone(BELVEVEX.DL.Interface.INode self)
        {
            BELVEVEX.DL.Interface.IRangeField tmoTGLastSelectedZone = (self as BELVEVEX.DL.Interface.IRangeField);
            return tmoTGLastSelectedZone.CPValue;
        }

        public static object PackTransform_dmo_last_sel_zone_MR185(BELVEVEX.DL.Interface.INode self)
        {
            return PackTalkgroupLastSelectedZone(self, "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_zone_list");
        }

        //To pack for MR104, index of the selected item from receive_call list

        public static object PackTransforam_dmo_receive_call(BELVEVEX.DL.Interface.INode self)
        {

            // Reduces the selection to a flag: any selected reference packs 1 and no selection
            // packs 0, so which entry was chosen is not stored.
            if ((self as BELVEVEX.DL.Interface.IRefField).AbsIndex != 0)
            {
                // if one is selected.assume a call receive allowed state.
                return 1;
            }
            return 0;
        }


        //To unpack for MR106,  index of the selected item from receive_call combolist
        public static object UnpackTransform_dmo_receive_call(BELVEVEX.DL.Interface.INode self)
        {
            // use union(receive_call_bit = 0) as "receive none". 
            if (Convert.ToInt32((self as BELVEVEX.DL.Interface.IRefField).CPValue) == 0)
            {
                return 0;
            }

            // A non-zero raw value is turned into a list position by matching the parent's
            // network_address mcc and mnc against each dmo_mni_entry. The result is i + 1 for the
            // first match. When nothing matches, the loop ends at TotalNum and TotalNum + 1 is
            // returned.
            BELVEVEX.DL.Interface.IRangeField tmp_mnc = (self.Parent.GetField("network_address/mnc") as BELVEVEX.DL.Interface.IRangeField);
            BELVEVEX.DL.Interface.IRangeField tmp_mcc = (self.Parent.GetField("network_address/mcc") as BELVEVEX.DL.Interface.IRangeField);

            BELVEVEX.DL.Interface.IRecSet dmo_mni_entry = (self.GetNode("/cp_all_t/cp_dll_block/dll_data/dmo_mni_partnership_list/dmo_mni_entry") as BELVEVEX.DL.Interface.IRecSet);

            int i = 0;
            for (; i < dmo_mni_entry.TotalNum; ++i)
            {
                BELVEVEX.DL.Interface.IRangeField mcc = dmo_mni_entry[i]["dmo_mcc"] as BELVEVEX.DL.Interface.IRangeField;
                BELVEVEX.DL.Interface.IRangeField mnc = dmo_mni_entry[i]["dmo_mnc"] as BELVEVEX.DL.Interface.IRangeField;

                if ((Convert.ToInt32(tmp_mcc.CPValue) == Convert.ToInt32(mcc.CPValue)) && (Convert.ToInt32(tmp_mnc.CPValue) == Convert.ToInt32(mnc.CPValue)))
                {
                    break;
                }
            }

            return i+ 1;
        }

        #endregion

        #region 2.5r4
        public static object Pack_Edit_Min(BELVEVEX.DL.Interface.IField self)
        {
            return (self as BELVEVEX.DL.Interface.IRangeField).Value * TIMEER_CONVERT_TO_MINUTE;
        }

        public static object Unpack_Edit_Min(BELVEVEX.DL.Interface.IField self)
        {
            // Divides as a double, so 90000 gives 1.5.
            return (double)Convert.ToDouble(self.CPValue) / TIMEER_CONVERT_TO_MINUTE;
        }
        #endregion

        #region MR106

        public static object PackTransform_Vibrate_Mode(BELVEVEX.DL.Interface.IField self)
        {
            // Only the field's own list value decides the result: 3 packs as 0 and any other value
            // as 1. The packed value is also written into CPValue before it is returned.
            BELVEVEX.DL.Interface.IFieldCollection vibeTypeNode = self.GetSibling("vibe_type") as BELVEVEX.DL.Interface.IFieldCollection;
            BELVEVEX.DL.Interface.IListField RingVibeType = vibeTypeNode[(int)VIBETYPES.VIBE_RING_CALLS] as BELVEVEX.DL.Interface.IListField;
            BELVEVEX.DL.Interface.IListField SimplexCallsVibeType = vibeTypeNode[(int)VIBETYPES.VIBE_SIMPLEX_CALLS] as BELVEVEX.DL.Interface.IListField;
            BELVEVEX.DL.Interface.IListField GroupCallsVibeType = vibeTypeNode[(int)VIBETYPES.VIBE_GROUP_CALLS] as BELVEVEX.DL.Interface.IListField;
            BELVEVEX.DL.Interface.IListField MessageVibeType = vibeTypeNode[(int)VIBETYPES.VIBE_MESSAGES] as BELVEVEX.DL.Interface.IListField;

            BELVEVEX.DL.Interface.IListField listField = self as BELVEVEX.DL.Interface.IListField;

            listField.CPValue = (listField.Value == 3) ? 0 : 1;  //index of vibrate enable

            return listField.CPValue;
        }

        public static object UnpackTransform_Vibrate_Mode(BELVEVEX.DL.Interface.IField self)
        {
            BELVEVEX.DL.Interface.IFieldCollection vibeTypeNode = self.GetSibling("vibe_type") as BELVEVEX.DL.Interface.IFieldCollection;
            BELVEVEX.DL.Interface.IListField RingVibeType = vibeTypeNode[(int)VIBETYPES.VIBE_RING_CALLS] as BELVEVEX.DL.Interface.IListField;
            BELVEVEX.DL.Interface.IListField SimplexCallsVibeType = vibeTypeNode[(int)VIBETYPES.VIBE_SIMPLEX_CALLS] as BELVEVEX.DL.Interface.IListField;
            BELVEVEX.DL.Interface.IListField GroupCallsVibeType = vibeTypeNode[(int)VIBETYPES.VIBE_GROUP_CALLS] as BELVEVEX.DL.Interface.IListField;
            BELVEVEX.DL.Interface.IListField MessageVibeType = vibeTypeNode[(int)VIBETYPES.VIBE_MESSAGES] as BELVEVEX.DL.Interface.IListField;

            BELVEVEX.DL.Interface.IListField listField = self as BELVEVEX.DL.Interface.IListField;
            // A raw 0 is VIBER_OFF. Otherwise the four vibe_type raw values (ring, simplex, group,
            // messages) must match one exact pattern: 0,0,1,0 is RING_ONLY, all 1 is
            // CONTINUOUS_RING and all 2 is SILENT. Any other mix falls back to VIBER_OFF.
            EnumVibrateMode retVal = EnumVibrateMode.VIBER_OFF;

            if (Convert.ToInt32(listField.CPValue) == 0)              // Vibrate disable
                retVal = EnumVibrateMode.VIBER_OFF;
            else if ((Convert.ToInt32(RingVibeType.CPValue) == 0) &&  
                     (Convert.ToInt32(SimplexCallsVibeType.CPValue) == 0) &&
                     (Convert.ToInt32(GroupCallsVibeType.CPValue) == 1) &&
                     (Convert.ToInt32(MessageVibeType.CPValue) == 0))
                retVal = EnumVibrateMode.RING_ONLY;

            else if ((Convert.ToInt32(RingVibeType.CPValue) == 1) &&
                     (Convert.ToInt32(SimplexCallsVibeType.CPValue) == 1) &&
                     (Convert.ToInt32(GroupCallsVibeType.CPValue) == 1) &&
                     (Convert.ToInt32(MessageVibeType.CPValue) == 1))
                retVal = EnumVibrateMode.CONTINUOUS_RING;

            else  if ((Convert.ToInt32(RingVibeType.CPValue) == 2) &&
                      (Convert.ToInt32(SimplexCallsVibeType.CPValue) == 2) &&
                      (Convert.ToInt32(GroupCallsVibeType.CPValue) == 2) &&
                      (Convert.ToInt32(MessageVibeType.CPValue) == 2) )
                    retVal = EnumVibrateMode.SILENT;

            else
                retVal = EnumVibrateMode.VIBER_OFF;

            return retVal;

        }
        #endregion

        #region MR110
        public static object PackField_Transform_Favorite_TG_List(BELVEVEX.DL.Interface.IField self)
        {
            // Packs according to the list the reference points into, chosen by a substring of
            // RecSetPath. For nam1_tg_list it searches nam1_tg_in_zone_list for the row that
            // places the selected talkgroup in its default_zone folder and packs that row's
            // 1-based index. DMO references pack AbsIndex directly. Virtual contacts pack a
            // private id or a phone index depending on the sibling type.
            BELVEVEX.DL.Interface.IRefField recRefField = self as BELVEVEX.DL.Interface.IRefField;

            if (recRefField.RecSetPath.Contains("nam1_tg_list"))
            {
                BELVEVEX.DL.Interface.IRecord tmoDefaultZoneRecord = recRefField.SelRecord;
                if (tmoDefaultZoneRecord == null)
                {
                    return 0;
                }
                BELVEVEX.DL.Interface.IRecSet nam1_tg_in_zone_list = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as BELVEVEX.DL.Interface.IRecSet);
                BELVEVEX.DL.Interface.IRefField tgInZoneFolder = tmoDefaultZoneRecord["default_zone"] as BELVEVEX.DL.Interface.IRefField;

                for (int i = 0; i < nam1_tg_in_zone_list.TotalNum; i++)
                {
                    BELVEVEX.DL.Interface.IRefField tgFolderListEntry = nam1_tg_in_zone_list[i, "index_of_tg"] as BELVEVEX.DL.Interface.IRefField;
                    if (tgFolderListEntry.AbsIndex != 0)
                    {
                        BELVEVEX.DL.Interface.IRefField tgInFolder = nam1_tg_in_zone_list[i, "folder"] as BELVEVEX.DL.Interface.IRefField;
                        if ((nam1_tg_in_zone_list[i, "programmed_entry"] as BELVEVEX.DL.Interface.IListField).AbsIndex == 1)
                        {
                            // A row matches only when all of these hold: the row is programmed
                            // (AbsIndex 1), the talkgroup's own programmed_entry value is 1, both
                            // folder references are set, the row's folder is the talkgroup's
                            // default_zone, and index_of_tg (AbsIndex, 1-based) points at the
                            // selected record. Talkgroup record 4 with default zone 2 matches a
                            // row whose folder is zone 2 and whose index_of_tg AbsIndex is 5.
                            if (
                                (((tmoDefaultZoneRecord)["programmed_entry"] as BELVEVEX.DL.Interface.IListField).Value == 1) &&
                                ((tgInZoneFolder.SelRecord != null) && (tgInFolder.SelRecord != null)) &&
                                (((tgInZoneFolder.SelRecord.RecNum == tgInFolder.SelRecord.RecNum) && ((tgFolderListEntry.AbsIndex - 1) == (tmoDefaultZoneRecord as BELVEVEX.DL.Interface.IRecord).RecNum))))
                            {
                                return i + 1;
                            }
                        }
                    }
                }
            }
            else if (recRefField.RecSetPath.Contains("nam1_dmo_tg_list"))
            {
                return recRefField.AbsIndex;
            }
            else if (recRefField.RecSetPath.Contains("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list"))
            {
                if (recRefField.AbsIndex > 0)
                {
                    // Type 2 packs the record's private_id_index. Type 3 translates the record's
                    // phone_number_list_contact_index through ContactListConstraint. Any other
                    // type falls through to 0.
                    int virtual_contact_type = Convert.ToInt32((self.GetSibling("type") as BELVEVEX.DL.Interface.IListField).Value);
                    BELVEVEX.DL.Interface.IRecord record = recRefField.SelRecord;

                    if (virtual_contact_type == 2)
                    {
                        return (record["private_id_index"] as BELVEVEX.DL.Interface.IRangeField).Value;
                    }
                    else if (virtual_contact_type == 3)
                    {
                        BELVEVEX.DL.Interface.IRangeField phoneNumIndex = (record["phone_number_list_contact_index"] as BELVEVEX.DL.Interface.IRangeField);
                        return ContactListConstraint.GetPhoneNumIndexByPhonePointer(record.Parent as BELVEVEX.DL.Interface.IRecSet, Convert.ToInt32(phoneNumIndex.Value));
                    }
                }
            }

            return 0;
        }

       public static object UnpackField_Transform_Favorite_TG_List(BELVEVEX.DL.Interface.IField self)
        {
            // Only mode 0 is translated. There, a non-zero raw value is a 1-based row of
            // nam1_tg_in_zone_list, and that row's index_of_tg raw value is returned, so raw 3
            // reads row 2. Mode 0 with raw 0 gives 0, and any other mode returns CPValue
            // unchanged.
            if (Convert.ToInt32((self.GetSibling("mode") as BELVEVEX.DL.Interface.IField).CPValue) == 0)
            {
                int cp_group_selection = Convert.ToInt32(self.CPValue);
                if (cp_group_selection != 0)
                {
                    BELVEVEX.DL.Interface.IRecSet nam1_tg_in_zone_list = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as BELVEVEX.DL.Interface.IRecSet);
                    BELVEVEX.DL.Interface.IRefField tg_index_nAllzones = nam1_tg_in_zone_list[cp_group_selection - 1, "index_of_tg"] as BELVEVEX.DL.Interface.IRefField;
                    return Convert.ToInt32(tg_index_nAllzones.CPValue);
                }
                else
                {
                    return 0;
                }
            }
            return self.CPValue;
        }

        public static object UnpackField_Transform_Favorite_TG_List_MR513(BELVEVEX.DL.Interface.IField self)
        {
            // Chooses by the sibling type. Type 0 maps a zone-list row to its talkgroup as in the
            // unpack above, and type 1 returns the raw value. Type 2 finds the virtual contact
            // whose private_id_index equals the raw value and returns its RecNum + 1. Type 3
            // searches the five phone index fields of each contact through UnPackPhoneIndex. An
            // unknown type or no match gives 0.
            BELVEVEX.DL.Interface.IField type = self.GetSibling("type") as BELVEVEX.DL.Interface.IField;
            int group_selection = Convert.ToInt32(self.CPValue);
            int content_type = Convert.ToInt32(type.CPValue);

            if (content_type == 0)
            {
                int cp_group_selection = Convert.ToInt32(self.CPValue);
                if (cp_group_selection != 0)
                {
                    BELVEVEX.DL.Interface.IRecSet nam1_tg_in_zone_list = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as BELVEVEX.DL.Interface.IRecSet);
                    BELVEVEX.DL.Interface.IRefField tg_index_nAllzones = nam1_tg_in_zone_list[cp_group_selection - 1, "index_of_tg"] as BELVEVEX.DL.Interface.IRefField;
                    return Convert.ToInt32(tg_index_nAllzones.CPValue);
                }
                return 0;
            }
            else if (content_type == 1)//dmo
            {
                return self.CPValue;
            }
            else if (content_type == 2)//nmo
            {
                if (group_selection > 0)
                {
                    BELVEVEX.DL.Interface.IRecSet virtual_contact = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as BELVEVEX.DL.Interface.IRecSet;
                    foreach (BELVEVEX.DL.Interface.IRecord vc in virtual_contact)
                    {
                        int virtual_contact_id = Convert.ToInt32((vc["private_id_index"] as BELVEVEX.DL.Interface.IRangeField).CPValue);
                        if (group_selection != 0 && virtual_contact_id != 0 && virtual_contact_id == group_selection)
                        {
                            return vc.RecNum + 1;
                        }
                    }
                }
            }
            else if (content_type == 3)
            {
                if (group_selection > 0)
                {
                    BELVEVEX.DL.Interface.IRecSet virtual_contact_rec = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as BELVEVEX.DL.Interface.IRecSet;
                    for (int i = 0; i < virtual_contact_rec.TotalNum; ++i)
                    {
                        // Phone fields are tried in a fixed order for each contact (home, mobile,
                        // work, PABX, other), and the first hit wins. An earlier contact, or an
                        // earlier field on the same contact, takes priority.
                        int index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "home_phone_index");
                        if (index > 0)
                        {
                            return index;
                        }
                        index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "mobile_phone_index");
                        if (index > 0)
                        {
                            return index;
                        }

                        index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "work_phone_index");
                        if (index > 0)
                        {
                            return index;
                        }
                        index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "pabx_number_index");
                        if (index > 0)
                        {
                            return index;
                        }
                        index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "other_phone_index");
                        if (index > 0)
                        {
                            return index;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// When contact i's named phone field equals from_val, ContactListConstraint gives the
        /// phone pointer number for that contact and field. The result is the 1-based position of
        /// the first contact whose phone_number_list_contact_index equals that pointer. A field of
        /// 0 or below, a value that differs, or no pointer match all give 0.
        /// </summary>
        private static int UnPackPhoneIndex(BELVEVEX.DL.Interface.IRecSet virtualContactSet, int i, int from_val, string phone_idx_fld_name)
        {
            int v = 0;
            int phoneIndex = Convert.ToInt32(virtualContactSet[i, phone_idx_fld_name].CPValue);

            if (phoneIndex > 0)
            {
                if (phoneIndex == from_val)
                {
                    int pointer_num = ContactListConstraint.GetPhonePointerNumByIdxAndTypeName(i, phone_idx_fld_name);

                    for (int j = 0; j < virtualContactSet.TotalNum; ++j)
                    {
                        int xx = Convert.ToInt32((virtualContactSet[j, "phone_number_list_contact_index"] as BELVEVEX.DL.Interface.IRangeField).CPValue);
                        if (pointer_num == xx)
                        {
                            v = j + 1;
                            break;
                        }
                    }
                }
            }

            return v;
        }

        public static object PackField_Transform_Favorite_TG_List_MR165(BELVEVEX.DL.Interface.IField self)
        {
            BELVEVEX.DL.Interface.IRefField recRefField = self as BELVEVEX.DL.Interface.IRefField;

            // Differs from PackField_Transform_Favorite_TG_List only for tg-in-zone references:
            // the selected row's RecNum + 1 is packed directly, with no folder matching. The DMO
            // and virtual-contact cases are the same.
            if (recRefField.RecSetPath.Contains("nam1_tg_in_zone_list"))
            {
                BELVEVEX.DL.Interface.IRecord tmoDefaultZoneRecord = recRefField.SelRecord;
                if (tmoDefaultZoneRecord == null)
                {
                    return 0;
                }

                return tmoDefaultZoneRecord.RecNum + 1;
            }
            else if (recRefField.RecSetPath.Contains("nam1_dmo_tg_list"))
            {
                return recRefField.AbsIndex;
            }
            else if (recRefField.RecSetPath.Contains("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list"))
            {
                if (recRefField.AbsIndex > 0)
                {
                    int virtual_contact_type = Convert.ToInt32((self.GetSibling("type") as BELVEVEX.DL.Interface.IListField).Value);
                    BELVEVEX.DL.Interface.IRecord record = recRefField.SelRecord;

                    if (virtual_contact_type == 2)
                    {
                        return (record["private_id_index"] as BELVEVEX.DL.Interface.IRangeField).Value;
                    }
                    else if (virtual_contact_type == 3)
                    {
                        BELVEVEX.DL.Interface.IRangeField phoneNumIndex = (record["phone_number_list_contact_index"] as BELVEVEX.DL.Interface.IRangeField);
                        return ContactListConstraint.GetPhoneNumIndexByPhonePointer(record.Parent as BELVEVEX.DL.Interface.IRecSet, Convert.ToInt32(phoneNumIndex.Value));
                    }
                }
            }

            return 0;
        }

        public static object UnpackField_Transform_Favorite_TG_List_MR165(BELVEVEX.DL.Interface.IField self)
        {
            BELVEVEX.DL.Interface.IField type = self.GetSibling("type") as BELVEVEX.DL.Interface.IField;
            int group_selection = Convert.ToInt32(self.CPValue);
            int content_type = Convert.ToInt32(type.CPValue);

            // Type 0 returns the raw value as an int with no lookup, which matches the direct row
            // index packed above. Types 1 to 3 behave as in the MR513 version.
            if (content_type == 0)
            {
                return Convert.ToInt32(self.CPValue);
            }
            else if (content_type == 1)//dmo
            {
                return self.CPValue;
            }
            else if (content_type == 2)//nmo
            {
                if (group_selection > 0)
                {
                    BELVEVEX.DL.Interface.IRecSet virtual_contact_rec = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as BELVEVEX.DL.Interface.IRecSet;
                    foreach (BELVEVEX.DL.Interface.IRecord vc in virtual_contact_rec)
                    {
                        int virtual_contact_id = Convert.ToInt32((vc["private_id_index"] as BELVEVEX.DL.Interface.IRangeField).CPValue);
                        if (group_selection != 0 && virtual_contact_id != 0 && virtual_contact_id == group_selection)
                        {
                            return vc.RecNum + 1;
                        }
                    }
                }
            }
            else if (content_type == 3)
            {
                if (group_selection > 0)
                {
                    BELVEVEX.DL.Interface.IRecSet virtual_contact_rec = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as BELVEVEX.DL.Interface.IRecSet;
                    for (int i = 0; i < virtual_contact_rec.TotalNum; ++i)
                    {
                        int index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "home_phone_index");
                        if (index > 0)
                        {
                            return index;
                        }
                        index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "mobile_phone_index");
                        if (index > 0)
                        {
                            return index;
                        }

                        index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "work_phone_index");
                        if (index > 0)
                        {
                            return index;
                        }
                        index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "pabx_number_index");
                        if (index > 0)
                        {
                            return index;
                        }
                        index = UnPackPhoneIndex(virtual_contact_rec, i, group_selection, "other_phone_index");
                        if (index > 0)
                        {
                            return index;
                        }
                    }
                }
            }
            return 0;
        }
        #endregion

        #region MR232

        /// <summary>
        /// Calculate freqency value and given out
        /// </summary>
        /// <param name="self">the frequency need to be packed,MessageUnit: MHz</param>
        /// <param name="isDMO">if targetFrequency is a DMO frequnency, this value is true.else false</param>
        /// <returns>Frequency value</returns>
        public static object PackTransform_Edit_Frequency(BELVEVEX.DL.Interface.IField self, bool isDMO)
        {
            // Maps the quarter-channel position to the two-bit offset code. UnpackOffset's table
            // {0, 625, -625, 1250} is indexed by that code, so positions 0, 1, 2 and 3 (0, 625,
            // 1250 and 1875 above the channel start) become codes 0, 1, 3 and 2. Position 3 also
            // moves to the next channel.
            int[] pointArr = { 0, 1, 3, 2 };
            int bandArrayIndex = -1;
            int channelIndex = -1;
            int pointArrIndex = -1;

            BELVEVEX.DL.Interface.IRangeField targetFrequency = self as BELVEVEX.DL.Interface.IRangeField;

            // A frequency that rounds to 0 packs to the sentinel 0xFFFFFF, which the unpack side
            // reads back as 0. Every failure below returns the same sentinel.
            if (Convert.ToInt32(targetFrequency.Value) == 0)
            {
                return 0xFFFFFF;
            }

            // Works in units of 10 Hz from here on, so 380.01875 MHz becomes 38001875.
            int iTargetFrequency = Convert.ToInt32(targetFrequency.Value * 100000);

            BELVEVEX.DL.Interface.IField freqTable = self.GetField("/cp_all_t/cp_net_block/net_data/freq_band_table");
            if (freqTable == null)
            {
                return 0xFFFFFF;
            }
            int[] freqTableAry = FreqTableByte2Int(freqTable.CPValue as byte[]);
            if (freqTableAry == null)
            {
                return 0xFFFFFF;
            }

            // Chooses the band. When the third table entry divided by 100000 is anything other
            // than 2000, DMO uses band 1 and TMO band 0. Otherwise the band is the target divided
            // by 10000000, so 38001875 selects band 3.
            if (freqTableAry[2]/100000 != 2000)
            {
                bandArrayIndex = isDMO ? 1 : 0;
            }
            else
            {
                bandArrayIndex = Convert.ToInt32(iTargetFrequency) / 10000000;
            }

            if (bandArrayIndex < 0 || bandArrayIndex > (freqTableAry.Length - 1))
            {
                return 0xFFFFFF;
            }

            // Table entries are divided by 10 to reach the same 10 Hz units. The channel is
            // floor((target - start) / 2500), and the remainder in 625 steps gives the position.
            // With a start of 38000000 and a target of 38001875: channel 0, remainder 1875,
            // position 3, so the channel becomes 1.
            double mainCarrier = freqTableAry[bandArrayIndex] / 10.0;
            channelIndex = Convert.ToInt32(Math.Floor((iTargetFrequency - mainCarrier) / 2500));

            pointArrIndex = (int)Math.Floor((iTargetFrequency - mainCarrier - channelIndex * 2500)/625);
            if (pointArrIndex == 3)
            {
                channelIndex ++;
            }

            // The position has to fall in 0 to 3 to index pointArr; anything else returns the
            // sentinel.
            if (pointArrIndex < 0 || pointArrIndex > 3)
            {
                return 0xFFFFFF;
            }

            int duplexSpacingValue = 0;
            // Only DMO frequencies carry a duplex code: 1 when entry 2 of duplex_space_table is
            // non-zero, otherwise 2. The table is read as a field collection when possible, and
            // otherwise as a raw field of 4-byte integers. TMO frequencies keep 0.
            if (isDMO)
            {
                BELVEVEX.DL.Interface.IFieldCollection duplexSpaceTable = self.GetNode("/cp_all_t/cp_net_block/net_data/duplex_space_table") as BELVEVEX.DL.Interface.IFieldCollection;
                if (duplexSpaceTable != null)
                {
                    if (Convert.ToInt32(duplexSpaceTable[2].CPValue) != 0)
                    {
                        duplexSpacingValue = 1;
                    }
                    else
                    {
                        duplexSpacingValue = 2;
                    }
                }
                else
                {
                    BELVEVEX.DL.Interface.IField duplexSpaceTableField = self.GetField("/cp_all_t/cp_net_block/net_data/duplex_space_table");
                    if (duplexSpaceTableField == null)
                    {
                        return 0xFFFFFF;
                    }
                    int[] duplexSpaceTableAry = FreqTableByte2Int(duplexSpaceTableField.CPValue as byte[]);
                    if (duplexSpaceTableAry == null || duplexSpaceTableAry.Length < 3)
                    {
                        return 0xFFFFFF;
                    }
                    if (duplexSpaceTableAry[2] != 0)
                    {
                        duplexSpacingValue = 1;
                    }
                    else
                    {
                        duplexSpacingValue = 2;
                    }
                }
            }
            // Bit layout: channel in bits 0-11, band in bits 12-15, offset code in bits 16-17 and
            // duplex in bits 18-20. With channel 1, band 3, code 2 and duplex 2 the sum is 1 +
            // 0x3000 + 0x20000 + 0x80000 = 0xA3001.
            return (channelIndex & 0xFFF) + ((bandArrayIndex & 0xF) << 12) + ((pointArr[pointArrIndex] & 0x03) << 16)+ ((duplexSpacingValue & 0x07) << 18);
        }

        /// <summary>
        /// Calculate frequency value
        /// </summary>
        /// <param name="self">frequency value</param>
        public static object UnpackTransform_Edit_Frequency(BELVEVEX.DL.Interface.IField self)
        {
            // Both 0 and 0xFFFFFF mean no frequency and unpack to 0. Otherwise the sum is channel
            // * 2500 + band start + offset, and the duplex bits are not read. For 0xA3001 with a
            // band 3 start of 38000000: 2500 + 38000000 - 625 = 38001875, then divided by 100000
            // gives 380.01875.
            uint sF = Convert.ToUInt32(self.CPValue);
            if (sF == 0xFFFFFF || sF == 0)
            {
                return 0;
            }
            BELVEVEX.DL.Interface.IField freqTable = self.GetField("/cp_all_t/cp_net_block/net_data/freq_band_table");
            if (freqTable == null)
            {
                return 0;
            }
            double dFreqValue = UnpackMainCarrier(sF) + UnpackBaseFreq(sF, freqTable.CPValue as byte[]) + UnpackOffset(sF);
            // UnpackBaseFreq and UnpackOffset return 100000000001.0 for a band or code outside
            // their tables, which puts the sum over INVALID_FREQ_DOUBLE and gives 0.
            if (dFreqValue > INVALID_FREQ_DOUBLE)
            {
                return 0;
            }
            dFreqValue = dFreqValue / 100000.0;

            // When antenna_type_selected exists as a list field, the field's Tag is refreshed from
            // its default value as a side effect of unpacking.
            if (self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/antenna_table/antenna_type_selected") is BELVEVEX.DL.Interface.IListField)
            {
                UpdateTag(self);
            }

            return dFreqValue;
        }

        private static void UpdateTag(BELVEVEX.DL.Interface.IField self)
        {
            double dFreqValue = 0;
            int isDefalutZeroValue = 0;

            // Decodes DefaultCPValue against the table's DefaultCPValue in the same way as
            // UnpackTransform_Edit_Frequency and stores the result in MHz in Tag. An empty
            // default, a missing table or a sum over the limit leaves Tag at 0.
            uint sF = Convert.ToUInt32(self.DefaultCPValue);
            if (sF == 0xFFFFFF || sF == 0)
            {
                self.Tag = 0;
                isDefalutZeroValue = 1;
            }
            else
            {
               BELVEVEX.DL.Interface.IField freqTable = self.GetField("/cp_all_t/cp_net_block/net_data/freq_band_table");
               if (freqTable == null)
               {
                   self.Tag = 0;
                   isDefalutZeroValue = 1;
               }
               else
                dFreqValue = UnpackMainCarrier(sF) + UnpackBaseFreq(sF, freqTable.DefaultCPValue as byte[]) + UnpackOffset(sF);
                
            }
            if (dFreqValue > INVALID_FREQ_DOUBLE)
            {
                self.Tag = 0;
                isDefalutZeroValue = 1;
            }

            dFreqValue = dFreqValue / 100000.0;

            // The flag is checked instead of the value because dFreqValue is divided even on the
            // failure paths, so without it those paths would overwrite Tag with a non-zero result.
            if (isDefalutZeroValue == 0)
            {
                self.Tag = dFreqValue;
            }
        }

        private static double UnpackMainCarrier(uint cpValue)
        {
            return ((cpValue & 0xFFF) * 2500);
        }

        private static double UnpackBaseFreq(uint cpValue, byte[] freqTable)
        {
            // The band is bits 12-15 of the raw value, and its table entry divided by 10 gives the
            // band start in 10 Hz units.
            uint bandArrayIndex = (cpValue & 0xF000) >>12;
            int[] freqTableAry = FreqTableByte2Int(freqTable);
            if (bandArrayIndex > (freqTableAry.Length - 1))
            {
                return 100000000001.0;
            }
            return freqTableAry[bandArrayIndex] / 10.0;
        }

        private static double UnpackOffset(uint cpValue)
        {
            // The offset code is bits 16-17, and the table turns codes 0 to 3 into 0, +625, -625
            // and +1250 in 10 Hz units.
            uint pointArrIndex = (cpValue & 0x30000) >> 16;
            double[] pointArr = { 0, 625, -625, 1250 };
            if (pointArrIndex >(pointArr.Length - 1))
            {
                return 100000000001.0;
            }
            return pointArr[pointArrIndex];
        }

        /// <summary>
        /// Convert four bytes array to Int Array
        /// </summary>
        /// <param name="freqTable">BYTE array,each four bytes will be converted to an int values</param>
        /// <returns>Int values Array</returns>
        private static int[] FreqTableByte2Int(byte[] freqTable)
        {
            // Big-endian: bytes {0x01, 0x02, 0x03, 0x04} give 0x01020304. Null, or a length not
            // divisible by four, gives null, which PackTransform_Edit_Frequency turns into the
            // sentinel.
            if (freqTable == null || freqTable.Length%4 != 0)
            {
                return null;
            }

            int[] intAry = new int[freqTable.Length / 4];
            for (int i = 0; i < intAry.Length; i++)
            {
                intAry[i] = (((int)freqTable[i * 4]) << 24) + (((int)freqTable[i * 4 + 1]) << 16) + (((int)freqTable[i * 4 + 2]) << 8) + ((int)freqTable[i * 4 + 3]);
            }

            return intAry;
        }

        /// <summary>
        /// Takes band 0's start from the table and converts it to MHz by dividing by 10 and then by
        /// 100000, so an entry of 380000000 gives 380.0. A null table gives 0.
        /// </summary>
        private static double GetDefaultDMOFrequency(byte[] freqTable)
        {
            if (freqTable == null)
            {
                return 0;
            }
            uint bandArrayIndex = 0;
            int[] freqTableAry = FreqTableByte2Int(freqTable);
            if (bandArrayIndex > (freqTableAry.Length - 1))
            {
                return 100000000001.0;
            }
            return freqTableAry[bandArrayIndex] / 10.0 / 100000.0;
        }

        #endregion

        #region MR238
        public static object PackTransform_dmo_tg_gateway_address(BELVEVEX.DL.Interface.IField field)
        {
            BELVEVEX.DL.Interface.IStrField tg_gate_way_address = field as BELVEVEX.DL.Interface.IStrField;

            // Empty text packs as 0xffff (a long), and any other text is parsed as a 64-bit
            // integer, throwing on non-digits. The unpack side maps 0xffff back to empty text.
            if (string.IsNullOrEmpty(tg_gate_way_address.Value))
            {
                return 0xffffL;
            }
            else 
            {
                return Int64.Parse(tg_gate_way_address.Value);
            }
        }

        /// <summary>
        /// The raw value is converted to int: 0xffff (65535) gives empty text and any other value
        /// its decimal string.
        /// </summary>
        public static object UnpackTransform_dmo_tg_gateway_address(BELVEVEX.DL.Interface.IField field)
        {
            int val = Convert.ToInt32(field.CPValue);

            if (val == 0xffff)
            {
                return string.Empty;
            }
            else
            {
                return val.ToString();
            }
        }
        #endregion

        #region MR242
        public static object Pack_Mobility_Num_Of_MNI(BELVEVEX.DL.Interface.IField self)
        {
            // When mni_alias_list and its mnc and mcc columns exist, the field's own value is
            // ignored. The method packs the number of aliases whose mnc or mcc edit value is above
            // 0, pairing the two columns by position. Without the set or its columns, the field's
            // own value is packed.
            BELVEVEX.DL.Interface.IRangeField field = self as BELVEVEX.DL.Interface.IRangeField;
            BELVEVEX.DL.Interface.IRecSet mobility_for_MNI = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as BELVEVEX.DL.Interface.IRecSet);
            if (mobility_for_MNI == null)
            {
                return field.Value;
            }

            IList<BELVEVEX.DL.Interface.IField> mncs = mobility_for_MNI["mnc"];
            IList<BELVEVEX.DL.Interface.IField> mccs = mobility_for_MNI["mcc"];
            if ((mncs == null)
                || (mccs == null))
            {
                return field.Value;
            }

            int programmed_count = 0;
            for (int i = 0; i < mncs.Count; i++)
            {
                BELVEVEX.DL.Interface.IRangeField mnc = mncs[i] as BELVEVEX.DL.Interface.IRangeField;
                BELVEVEX.DL.Interface.IRangeField mcc = mccs[i] as BELVEVEX.DL.Interface.IRangeField;
                if ((mnc != null) && (mcc != null))
                {
                    if ((mnc.Value > 0) || (mcc.Value > 0))
                    {
                        programmed_count++;
                    }
                }
            }

            return programmed_count;
        }

        public static object Unpack_Mobility_Num_Of_MNI(BELVEVEX.DL.Interface.IField self)
        {
            // Computes the same count from the alias edit values rather than from CPValue, so the
            // unpacked value follows the alias list instead of the stored number.
            BELVEVEX.DL.Interface.IRangeField field = self as BELVEVEX.DL.Interface.IRangeField;
            BELVEVEX.DL.Interface.IRecSet mobility_for_MNI = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as BELVEVEX.DL.Interface.IRecSet);
            if (mobility_for_MNI == null)
            {
                return field.Value;
            }

            IList<BELVEVEX.DL.Interface.IField> mncs = mobility_for_MNI["mnc"];
            IList<BELVEVEX.DL.Interface.IField> mccs = mobility_for_MNI["mcc"];
            if ((mncs == null)
                || (mccs == null))
            {
                return field.Value;
            }

            int programmed_count = 0;
            for (int i = 0; i < mncs.Count; i++)
            {
                BELVEVEX.DL.Interface.IRangeField mnc = mncs[i] as BELVEVEX.DL.Interface.IRangeField;
                BELVEVEX.DL.Interface.IRangeField mcc = mccs[i] as BELVEVEX.DL.Interface.IRangeField;
                if ((mnc != null) && (mcc != null))
                {
                    if ((mnc.Value > 0) || (mcc.Value > 0))
                    {
                        programmed_count++;
                    }
                }
            }

            return programmed_count;
        }
#endregion

        #region MR280
        public static object PackTransform_Model_order(BELVEVEX.DL.Interface.IField self)
        {
            BELVEVEX.DL.Interface.IListField ModelOrder = self as BELVEVEX.DL.Interface.IListField;

            int order = Convert.ToInt32(ModelOrder.Value);
            char[] array = new char[3];
            array[0] = (char)(order / 100);
            array[1] = (char)((order - (array[0] * 100)) / 10);
            array[2] = (char)(order % 10);

            return new string(array);
         }
        public static object UnPackTransform_Model_order(BELVEVEX.DL.Interface.IField self)
        {
            char[] array = self.CPValue.ToString().ToCharArray();
            return ((array[0]*100) + (array[1]*10) + (array[2]));
        }
        #endregion

        #region Arwen

        #region CP To XML

        private static object PackTransform_OTB_index(BELVEVEX.DL.Interface.IField self)
        {
            // The button's function_ID decides which sibling supplies the index. Reference-based
            // functions write AbsIndex + 1. Functions 11, 12 and 13 copy a list value. Function 29
            // writes the audio profile's AbsIndex itself, or 65535 when it is negative. The listed
            // functions without a target write 0, and an ID in no case leaves CPValue as it is.
            BELVEVEX.DL.Interface.IListField functionID = self.GetField("../function_ID") as BELVEVEX.DL.Interface.IListField;
            BELVEVEX.DL.Interface.IRecSet contactRecSet = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as BELVEVEX.DL.Interface.IRecSet;
            int id = functionID.Value;
            switch (id)
            {
                // Talkgroup type 1 takes the DMO talkgroup reference and any other type takes the
                // TMO one.
                case 48:
                    {
                        int talkgroupType = (self.GetField("../destination_address/talkgroup_type") as BELVEVEX.DL.Interface.IListField).Value;
                        BELVEVEX.DL.Interface.IRefField dTGIndex;
                        if (1 == talkgroupType)
                        {
                            dTGIndex = self.GetField("../index_dmo_tg") as BELVEVEX.DL.Interface.IRefField;
                        }
                        else
                        {
                            dTGIndex = self.GetField("../index_tmo_tg") as BELVEVEX.DL.Interface.IRefField;
                        }
                        self.CPValue = dTGIndex.AbsIndex + 1; 
                    }
                    break;
                case 7:
                    {
                        BELVEVEX.DL.Interface.IRefField iCTGIndex = self.GetField("../index_change_tg") as BELVEVEX.DL.Interface.IRefField;
                        self.CPValue = iCTGIndex.AbsIndex + 1; 
                    }
                    break;
                case 13:
                    {
                        BELVEVEX.DL.Interface.IListField Pabx = self.GetField("../index_pabx_call") as BELVEVEX.DL.Interface.IListField;
                        self.CPValue = Pabx.Value; 
                    }
                    break;
                case 12:
                    {
                        BELVEVEX.DL.Interface.IListField indexPhoneCall = self.GetField("../index_phone_call") as BELVEVEX.DL.Interface.IListField;
                        self.CPValue = indexPhoneCall.Value; 
                    }
                    break;
                case 11:
                    {
                        BELVEVEX.DL.Interface.IListField indexPrivateCall = self.GetField("../index_private_call") as BELVEVEX.DL.Interface.IListField;
                        self.CPValue = indexPrivateCall.Value; 
                    }
                    break;
                case 9:
                    {
                        BELVEVEX.DL.Interface.IRefField TMIndex = self.GetField("../template_message_index") as BELVEVEX.DL.Interface.IRefField;
                        self.CPValue = TMIndex.AbsIndex + 1; 
                    }
                    break;
                case 5:
                    {
                        BELVEVEX.DL.Interface.IRefField gsIndex = self.GetField("../group_status_index") as BELVEVEX.DL.Interface.IRefField;
                        self.CPValue = gsIndex.AbsIndex + 1; 
                    }
                    break;
                case 250:
                    {
                        BELVEVEX.DL.Interface.IRefField privateStatusIndex = self.GetField("../private_status_index") as BELVEVEX.DL.Interface.IRefField;
                        self.CPValue = privateStatusIndex.AbsIndex + 1; 
                    }
                    break;
                case 15:
                    {
                        BELVEVEX.DL.Interface.IRefField tmIndex2 = self.GetField("../template_message_index") as BELVEVEX.DL.Interface.IRefField;
                        self.CPValue = tmIndex2.AbsIndex + 1; 
                    }
                    break;
                case 29:
                    {
                        BELVEVEX.DL.Interface.IRefField audioProfileIndex = self.GetField("../index_audio_profile") as BELVEVEX.DL.Interface.IRefField;
                        if (audioProfileIndex.AbsIndex >= 0)
                        {
                            self.CPValue = audioProfileIndex.AbsIndex;
                        }
                        else
                        {
                            self.CPValue = 65535;
                        }
                    }
                    break;
                case 71:
                    {
                        BELVEVEX.DL.Interface.IRefField displayata = self.GetField("../index_display_gatt_service_data") as BELVEVEX.DL.Interface.IRefField;
                        self.CPValue = displayata.AbsIndex + 1; 
                    }
                    break;
                case -1:
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                case 8:
                case 10:
                case 14:
                case 16:
                case 17:
                case 28:
                case 30:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 41:
                case 42:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 56:
                case 57:
                case 58:
                case 59:
                case 65:
                case 72:
                case 151:
                    self.CPValue = 0;
                    break;
            }
            // The value written into CPValue above can be negative; in that case 0 is returned,
            // while CPValue itself keeps the negative value.
            if (Convert.ToDouble(self.CPValue) < 0.0)
            {
                return 0;
            }
            return self.CPValue;
        }

        public static object PackTransform_RCU_index_Covert(BELVEVEX.DL.Interface.IField self)
        {
            // Uses the same talkgroup choice as function 48, but always reads one_touch_table
            // entry 0 and the rw index fields, writing AbsIndex + 1 into CPValue.
            int talkgroupType = (self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table[0]/destination_address/talkgroup_type") as BELVEVEX.DL.Interface.IListField).Value;
            BELVEVEX.DL.Interface.IRefField dTGIndex;
            if (1 == talkgroupType)
            {
                dTGIndex = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/index_dmo_tg") as BELVEVEX.DL.Interface.IRefField;
            }
            else
            {
                dTGIndex = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/index_tmo_tg") as BELVEVEX.DL.Interface.IRefField;
            }
            self.CPValue = dTGIndex.AbsIndex + 1; 

            return self.CPValue;
        }


        public static object PackTransform_OTB_index_UNG(BELVEVEX.DL.Interface.IField OTB_index)
        {
           return PackTransform_OTB_index(OTB_index);
        }

        public static object PackTransform_OTB_index_NML(BELVEVEX.DL.Interface.IField OTB_index)
        {
            return PackTransform_OTB_index(OTB_index);
        }

        public static object PackTransform_OTB_index_ML(BELVEVEX.DL.Interface.IField OTB_index)
        {
            return PackTransform_OTB_index(OTB_index);
        }

        public static object PackField_Transform_OTB_Timed_TG_Change_Timer(BELVEVEX.DL.Interface.IField self)
        {
            BELVEVEX.DL.Interface.IListField timer = self as BELVEVEX.DL.Interface.IListField;
            // Multiplies the list value by TIMESCALE, so 5 gives 5000.
            return (TIMESCALE * timer.Value);
        }

        public static object UnpackField_Transform_OTB_Timed_TG_Change_TG_Type(BELVEVEX.DL.Interface.IField self)
        {
            // Divides an int by TIMESCALE, so 5999 gives 5; 0 returns early as 0.
            int value = Convert.ToInt32(self.CPValue);
            if (value == 0)
            {
                return 0;
            }
            return value / TIMESCALE;
        }

        public static object PackTransform_previous_group_index(BELVEVEX.DL.Interface.IField self)
        {
            int group_mode;
            int group_index;

            // Packs the index chosen by PackPreviousGroup, or null when no rule applies.
            // PackTransform_previous_group_mode runs the same computation for the mode, so the two
            // fields agree.
            if (PackPreviousGroup(self, out group_mode, out group_index))
            {
                return group_index;
            }
            return null;
        }

        private static bool PackPreviousGroup(BELVEVEX.DL.Interface.IField self, out int groupMode, out int groupIndex)
        {
            // The layout counts as hierarchical when nam1_tg_in_zone_list exists in the document,
            // and as flat otherwise. Each layout counts programmed TMO talkgroups in its own list.
            if (IsTMOHierachicalLevelSupported(self.Document))
            {
                return PackHierarchicalModeTMOLayourPreviousGroup(self.Document, out groupMode, out groupIndex);
            }
            else
            {
                return PackFlatModeTMOLayourPreviousGroup(self.Document, out groupMode, out groupIndex);
            }
        }

        private static bool IsTMOHierachicalLevelSupported(BELVEVEX.DL.Interface.IDLDocument doc)
        {
            return (doc.Root.GetNode("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") != null);
        }

        private static int GetDmoTgDefaultZone(BELVEVEX.DL.Interface.IDLDocument doc, int tg_idx)
        {
            // Returns the 1-based number of the first programmed DMO zone whose window
            // [first_talkgroup_index, first + entries) contains tg_idx. With first 5 and 3
            // entries, indexes 5, 6 and 7 match. It returns 0 when no zone matches.
            BELVEVEX.DL.Interface.IRecSet scanList = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_zone_list") as BELVEVEX.DL.Interface.IRecSet;
            foreach (BELVEVEX.DL.Interface.IRecord listItem in scanList)
            {
                if ((listItem["programmed_entry"] as BELVEVEX.DL.Interface.IBoolField).Value)
                {
                    BELVEVEX.DL.Interface.IRangeField first_talk_group_index = listItem["first_talkgroup_index"] as BELVEVEX.DL.Interface.IRangeField;
                    BELVEVEX.DL.Interface.IRangeField talk_group_list_entries = listItem["talkgroup_list_entries"] as BELVEVEX.DL.Interface.IRangeField;
                    int first_talk_group_index_value = Convert.ToInt32(first_talk_group_index.Value);
                    int talk_group_list_entries_value = Convert.ToInt32(talk_group_list_entries.Value);
                    if ((tg_idx >= first_talk_group_index_value) && (tg_idx < first_talk_group_index_value + talk_group_list_entries_value))
                    {
                        return listItem.RecNum + 1;
                    }
                }
            }

            return 0;
        }

        private static int GetTmoTgDefaultZone(BELVEVEX.DL.Interface.IDLDocument doc, int tg_idx)
        {
            // Follows tg_idx, a 1-based row of nam1_tg_in_zone_list, through index_of_tg to the
            // talkgroup record and then to its default_zone, and returns that zone's RecNum + 1.
            BELVEVEX.DL.Interface.IRecSet tgcList = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as BELVEVEX.DL.Interface.IRecSet;
            BELVEVEX.DL.Interface.IRefField nam1TGRef = (tgcList[tg_idx - 1, "index_of_tg"] as BELVEVEX.DL.Interface.IRefField).SelRecord["default_zone"] as BELVEVEX.DL.Interface.IRefField;
            return (nam1TGRef.SelRecord.RecNum + 1);
        }
        
        /// <summary>
        /// Decision table over the count of programmed TMO rows and DMO talkgroups, each capped at
        /// 2. With two TMO rows, the second one wins in mode 0. With zero or one TMO row, any DMO
        /// talkgroup wins in mode 1. With one TMO row and no DMO talkgroup, the first TMO row is
        /// used in mode 0. With neither, the result is index 1 in mode 0.
        /// </summary>
        private static bool PackHierarchicalModeTMOLayourPreviousGroup(BELVEVEX.DL.Interface.IDLDocument doc, out int groupMode, out int groupIndex)
        {
            int nActiveTmoTG;
            int nTmoTGLFirstActiveIndex;
            int nTmoTGLSecondActiveIndex;
            GetHierarchicalModeTMOActiveIndex(doc, out nActiveTmoTG, out nTmoTGLFirstActiveIndex, out nTmoTGLSecondActiveIndex);

            int nActiveDmoTG;
            int nDmoTGLFirstActiveIndex;
            GetDmoActiveIndex1(doc, out nActiveDmoTG, out nDmoTGLFirstActiveIndex);

            if (nActiveTmoTG == 0)
            {
                if (nActiveDmoTG == 0)
                {
                    groupIndex = 1;
                    groupMode = 0;
                    return true;
                }
                else if (nActiveDmoTG == 1)
                {
                    groupIndex = nDmoTGLFirstActiveIndex;
                    groupMode = 1;
                    return true;
                }
                else if (nActiveDmoTG == 2)
                {
                    groupIndex = nDmoTGLFirstActiveIndex;
                    groupMode = 1;
                    return true;
                }
            }
            else if (nActiveTmoTG == 1)
            {
                if (nActiveDmoTG == 0)
                {
                    groupIndex = nTmoTGLFirstActiveIndex;
                    groupMode = 0;
                    return true;
                }
                else if (nActiveDmoTG == 1)
                {
                    groupIndex = nDmoTGLFirstActiveIndex;
                    groupMode = 1;
                    return true;
                }
                else if (nActiveDmoTG == 2)
                {
                    groupIndex = nDmoTGLFirstActiveIndex;
                    groupMode = 1;
                    return true;
                }
            }
            else if (nActiveTmoTG == 2)
            {
                groupIndex = nTmoTGLSecondActiveIndex;
                groupMode = 0;
                return true;
            }
            groupMode = -1;
            groupIndex = -1;
            return false;
        }

        /// <summary>
        /// Flat layout table. With one programmed TMO talkgroup, any DMO talkgroup wins in mode 1;
        /// otherwise the first TMO index is used in mode 0. Two TMO talkgroups always give the
        /// second TMO index in mode 0. With no programmed TMO talkgroup it returns false, and the
        /// pack yields null.
        /// </summary>
        private static bool PackFlatModeTMOLayourPreviousGroup(BELVEVEX.DL.Interface.IDLDocument doc, out int groupMode, out int groupIndex)
        {
            int nActiveTmoTG;
            int nTmoTGLFirstActiveIndex;
            int nTmoTGLSecondActiveIndex;
            GetFlatModeTMOActiveIndex(doc, out nActiveTmoTG, out nTmoTGLFirstActiveIndex, out nTmoTGLSecondActiveIndex);

            int nActiveDmoTG;
            int nDmoTGLFirstActiveIndex;
            GetDmoActiveIndex1(doc, out nActiveDmoTG, out nDmoTGLFirstActiveIndex);

            if (nActiveTmoTG == 1)
            {
                if (nActiveDmoTG == 0)
                {
                    groupIndex = nTmoTGLFirstActiveIndex;
                    groupMode = 0;
                    return true;
                }
                else if (nActiveDmoTG == 1)
                {
                    groupIndex = nDmoTGLFirstActiveIndex;
                    groupMode = 1;
                    return true;
                }
                else if (nActiveDmoTG == 2)
                {
                    groupIndex = nDmoTGLFirstActiveIndex;
                    groupMode = 1;
                    return true;
                }
            }
            else if (nActiveTmoTG == 2)
            {
                if (nActiveDmoTG == 0)
                {
                    groupIndex = nTmoTGLSecondActiveIndex;
                    groupMode = 0;
                    return true;
                }
                else if (nActiveDmoTG == 1)
                {
                    groupIndex = nTmoTGLSecondActiveIndex;
                    groupMode = 0;
                    return true;
                }
                else if (nActiveDmoTG == 2)
                {
                    groupIndex = nTmoTGLSecondActiveIndex;
                    groupMode = 0;
                    return true;
                }
            }
            groupMode = -1;
            groupIndex = -1;
            return false;
        }

        private static void GetHierarchicalModeTMOActiveIndex(BELVEVEX.DL.Interface.IDLDocument doc, out int nActiveTmoTG, out int nTmoTGLFirstActiveIndex, out int nTmoTGLSecondActiveIndex)
        {
            nActiveTmoTG = 0;
            nTmoTGLFirstActiveIndex = 0;
            nTmoTGLSecondActiveIndex = 0;

            // Scans nam1_tg_in_zone_list for rows whose programmed_entry AbsIndex is 1 and stops
            // at the second one. The outs are the count (0, 1 or 2) and 1-based row numbers, 0
            // when absent. For example, rows 0 and 3 programmed give count 2, first 1 and second
            // 4.
            BELVEVEX.DL.Interface.IRecSet tgcList = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as BELVEVEX.DL.Interface.IRecSet;
            for (int i = 0; i < tgcList.TotalNum; i++)
            {
                if ((tgcList[i]["programmed_entry"] as BELVEVEX.DL.Interface.IListField).AbsIndex == 1)
                {
                    nActiveTmoTG = nActiveTmoTG + 1;

                    if (nActiveTmoTG == 1)
                    {
                        nTmoTGLFirstActiveIndex = i + 1;
                    }
                    else if (nActiveTmoTG == 2)
                    {
                        nTmoTGLSecondActiveIndex = i + 1;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Counts programmed rows in nam1_tg_list (the flat layout) and stops at the second one.
        /// Both indexes are 1-based, and 0 means none.
        /// </summary>
        private static void GetFlatModeTMOActiveIndex(BELVEVEX.DL.Interface.IDLDocument doc, out int nActiveTmoTG, out int nTmoTGLFirstActiveIndex, out int nTmoTGLSecondActiveIndex)
        {
            nActiveTmoTG = 0;
            nTmoTGLFirstActiveIndex = 0;
            nTmoTGLSecondActiveIndex = 0;

            BELVEVEX.DL.Interface.IRecSet tgList = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as BELVEVEX.DL.Interface.IRecSet;
            for (int i = 0; i < tgList.TotalNum; i++)
            {
                if (Constraints.TmoTg.IsProgrammedOnlyTgEntry(tgList[i]))
                {
                    nActiveTmoTG = nActiveTmoTG + 1;

                    if (nActiveTmoTG == 1)
                    {
                        nTmoTGLFirstActiveIndex = i + 1;
                    }
                    else if (nActiveTmoTG == 2)
                    {
                        nTmoTGLSecondActiveIndex = i + 1;

                        break;
                    }
                }
            }
        }

        private static void GetDmoActiveIndex(BELVEVEX.DL.Interface.IDLDocument doc, out int nActiveDmoTG, out int nDmoTGLFirstActiveIndex, out int nDmoTGLSecondActiveIndex)
        {
            nActiveDmoTG = 0;
            nDmoTGLFirstActiveIndex = 0;
            nDmoTGLSecondActiveIndex = 0;

            // The same scan, stopping at the second hit, over nam1_dmo_tg_list, with the
            // programmed test left to DMOTalkgroups.IsProgrammedStatus.
            BELVEVEX.DL.Interface.IRecSet dmotgList = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as BELVEVEX.DL.Interface.IRecSet;
            for (int i = 0; i < dmotgList.TotalNum; i++)
            {
                if (Constraints.DMOTalkgroups.IsProgrammedStatus(dmotgList[i]["programmed_entry"]))
                {
                    nActiveDmoTG = nActiveDmoTG + 1;

                    if (nActiveDmoTG == 1)
                    {
                        nDmoTGLFirstActiveIndex = i + 1;
                    }
                    else if (nActiveDmoTG == 2)
                    {
                        nDmoTGLSecondActiveIndex = i + 1;

                        break;
                    }
                }
            }
        }

        private static void GetDmoActiveIndex1(BELVEVEX.DL.Interface.IDLDocument doc, out int nActiveDmoTG, out int nDmoTGLFirstActiveIndex)
        {
            int nD = 0;
            // Whenever a second programmed DMO talkgroup exists, it is reported as the first. With
            // 1-based indexes 2 and 5 programmed, the result is 5; with only 2 programmed, it is
            // 2.
            GetDmoActiveIndex(doc, out nActiveDmoTG, out nDmoTGLFirstActiveIndex, out nD);
            if (nD > 0)
            {
                nDmoTGLFirstActiveIndex = nD;
            }
        }

        private static void DummyOp(BELVEVEX.DL.Interface.IField self)
        {

        }
             
        public static object PackTransform_previous_tmo_group_index(BELVEVEX.DL.Interface.IField self)
        {
            DummyOp(self);
            return 1;
        }

        public static object PackTransform_previous_dmo_group_index(BELVEVEX.DL.Interface.IField self)
        {
            DummyOp(self);
            return 1;
        }

        
        public static object PackTransform_previous_previous_tmo_zone_index(BELVEVEX.DL.Interface.IField self)
        {
            DummyOp(self);
            return 1;
        }

        public static object PackTransform_previous_previous_dmo_zone_index(BELVEVEX.DL.Interface.IField self)
        {
            DummyOp(self);
            return 1;
        }

        public static object PackTransform_previous_group_mode(BELVEVEX.DL.Interface.IField self)
        {
            int group_mode;
            int group_index;

            if (PackPreviousGroup(self, out group_mode, out group_index))
            {
                return group_mode;
            }
            return null;
        }    

        public static object PackTransform_previous_group_mode_MR106_9(BELVEVEX.DL.Interface.IField self)
        {
            DummyOp(self);
            return 0;
        }

        public static object PackTransform_previous_group_mode_MR14(BELVEVEX.DL.Interface.IField self)
        {
            int group_mode;

            // Produces only the mode, from the hierarchical counts, without the layout check that
            // PackPreviousGroup makes.
            if (PackHierarchicalModeTMOLayourPreviousGroup_MR14(self.Document, out group_mode))
            {
                return group_mode;
            }
            return null;
        }

        /// <summary>
        /// Same decision table as PackHierarchicalModeTMOLayourPreviousGroup, but the index is
        /// dropped and only the mode is set.
        /// </summary>
        private static bool PackHierarchicalModeTMOLayourPreviousGroup_MR14(BELVEVEX.DL.Interface.IDLDocument doc, out int groupMode)
        {
            int nActiveTmoTG;
            int nTmoTGLFirstActiveIndex;
            int nTmoTGLSecondActiveIndex;
            GetHierarchicalModeTMOActiveIndex(doc, out nActiveTmoTG, out nTmoTGLFirstActiveIndex, out nTmoTGLSecondActiveIndex);

            int nActiveDmoTG;
            int nDmoTGLFirstActiveIndex;
            GetDmoActiveIndex1(doc, out nActiveDmoTG, out nDmoTGLFirstActiveIndex);

            if (nActiveTmoTG == 0)
            {
                if (nActiveDmoTG == 0)
                {
                    groupMode = 0;
                    return true;
                }
                else if (nActiveDmoTG == 1)
                {
                    groupMode = 1;
                    return true;
                }
                else if (nActiveDmoTG == 2)
                {
                    groupMode = 1;
                    return true;
                }
            }
            else if (nActiveTmoTG == 1)
            {
                if (nActiveDmoTG == 0)
                {
                    groupMode = 0;
                    return true;
                }
                else if (nActiveDmoTG == 1)
                {
                    groupMode = 1;
                    return true;
                }
                else if (nActiveDmoTG == 2)
                {
                    groupMode = 1;
                    return true;
                }
            }
            else if (nActiveTmoTG == 2)
            {
                groupMode = 0;
                return true;
            }

            groupMode = -1;
            return false;
        }

        public static object Pack_ReKey_Completion_Timer(BELVEVEX.DL.Interface.IField self)
        {
            // Unboxing as double works because the range value times an int is a double, so 3
            // packs as 180000.0.
            return (double)Pack_Edit_Min(self);
        }

        public static object Unpack_ReKey_Completion_Timer(BELVEVEX.DL.Interface.IField self)
        {
            return (double)Unpack_Edit_Min(self);
        }

        public static object Pack_ReKey_Ongoing_Timer(BELVEVEX.DL.Interface.IField self)
        {
            return (double)Pack_Edit_Min(self);
        }

        public static object Unpack_ReKey_Ongoing_Timer(BELVEVEX.DL.Interface.IField self)
        {
            return (double)Unpack_Edit_Min(self);
        }

        public static object PackTransform_OTB_target_type(BELVEVEX.DL.Interface.IField self)
        {
            // Looks for function_ID relative to the parent. Function 250 copies
            // private_status_target_type and function 5 copies group_status_target_type, while any
            // other function keeps the current CPValue. The copy is written into CPValue as well
            // as returned.
            BELVEVEX.DL.Interface.IListField functionID = self.Parent.GetField("../function_ID") as BELVEVEX.DL.Interface.IListField;
            if (250 == functionID.Value)
            {
                BELVEVEX.DL.Interface.IListField privateTargetType = self.Parent.GetField("../private_status_target_type") as BELVEVEX.DL.Interface.IListField;
                self.CPValue = privateTargetType.Value;
            }
            else if (5 == functionID.Value)
            {
                BELVEVEX.DL.Interface.IListField gsTargetType = self.Parent.GetField("../group_status_target_type") as BELVEVEX.DL.Interface.IListField;
                self.CPValue = gsTargetType.Value;
            }

            return self.CPValue;
        }
        #endregion

        #region Scan List
        public static object PackField_Transform_scan_list_talkgroup_index(BELVEVEX.DL.Interface.IField self)
        {
            // Finds the nam1_tg_in_zone_list row for the selected talkgroup; the row must be
            // programmed (AbsIndex not 0). When the talkgroup's programmed_entry is 1, the row
            // must also be in its default_zone folder. When it is 2, the first row pointing at the
            // talkgroup is accepted. The result is the row's 1-based index, or 0.
            BELVEVEX.DL.Interface.IRecord tmoDefaultZoneRecord = (self as BELVEVEX.DL.Interface.IRefField).SelRecord as BELVEVEX.DL.Interface.IRecord;
            if (tmoDefaultZoneRecord == null)
            {
                return 0;
            }
            BELVEVEX.DL.Interface.IRecSet nam1_tg_in_zone_list = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as BELVEVEX.DL.Interface.IRecSet);
            BELVEVEX.DL.Interface.IRefField tgInZoneFolder = tmoDefaultZoneRecord["default_zone"] as BELVEVEX.DL.Interface.IRefField;

            for (int i = 0; i < nam1_tg_in_zone_list.TotalNum; i++)
            {
                BELVEVEX.DL.Interface.IRefField tgFolderListEntry = nam1_tg_in_zone_list[i, "index_of_tg"] as BELVEVEX.DL.Interface.IRefField;
                if (tgFolderListEntry.AbsIndex != 0)
                {
                    BELVEVEX.DL.Interface.IRefField tgInFolder = nam1_tg_in_zone_list[i, "folder"] as BELVEVEX.DL.Interface.IRefField;
                    if ((nam1_tg_in_zone_list[i, "programmed_entry"] as BELVEVEX.DL.Interface.IListField).AbsIndex != 0)
                    {
                        if (((tmoDefaultZoneRecord ["programmed_entry"] as BELVEVEX.DL.Interface.IListField).Value) == 1)
                        {
                            if (
                                ((tgInZoneFolder.SelRecord != null) && (tgInFolder.SelRecord != null)) &&
                                (((tgInZoneFolder.SelRecord.RecNum == tgInFolder.SelRecord.RecNum) && ((tgFolderListEntry.AbsIndex - 1) == (tmoDefaultZoneRecord as BELVEVEX.DL.Interface.IRecord).RecNum))))
                            {
                                return i + 1;
                            }

                        }
                        else if (((tmoDefaultZoneRecord)["programmed_entry"] as BELVEVEX.DL.Interface.IListField).Value == 2)
                        {
                            //if manual(=2) tg selection order is displayed even for invalid tg selection.
                            //if wrong tg is given in manual mode, tmo still works and changes to corresponding TG.
                            if (tgFolderListEntry.AbsIndex - 1 == (tmoDefaultZoneRecord as BELVEVEX.DL.Interface.IRecord).RecNum)
                            {
                                return i + 1;
                            }
                        }
                    }
                }
            }
            return 0;
        }

        public static object UnpackField_Transform_scan_list_talkgroup_index(BELVEVEX.DL.Interface.IField self)
        {
           // A positive raw value is a 1-based row whose index_of_tg raw value is returned, so raw
           // 4 reads row 3. Zero or a negative value gives 0.
           int cp_group_selection = Convert.ToInt32(self.CPValue);
            
            if (cp_group_selection > 0)
            {
                BELVEVEX.DL.Interface.IRecSet nam1_tg_in_zone_list = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as BELVEVEX.DL.Interface.IRecSet);
                BELVEVEX.DL.Interface.IRefField tg_index_nAllzones = nam1_tg_in_zone_list[cp_group_selection - 1, "index_of_tg"] as BELVEVEX.DL.Interface.IRefField;
                return Convert.ToInt32(tg_index_nAllzones.CPValue);
            }

            return 0;
        }

        public static object PackField_Transform_scan_list_zone_index(BELVEVEX.DL.Interface.IField self)
        {
            // Derives the zone from the sibling talkgroup_index selection. The first programmed
            // zone-list row pointing at that talkgroup gives the zone through its folder
            // reference, 1-based. When the talkgroup's programmed_entry is 1, the row's folder
            // must also equal its default_zone.
            BELVEVEX.DL.Interface.IRefField tg_index = self.GetSibling("talkgroup_index") as BELVEVEX.DL.Interface.IRefField;

            if (tg_index.SelRecord == null)
            {
                return 0;
            }

            BELVEVEX.DL.Interface.IRecord tg_record = tg_index.SelRecord as BELVEVEX.DL.Interface.IRecord;
            BELVEVEX.DL.Interface.IRecSet nam1_tg_in_zone_list = (self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as BELVEVEX.DL.Interface.IRecSet);
            {
                for (int i = 0; i < nam1_tg_in_zone_list.TotalNum; i++)
                {
                    BELVEVEX.DL.Interface.IRefField tgFolderListEntry = nam1_tg_in_zone_list[i, "index_of_tg"] as BELVEVEX.DL.Interface.IRefField;
                    if ((tgFolderListEntry.AbsIndex != 0)
                       && ((nam1_tg_in_zone_list[i, "programmed_entry"] as BELVEVEX.DL.Interface.IListField).Value != 0)
                       && ((tgFolderListEntry.AbsIndex - 1) == tg_record.RecNum))
                    {
                        BELVEVEX.DL.Interface.IRefField tgInFolder = nam1_tg_in_zone_list[i, "folder"] as BELVEVEX.DL.Interface.IRefField;
                        if (((tg_record as BELVEVEX.DL.Interface.IRecord)["programmed_entry"] as BELVEVEX.DL.Interface.IListField).Value != 1 ||
                            ((tg_record as BELVEVEX.DL.Interface.IRecord)["default_zone"] as BELVEVEX.DL.Interface.IRefField).AbsIndex == tgInFolder.AbsIndex)
                        {
                            BELVEVEX.DL.Interface.IRecord ir = tgInFolder.SelRecord as BELVEVEX.DL.Interface.IRecord;
                            if (ir != null)
                            {
                                return (ir.RecNum) + 1;
                            }
                        }
                    }
                }
            }

            return 0;
        }

        public static object UnpackField_Transform_scan_list_zone_index(BELVEVEX.DL.Interface.IField self)
        {
            return self.CPValue;
        }

        public static object UnpackField_Transform_number_of_scan_lists(BELVEVEX.DL.Interface.IField self)
        {
            // Clamps the stored count to the field's Max: with Max 8, raw 10 gives 8 and raw 5
            // gives 5.
            int max = Convert.ToInt32((self as BELVEVEX.DL.Interface.IRangeField).Max);
            int cpVal = Convert.ToInt32(self.CPValue);
            return max < cpVal? max : cpVal;
        }
        #endregion

        #region 0408
        public static object PackTransform_Edit_Dmo_Frequency(BELVEVEX.DL.Interface.IField self)
        {
            // Before packing, a DMO frequency that fails IsProgrammedOrEAStatus and is off the
            // valid grid gets the default DMO frequency (band 0 start) written into its Value,
            // provided that default is valid. Normal DMO packing then runs on the possibly changed
            // Value.
            BELVEVEX.DL.Interface.IField programmedEntryField = self.GetSibling("programmed_entry") as BELVEVEX.DL.Interface.IField;
            BELVEVEX.DL.Interface.IField freqTable = self.GetField("/cp_all_t/cp_net_block/net_data/freq_band_table");
            BELVEVEX.DL.Interface.IRangeField targetFrequency = self as BELVEVEX.DL.Interface.IRangeField;
            if (programmedEntryField != null)
            {
                if (!Constraints.DMOTalkgroups.IsProgrammedOrEAStatus(programmedEntryField))
                {
                    //in MT tmp_dmo_frequency == 0
                    if (!IsDmoFreqValueInTheRange(targetFrequency, targetFrequency.Value))
                    {
                        //set default tx/rx frequency to the first DMO talkgroup,because String "0.000000" can not be display as combobox.
                        double defaultFreq = GetDefaultDMOFrequency(freqTable.CPValue as byte[]);
                        if (IsDmoFreqValueInTheRange(targetFrequency, defaultFreq))
                        {
                            targetFrequency.Value = defaultFreq;
                        }
                    }
                }
            }
            return PackTransform_Edit_Frequency(self, true);
        }

        public static object UnpackTransform_Edit_Dmo_Frequency(BELVEVEX.DL.Interface.IField self)
        {
            // An empty raw value (0 or 0xFFFFFF) unpacks to the default DMO frequency when that
            // frequency lies on the valid grid, and to 0 otherwise. Other values decode normally.
            uint sF = Convert.ToUInt32(self.CPValue);
            if (sF == 0 || sF == 0xFFFFFF)
            {
                BELVEVEX.DL.Interface.IField freqTable = self.GetField("/cp_all_t/cp_net_block/net_data/freq_band_table");
                if (freqTable == null)
                {
                    return 0;
                }
                double defaultFreq = GetDefaultDMOFrequency(freqTable.CPValue as byte[]);
                if (IsDmoFreqValueInTheRange(self as BELVEVEX.DL.Interface.IRangeField, defaultFreq))
                {
                    return defaultFreq;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return UnpackTransform_Edit_Frequency(self);
            }
        }

        /// <summary>
        /// The DMO_range limits are raw values divided by 1000000 before being compared with the
        /// value. Inside the limits, a positive Step requires (value - min) / Step to be within
        /// 5e-10 of an integer and the value to lie outside every open Exclude interval. A zero
        /// Step accepts any value in range. With min 380 and step 0.0125, 380.025 gives 2.0 and
        /// passes.
        /// </summary>
        private static bool IsDmoFreqValueInTheRange(BELVEVEX.DL.Interface.IRangeField dmoFrequency, double checkVal)
        {
            double min_rx_freq = (Convert.ToDouble((dmoFrequency.GetField("/cp_all_t/cp_net_block/net_data/DMO_range/min_rx_freq") as BELVEVEX.DL.Interface.IRangeField).CPValue))/1000000;
            double max_rx_freg = (Convert.ToDouble((dmoFrequency.GetField("/cp_all_t/cp_net_block/net_data/DMO_range/max_rx_freq") as BELVEVEX.DL.Interface.IRangeField).CPValue)) / 1000000;
            bool isInValidRange = false;

            double targetFrequency = (double)checkVal;
            if ((targetFrequency >= min_rx_freq) && (targetFrequency <= max_rx_freg))
            {
                double freqStep = dmoFrequency.Step;
                if (freqStep > 0) 
                {
                    double val = (targetFrequency - min_rx_freq) / freqStep;
                    double pointVal = val - Convert.ToInt64(val);
                    if ((0.0000000005 > pointVal) && (pointVal > -0.0000000005))
                    {
                        double[][] excludeList = dmoFrequency.Exclude;
                        isInValidRange = true;
                        if (excludeList != null)
                        {
                            for (int i = 0; i < excludeList.Length; i++)
                            {
                                double exclude_from = excludeList[i][0];
                                double exclude_to = excludeList[i][1];
                                if ((targetFrequency > exclude_from) && (targetFrequency < exclude_to))
                                {
                                    isInValidRange = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (freqStep == 0)
                {
                    isInValidRange = true;
                }
            }
            return isInValidRange;
        }
        #endregion

        #region 8010
        public static object PackTransform_Edit_Second(BELVEVEX.DL.Interface.IField self)
        {
            // Both -1 and 0xFFFFFFFF pack as -1, and any other value is multiplied by 1000, so 2.5
            // gives 2500.0.
            double seconds = Convert.ToDouble((self as BELVEVEX.DL.Interface.IRangeField).Value);
            if (seconds == -1 || seconds == 0xFFFFFFFF)
            {
                return -1;
            }
            else
            {
                return seconds * 1000;
            }
        }

        public static object UnpackTransform_Edit_Second(BELVEVEX.DL.Interface.IField self)
        {
            // The same two markers unpack as -1, and any other value is divided by 1000 as a
            // double.
            double seconds = Convert.ToDouble(self.CPValue);
            if (seconds == -1 || seconds == 0xFFFFFFFF)
            {
                return -1;
            }
            else
            {
                return seconds / 1000;
            }
        }
        #endregion

        #region 8013 MS Mobility Management
        public static object PackTransform_Edit_Tmo_Frequency(BELVEVEX.DL.Interface.IField self)
        {
            return PackTransform_Edit_Frequency(self, false);
        }

        public static object UnpackTransform_Edit_Tmo_Frequency(BELVEVEX.DL.Interface.IField self)
        {
            return UnpackTransform_Edit_Frequency(self);
        }

        public static object UnpackTransform_Edit_Tmo_Frequency_cell_list1_array(BELVEVEX.DL.Interface.IField self)
        {
            // Cursor position 0 is this element's index in the array. Elements at or past
            // N_of_freq unpack to 0 without decoding.
            int index = Convert.ToInt32(self.Cursor.GetValue(0));
            BELVEVEX.DL.Interface.IRangeField nFreqs = self.GetField("/cp_all_t/cp_mm_block/mm_data/cell_list1/N_of_freq") as BELVEVEX.DL.Interface.IRangeField;
            if (index >= Convert.ToInt32(nFreqs.CPValue))
            {
                return 0;
            }
            return UnpackTransform_Edit_Frequency(self);
        }

        public static object UnpackTransform_ISI_Frequency_List1(BELVEVEX.DL.Interface.IField self)
        {
            // Uses cursor position 1 and the N_of_freq found three parents up, so each list is
            // limited by its own count.
            BELVEVEX.DL.Interface.IRangeField parentChild = self.Parent.Parent.Parent.GetChild("N_of_freq") as BELVEVEX.DL.Interface.IRangeField;
            if (Convert.ToInt32(self.Cursor.GetValue(1)) >= Convert.ToInt32(parentChild.CPValue))
            {
                return 0;
            }

            return UnpackTransform_Edit_Frequency(self);
        }
        #endregion

        #region Emergency settings

        public static object PackTransforam_emer_dmo_to_tmo_tg(BELVEVEX.DL.Interface.INode self)
        {
            BELVEVEX.DL.Interface.IRefField Field = self as BELVEVEX.DL.Interface.IRefField;
            // Stores AbsIndex + 1, and the unpack side subtracts 1, so AbsIndex 0 is stored as 1
            // and read back as 0.
            return Field.AbsIndex + 1;
        }

        public static object UnpackTransform_emer_dmo_to_tmo_tg(BELVEVEX.DL.Interface.INode self)
        {
            BELVEVEX.DL.Interface.IRefField Field = self as BELVEVEX.DL.Interface.IRefField;
            return Convert.ToInt32(Field.CPValue)-1;
        }

        //for 3.1 FolderList Timer property, cp value is s, test tool value -1 is reset to Default
        //Change tool value range to -1 and from 0 to 255
        public static object PackTransform_FolderList_Timer(BELVEVEX.DL.Interface.IField self)
        {
            double time = 0;
            double rangeValue = (self as BELVEVEX.DL.Interface.IRangeField).Value;            

            // When the record's receive_only flag is set, the timer packs as -1 whatever its
            // value. Otherwise the value is multiplied by 1000.
            if (((bool)(self.Parent.Parent.GetField("receive_only") as BELVEVEX.DL.Interface.IBoolField).Value) == true)
            {
                time = (-1);
            }
            else
            {
                //Timer property scaling value is 1000
                time = rangeValue * 1000;
            }
            return time;
        }

        public static object UnpackTransform_FolderList_Timer(BELVEVEX.DL.Interface.IField self)
        {         
            int time = 0;
            int cpVal = Convert.ToInt32(self.CPValue);

            if (cpVal == (-1))     // for 3.1 FolderList Timer property, cp value is (-1) ms (-1) seconds, test tool value -1 is reset to Default
            {
                time = 0;   //Reset to Default 
            }
            else
            {
                 time = cpVal / 1000;
            }
            // When the document has a record tracker, AfterSetField is called with the field's
            // full name, the unpacked time as a double and the field's current value.
            BELVEVEX.Utility.SdsOtap.IRecordsTracker rt = self.Document.RecordTracker;

            if (null != rt)
            {
                rt.AfterSetField(self.FullName, (double)time, self.GetFieldValue(), true);
            }

            return time;
        }
        #endregion

        #region Hardware Id Frodo

        public static object UpPackTransform_Hardware_Id(BELVEVEX.DL.Interface.IField self)
        {
            // Writes each byte as a decimal number followed by a dot, then trims the trailing
            // dots: {1, 20, 3} gives "1.20.3", and an empty array gives an empty string.
            byte[] aval = (byte[])self.CPValue;
            string tstr = string.Empty;
            for (int index = 0; index < aval.Length; index++)
            {
                Byte b = aval[index];
                tstr += Convert.ToUInt32(b);
                tstr += ".";
            }
            return tstr.TrimEnd(new[] { '.' });
        }

        public static object UpPackTransform_Hardware_Id_Frodo(BELVEVEX.DL.Interface.IField self)
        {
            return UpPackTransform_Hardware_Id(self);
        }

        public static object PackTransform_Hardware_Id(BELVEVEX.DL.Interface.IField self)
        {
            return null;
        }

        public static object PackTransform_Hardware_Id_Frodo(BELVEVEX.DL.Interface.IField self)
        {
            return PackTransform_Hardware_Id(self);
        }

        #endregion

        #region Pack Status Value

        /*
         *Only pack the value infomation according to the list_index,
         */
        public static object PackField_Transform_status_value(BELVEVEX.DL.Interface.IField self)
        {
            // Index above 0 packs the selected status record's id, and Index 0 packs 0. A negative
            // Index, or a record without an id range field, packs null.
            int value = 0;
            BELVEVEX.DL.Interface.IRefField refField = self as BELVEVEX.DL.Interface.IRefField;
            if (refField == null)
            {
                return null;
            }

            if (refField.Index > 0)
            {
                BELVEVEX.DL.Interface.IRangeField one = refField.SelRecord["id"] as BELVEVEX.DL.Interface.IRangeField;
                if (one != null)
                {
                    value = Convert.ToInt32(one.Value);
                }
                else
                {
                    return null;
                }
            }
            else if (refField.Index == 0)
            {
                return 0;
            }
            else
            {
                /*
                 * Set status value as invalid
                 */
                return null;
            }

            return value;
        }

        public static object UnpackField_Transform_status_value(BELVEVEX.DL.Interface.IField self)
        {
            // Raw 0 gives 0. Otherwise the result is the 1-based position of the first programmed
            // nam1_status_list record whose id equals the raw value, or 0 if none does; id 7 found
            // in record 2 gives 3.
            BELVEVEX.DL.Interface.IRefField dbField = self as BELVEVEX.DL.Interface.IRefField;
            int index = 0;

            if (dbField == null)
            {
                return index;
            }

            if (Convert.ToInt32(self.CPValue) == 0)
            {
                return 0;
            }

            BELVEVEX.DL.Interface.IRecSet recordset = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_status_list") as BELVEVEX.DL.Interface.IRecSet;
            if (recordset == null)
            {
                return index;
            }

            for (int i = 0; i < recordset.TotalNum; i++)
            {
                BELVEVEX.DL.Interface.IRecord record = recordset[i];

                if (Convert.ToBoolean(record["programmed_entry"].CPValue) &&
                    Convert.ToInt32(record["id"].CPValue) == Convert.ToInt32(dbField.CPValue))
                {
                    index = i + 1;
                    break;
                }
            }

            return index;
        }


        #endregion

        #region Hardware ID value

        /// <summary>
        /// Writes two hex digits per byte (the branch pads values up to 0x0F with a zero) and keeps
        /// only the first 15 digits. Eight bytes give 16 digits, of which the last is dropped.
        /// </summary>
        public static object UpPackTransform_Tetra_Equip_Id(BELVEVEX.DL.Interface.IField self)
        {
            byte[] aval = self.CPValue as byte[];
            var value=new StringBuilder();
            string result = "";
            for (int i = 0; i < aval.Length; i++)
            {
                if (aval[i] <= 0xf)
                {
                    value.Append(string.Format("0{0:X}", aval[i]));
                }
                else
                {
                    value.Append(string.Format("{0:X}", aval[i]));
                }
            }
            if (value.Length > 15)
            {

                result= value.ToString().Substring(0, 15);
            }
            else
            {

                result = value.ToString();
            }

            return result;
        }

        public static object PackTransform_Tetra_Equip_Id(BELVEVEX.DL.Interface.IField self)
        {
            // Writes into the existing CPValue array in place rather than a new one. An odd-length
            // string first gets a '0' appended, then each pair of hex digits fills the next byte:
            // "123" becomes "1230" and writes {0x12, 0x30} into the first two bytes, leaving the
            // rest unchanged.
            byte[] aval = self.CPValue as byte[];
            string valVal = (self as BELVEVEX.DL.Interface.IStrField).Value;
            if (valVal.Length % 2 != 0)
            {
                valVal = string.Format("{0}0", valVal);
            }
            int j = 0;
            for (int i = 0; i < valVal.Length; i += 2)
            {
                string strhex = string.Format("{0}{1}", valVal[i], valVal[i + 1]);
                aval[j] = Convert.ToByte(strhex, 16);
                j++;
            }
            return aval;
        }
        #endregion

        #region MR242
        public static object PackTransforam_TmoTg_class_of_usage_OldTg(BELVEVEX.DL.Interface.INode self)
        {
            return ((BELVEVEX.DL.Interface.IListField)self).Value;
        }

        public static object UnpackTransform_TmoTg_class_of_usage_OldTg(BELVEVEX.DL.Interface.INode self)
        {
            // Only record 0 is adjusted: when it has programmed_entry 1 and a raw value of 0, it
            // unpacks as 2. Every other record or value returns CPValue unchanged.
            BELVEVEX.DL.Interface.IRecord tmoTgRecord = self.Parent as BELVEVEX.DL.Interface.IRecord;
            BELVEVEX.DL.Interface.IListField nodeField = self as BELVEVEX.DL.Interface.IListField;
            BELVEVEX.DL.Interface.IField nodeValField = self as BELVEVEX.DL.Interface.IField; 
            if (tmoTgRecord.RecNum != 0)
            {
                return nodeField.CPValue;
            }
            else
            {
                if (((((BELVEVEX.DL.Interface.IRecord)tmoTgRecord)["programmed_entry"] as BELVEVEX.DL.Interface.IListField).Value) == 1 && Convert.ToInt32(nodeValField.CPValue) == 0)
                {                    
                    return 2;//Class of usage low
                }
                else
                {
                    return nodeValField.CPValue;
                }
            }
        }
        #endregion

        #region MR 273
        public static object PackTransform_timer_tx_warning(BELVEVEX.DL.Interface.IField self)
        {
            double offsetTime;
            BELVEVEX.DL.Interface.IRangeField timer_tx_timeoutField = self.GetField("/cp_all_t/cp_rcs_block/rcs_data/timer_tx_timeout") as BELVEVEX.DL.Interface.IRangeField;
            // The warning time is 90 percent of the tx timeout, in milliseconds. For example, a
            // timeout of 30 gives 27000. It is used when Tag is true or no value is stored yet (a new
            // codeplug), and otherwise the stored value is kept.
            offsetTime = ((timer_tx_timeoutField.Value - (timer_tx_timeoutField.Value / 10))) * 1000;

            if ((self.Tag != null && Convert.ToBoolean(self.Tag)) || self.CPValue == null)
            {
                return offsetTime;
            }
            else 
            {
                return self.CPValue; 
            }
        }

        public static object UnpackTransform_timer_tx_warning(BELVEVEX.DL.Interface.IField self)
        {
            // Divides by 1000 and truncates toward zero through the int cast, so 27500 gives 27.0.
            double unoffsetTime = ( Convert.ToDouble(self.CPValue) ) / 1000;
            return (double)(int)(unoffsetTime);
        }

        #endregion

        #region MR110
        public static object PackTransforam_Predefined_message_NML(BELVEVEX.DL.Interface.INode self)
        {
            var Field = self as BELVEVEX.DL.Interface.IRefField;
            return Field.AbsIndex + 1;
        }

        public static object UnpackTransform_Predefined_message_NML(BELVEVEX.DL.Interface.INode self)
        {
            var Field = self as BELVEVEX.DL.Interface.IRefField;
            return Convert.ToInt32(Field.CPValue) - 1;
        }
        #endregion

        #region BT
        public static object PackTransform_service_center_EndVer_7010_7211(BELVEVEX.DL.Interface.INode self)
        {
            BELVEVEX.DL.Interface.IStrField strField = self as BELVEVEX.DL.Interface.IStrField;
            if (strField == null)
            {
                return null;
            }

            string value = strField.Value;

            // Pads the text with '\0' up to MaxLength and then appends the character '0', so text
            // that fits gives MaxLength + 1 characters. PackTransform_service_center pads the same
            // way but appends '\0' instead.
            while (value.Length < strField.MaxLength)
            {
                value += "\0";
            }

            value += "0";
            return value;
        }

        //for 7.7
        public static object PackTransform_service_center_EndVer_ForFrodo(BELVEVEX.DL.Interface.INode self)
        {
            return PackTransform_service_center_EndVer_7010_7211(self);
        }

        public static object PackTransform_service_center(BELVEVEX.DL.Interface.INode self)
        {
            BELVEVEX.DL.Interface.IStrField strField = self as BELVEVEX.DL.Interface.IStrField;
            if (strField == null)
            {
                return null;
            }

            string value = strField.Value;

            while (value.Length < strField.MaxLength)
            {
                value += "\0";
            }

            value += "\0";
            return value;
        }

        public static object UNPackTransforam_service_center(BELVEVEX.DL.Interface.INode self)
        {
            BELVEVEX.DL.Interface.IStrField strField = self as BELVEVEX.DL.Interface.IStrField;
            if (strField == null)
            {
                return null;
            }

            // Converts CPValue to a string and cuts it to MaxLength, dropping the last character
            // added by the pack methods along with any longer tail. Padding '\0' characters within
            // the limit are kept.
            string str = System.Convert.ToString(strField.CPValue);
            int len = str.Length;
            if (len > strField.MaxLength)
            {
                str = str.Remove(strField.MaxLength, len - strField.MaxLength);
            }
            return str;
        }


        #endregion
        #endregion
    }
}
