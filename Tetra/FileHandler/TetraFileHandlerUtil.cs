using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.FileHandler
{
    /// <summary>
    /// Reading of the descriptor ("DBF") files that accessory descriptors (.add) come in.
    /// </summary>
    public static class TetraFileHandlerUtil
    {
        /// <summary>
        /// Makes <paramref name="dataBuf"/> the descriptor's text, in place. This build reads the
        /// plain form of descriptor files (text lines of "path value;"), which is left as it is;
        /// a scrambled (binary) buffer cannot be read and is refused.
        /// </summary>
        public static void DecryptDBFFile(byte[] dataBuf)
        {
            foreach (byte b in dataBuf)
            {
                bool text = b >= 0x20 || b == (byte)'\r' || b == (byte)'\n' || b == (byte)'\t';
                if (!text)
                {
                    throw new CCustomException("The descriptor file is not in plain form and cannot be read.");
                }
            }
        }
    }
}
