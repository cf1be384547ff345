using System;

namespace Tetra.Packet.Constants
{
    public static class Common_Util
    {
        public static void GetITSIAddressParts(string sITSI, out string mccPart, out string mncPart, out string issiPart)
        {
            Int32 MNC_MAX_WITH_MCC_LEN = 8; // Up to 8 digits for no MCC ITSI (a.k.a. ENTC - External NET Code)
            Int32 MCC_MAX_PREFIXED_WITH_MIN_MNC_LEN = MNC_MAX_WITH_MCC_LEN + 3 + 1; // Up to 12 digits, 3 of which are MCC and 1 MNC
            Int32 ITSI_MAX_WITHOUT_MCC_LEN = MCC_MAX_PREFIXED_WITH_MIN_MNC_LEN + 3; // Up to 15 digits, 3 of which are MCC
            Int32 ITSI_TOTAL_MAX_LEN = ITSI_MAX_WITHOUT_MCC_LEN + 1; // Up to 16 digits, 3 of which are MCC and 5 MNC

            issiPart = sITSI;
            mncPart = string.Empty;
            mccPart = string.Empty;

            // The ISSI is always the last 8 digits. A null sITSI throws, and a length above 16
            // leaves the whole string as the ISSI with empty MCC and MNC.
            if (sITSI.Length <= MNC_MAX_WITH_MCC_LEN)
            {
                // No need to split, just assign
                return;
            }
            else if (sITSI.Length <= MCC_MAX_PREFIXED_WITH_MIN_MNC_LEN)
            {
                // MCC = 000
                issiPart = sITSI.Substring(sITSI.Length - MNC_MAX_WITH_MCC_LEN);
                // With 9 to 12 digits, the MNC is the leading 1 to 4 digits.
                mncPart = sITSI.Substring(0, sITSI.Length - MNC_MAX_WITH_MCC_LEN);
            }
            else if (sITSI.Length <= ITSI_MAX_WITHOUT_MCC_LEN)
            {
                // MCC-prefix, such as 450
                issiPart = sITSI.Substring(sITSI.Length - MNC_MAX_WITH_MCC_LEN);
                // With 13 to 15 digits, the MNC is the 4 digits before the ISSI and the MCC is the
                // leading 1 to 3 digits. A trimmed MCC such as 045 therefore comes back as "45".
                mncPart = sITSI.Substring(sITSI.Length - MCC_MAX_PREFIXED_WITH_MIN_MNC_LEN, 4);
                mccPart = sITSI.Substring(0, sITSI.Length - MCC_MAX_PREFIXED_WITH_MIN_MNC_LEN);
            }
            else if (sITSI.Length == ITSI_TOTAL_MAX_LEN)
            {
                mccPart = sITSI.Substring(0, 3);
                mncPart = sITSI.Substring(3, 5);
                issiPart = sITSI.Substring(sITSI.Length - MNC_MAX_WITH_MCC_LEN);
            }
        }

        public static void GetITSIAddressPartsUint(string sITSI, out UInt32 iMCC, out UInt32 iMNC, out UInt32 iISSI)
        {
            string mccString = string.Empty;
            string mncString = string.Empty;
            string issiString = string.Empty;

            GetITSIAddressParts(sITSI, out mccString, out mncString, out issiString);
            // An empty or non-numeric part, or one that overflows UInt32, yields 0.
            if (!UInt32.TryParse(issiString, out iISSI))
                iISSI = 0;
            if (!UInt32.TryParse(mccString, out iMCC))
                iMCC = 0;
            if (!UInt32.TryParse(mncString, out iMNC))
                iMNC = 0;
        }

        /// <summary>
        /// Returns the non-generic ITSI address, format 3-4-8 to be used in TMO devices with MCC NOT = 0
        /// </summary>
        public static string GetTmoITSIString(UInt32 mccPart, UInt32 mncPart, UInt32 ssiPart)
        {
            // D3, D4 and D8 pad with zeros but never truncate, so oversized values make the string
            // longer and shift the split.
            return string.Format("{0:D3}{1:D4}{2:D8}", mccPart, mncPart, ssiPart);
        }

        /// <summary>
        /// Returns the non-generic ITSI address, format 3-5-8 to be used in both TMO and DMO networks with a MNC of more than 4 digits
        /// </summary>
        public static string GetDmoITSIString(UInt32 mccPart, UInt32 mncPart, UInt32 ssiPart)
        {
            return string.Format("{0:D3}{1:D5}{2:D8}", mccPart, mncPart, ssiPart);
        }

        /// <summary>
        /// Returns the common ITSI address, if MNC is larger than 4 then it is not TMO specific, else it can be either for TMO and DMO
        /// </summary>
        public static string GetTmoCommonITSIString(UInt32 mccPart, UInt32 mncPart, UInt32 ssiPart)
        {
            // All-zero parts would be trimmed to an empty string, so "0" is returned instead.
            if (mccPart == 0 && mncPart == 0 && ssiPart == 0)
                return "0";

            string sNonGeneric = string.Empty;
            const UInt32 Max_TMO_MNC = 9999; // As per Etsi 100, TMO uses 4-digit MNC which can be prefixed with MCC, otherwise it uses 5-digit MNC
            // MNC above 9999 uses the untrimmed 16-digit form, which the length-16 branch of
            // GetITSIAddressParts splits as 3-5-8.
            if (mncPart > Max_TMO_MNC)
                sNonGeneric = GetDmoITSIString(mccPart, mncPart, ssiPart);
            else
            {
                // Fixed format with MCC prefix - per ETSI EN 300 396-3 MCC = 450 and MNC = 1234 => should be coded MSB to LSB, 4 4 3 0 with ISSI => (450)1234 => .4.4.3.0.0000001234
                if (mccPart == 0 && mncPart == 0)
                    sNonGeneric = ssiPart.ToString();
                else if (mccPart == 0)
                    sNonGeneric = string.Format("{0:D4}{1:D8}", mncPart, ssiPart);
                else
                    sNonGeneric = string.Format("{0:D3}{1:D4}{2:D8}", mccPart, mncPart, ssiPart);

                // Leading zeros are dropped, so a missing MCC or small MNC gives a shorter string
                // that GetITSIAddressParts splits back by length. For example, MCC 0, MNC 12 and
                // ISSI 5 give "001200000005", which becomes "1200000005": ISSI "00000005" and MNC
                // "12".
                sNonGeneric = sNonGeneric.TrimStart(new char[] { '0' });
            }
                
            return sNonGeneric;
        }
    }
}
