using System.Globalization;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// Home MCC (mobile country code) values as radios and codeplugs hold them: a radio whose
    /// identity is protected reports its MCC with the protection flag (bit 31) set over the MCC
    /// in the low 16 bits.
    /// </summary>
    public static class MCCConverter
    {
        /// <summary>Bit marking a protected home MCC.</summary>
        public const uint ProtectionFlag = 0x80000000;

        private const uint MccMask = 0xFFFF;

        /// <summary>True when the value carries the protection flag.</summary>
        public static bool IsHomeMccEncrypted(uint homeMcc)
        {
            return (homeMcc & ProtectionFlag) != 0;
        }

        /// <summary>True when the value carries the protection flag.</summary>
        public static bool IsHomeMccEncrypted(int homeMcc)
        {
            return IsHomeMccEncrypted(unchecked((uint)homeMcc));
        }

        /// <summary>The MCC itself, without the protection flag.</summary>
        public static uint DecrypteHomeMcc(uint homeMcc)
        {
            return homeMcc & MccMask;
        }

        /// <summary>The MCC as the model database keys it: three digits, e.g. "460".</summary>
        public static string ToString(uint mcc)
        {
            return mcc.ToString("D3", CultureInfo.InvariantCulture);
        }
    }
}
