using System.Security.Cryptography;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// MD5 check sums of data (e.g. imported tones, whose sum is kept in the codeplug).
    /// </summary>
    public static class MD5Checker
    {
        /// <summary>The 16-byte MD5 hash of the data.</summary>
        public static byte[] GetMD5HashV2(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(data ?? new byte[0]);
            }
        }
    }
}
