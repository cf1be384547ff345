namespace Tetra.Packet.Constants
{
    /// <summary>
    /// These are fixed message-box screen indexes, and only the two shown are defined.
    /// </summary>
    public static class TetraOTBTypeAbsIndex
    {
        /// <summary> This value is used as AbsoluteIndex when message box title is not specified or title is NOTIMPLEMENTED </summary>
        public const int Default = 0; 
        /// <summary> This value is used as AbsoluteIndex when the message box title is HOME or if message box is called from Home screen </summary>
        public const int HOME = 1;   
    }
}
