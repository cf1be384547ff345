namespace Tetra.RadioOperation
{
    /// <summary>
    /// Radio family of an attached device, worked out by the radio window from its USB PID and
    /// radio type; the radio panel picks its icon and battery display from it.
    /// </summary>
    public enum RadioFamily
    {
        Unknown = 0,
        Legacy_Portable,
        ControlHead,
        Transceiver,
        Frodo,
        Aragon,
        Boromir,
        Monte,
        Nextex,
        Pager,
        Wolverine,
        StrykerPortable,
        StrykerCh,
    }
}
