namespace Tetra.MemoryManagement.Runner
{
    /// <summary>
    /// Flags of IRadio.PartionHealthState: which flash partitions of the radio are damaged.
    /// </summary>
    [System.Flags]
    public enum PartionHealthState
    {
        Healthy = 0,
        /// <summary>The codeplug (LFS) partition is corrupted.</summary>
        CorruptedPartionLFS = 0x1,
        /// <summary>A language pack is corrupted.</summary>
        CorruptedLanguagePack = 0x2,
    }
}
