namespace Tetra.RadioOperation
{
    /// <summary>
    /// Mouse action on a radio panel that is passed on to the panels of its partner units.
    /// </summary>
    public enum MouseAction
    {
        MouseEnter,
        MouseLeave,
    }
}
