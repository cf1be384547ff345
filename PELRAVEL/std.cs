using System.Runtime.InteropServices;

namespace PELRAVEL
{
    /// <summary>
    /// The native C++ standard-library layouts that the licensing library's structures hold.
    /// </summary>
    public static class std
    {
        /// <summary>
        /// A narrow std::string of the 32-bit library (28 bytes): texts under 16 bytes are held in
        /// the buffer, longer ones through a pointer at its start; then the length and the
        /// capacity (15 for a text held in the buffer).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct NativeString
        {
            public fixed sbyte _Bx[16];
            public int _Mysize;
            public int _Myres;
            public int _Reserved;
        }
    }
}
