namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Mode a device runs in, as reported by the device service. Each name that code tells apart
    /// from another has its own value; names that no code tells apart share one. NORMAL,
    /// FLASHSTRAP, BROM and App are the older spellings of Normal, FlashStrap, BootRomMode and
    /// Application. Normal is the radio's user mode, in which it runs its application and answers
    /// AT commands (the radio window's non-programmable zone), so Application names it too.
    /// ProgMode is the mode CPS programs a radio in (memory map, codeplug, the programmable radio
    /// panel), named Program and BOOTMODE by the radio window, Kernel by the stress test and CP by
    /// the commands of a radio programmed over a serial port.
    /// MasterMode is a radio attached in its user mode as master, which the auto-start indicator
    /// switches to ProgMode.
    /// </summary>
    public enum DeviceMode
    {
        Unknown = 0,
        None,
        Normal,
        NORMAL = Normal,
        Application = Normal,
        App = Normal,
        FlashStrap,
        FLASHSTRAP = FlashStrap,
        ProgMode,
        Program = ProgMode,
        BOOTMODE = ProgMode,
        Kernel = ProgMode,
        CP = ProgMode,
        BootRomMode,
        BROM = BootRomMode,
        MasterMode,
        ProgLocalMode,
        ProgRadio,
        Programming,
        ProgramHalting,
        NotProgrammingMode,
        Codeplugging,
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
