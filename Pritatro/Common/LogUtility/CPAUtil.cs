namespace Pritatro.Common.LogUtility
{
    /// <summary>Radio password helpers: the password is sent to the radio as its 32-byte SHA-256 hash.</summary>
    public static class CPAUtil
    {
        /// <summary>Length of the password buffer sent to the radio.</summary>
        public const int rppByteLen = 32;

        /// <summary>Wrong passwords allowed before the radio is powered off.</summary>
        public const int MaxAuthenTimes = 3;

        /// <summary>True for no password: null, empty or all zero bytes.</summary>
        public static bool IsEmptyPassword(byte[] password)
        {
            if (password == null) return true;
            foreach (byte b in password)
            {
                if (b != 0) return false;
            }
            return true;
        }

        /// <summary>
        /// True when the password hash the radio accepted in this session (DUP) is the radio's
        /// password: the hash that follows the protection scope byte in its password record (ARP).
        /// </summary>
        public static bool Vr(byte[] arp, byte[] dup)
        {
            if (arp == null || dup == null || arp.Length < rppByteLen + 1 || dup.Length != rppByteLen)
            {
                return false;
            }
            for (int i = 0; i < rppByteLen; i++)
            {
                if (arp[i + 1] != dup[i]) return false;
            }
            return true;
        }
    }
}
