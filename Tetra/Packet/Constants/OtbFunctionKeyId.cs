namespace Tetra.Packet.Constants
{
    /// <summary> Function key ids used for keypad and function key db </summary>
    public static class OtbFunctionKeyId
    {
        /// <summary>
        /// The ids are not contiguous: 13, 14 and 17 to 20 are absent, so code must not iterate the
        /// range.
        /// </summary>
        public const int SK_FUNCTION_KEY_1 = 10;
        public const int SK_FUNCTION_KEY_2 = 11;
        public const int SK_FUNCTION_KEY_3 = 12;
        public const int SK_FUNCTION_KEY_ASTERISK = 15;
        public const int SK_FUNCTION_KEY_HASH = 16;
        /// <summary>
        /// The dot-option ids form their own run from 21 to 23, apart from the keypad keys.
        /// </summary>
        public const int SK_FUNCTION_KEY_NO_DOT_OPTION = 21;
        public const int SK_FUNCTION_KEY_1_DOT_OPTION = 22;
        public const int SK_FUNCTION_KEY_2_DOT_OPTION = 23;
    }
}
