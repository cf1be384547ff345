namespace Tetra.CP
{
    /// <summary>
    /// Flags of a radio's health state (RecoverRadioInfo.HealthState): the partition flags of
    /// PartionHealthState plus a hardware failure.
    /// </summary>
    [System.Flags]
    public enum HealthStatus
    {
        Healthy = 0,
        CorruptedPartionLFS = 0x1,
        CorruptedLanguagePack = 0x2,
        /// <summary>The radio reports a hardware failure; recovery cannot help.</summary>
        HWFailure = 0x8000,
    }
}
