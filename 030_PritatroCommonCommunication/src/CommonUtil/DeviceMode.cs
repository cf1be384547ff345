namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Mode a device runs in, as reported by the device service. NORMAL, FLASHSTRAP, BOOTMODE/BROM
    /// and App are the older spellings of Normal, FlashStrap, BootRomMode and Application.
    /// </summary>
    public enum DeviceMode
    {
        Unknown = 0,
        None,
        Normal,
        NORMAL = Normal,
        FlashStrap,
        FLASHSTRAP = FlashStrap,
        Kernel,
        BootRomMode,
        BROM = BootRomMode,
        Application,
        App = Application,
        MasterMode,
        ProgLocalMode,
        ProgRadio,
        Program,
        ProgMode = Program,
        BOOTMODE = Program,
        Programming,
        ProgramHalting,
        NotProgrammingMode,
        Codeplugging,
        CP,
        DataExchange,
        MassStorage,
        DFU,
        FASTBOOT,
        Inactive,
        Interrogation,
        NewNumerical,
        Online,
        Operation,
        PortableBypass,
        ProductionTest,
        Service,
    }
}
