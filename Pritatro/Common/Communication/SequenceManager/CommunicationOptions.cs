namespace Pritatro.Common.Communication.SequenceManager
{
    /// <summary>
    /// Communication settings of the options dialog that the device layer reads.
    /// </summary>
    public static class CommunicationOptions
    {
        static CommunicationOptions()
        {
            EnableAutoRebootRadio = true;
        }

        /// <summary>Switch newly attached radios into programming mode automatically.</summary>
        public static bool EnableAutoRebootRadio { get; set; }

        /// <summary>Let the device service compress transfers.</summary>
        public static bool UseCompression { get; set; }
    }
}
