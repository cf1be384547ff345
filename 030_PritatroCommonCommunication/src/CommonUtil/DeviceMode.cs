namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Mode a device runs in, as reported by the device service. NORMAL, FLASHSTRAP, BROM and App
    /// are the older spellings of Normal, FlashStrap, BootRomMode and Application. Normal is the
    /// mode CPS programs a radio in (memory map, power off, the programmable radio panel), so
    /// Program, ProgMode and BOOTMODE name it too; MasterMode is a radio attached in its user mode.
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
        Program = Normal,
        ProgMode = Normal,
        BOOTMODE = Normal,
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
