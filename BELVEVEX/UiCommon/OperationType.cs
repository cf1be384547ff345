using System;

namespace BELVEVEX.UiCommon
{
    /// <summary>
    /// Radio resources an operation holds while it runs (flags; 192 = read codeplug and backup).
    /// </summary>
    [Flags]
    public enum OperationType
    {
        None = 0,

        /// <summary>Reading the codeplug of the radio.</summary>
        ReadCp = 0x40,

        /// <summary>Backing up the radio's data.</summary>
        RdBackup = 0x80
    }
}
