namespace BELVEVEX.Gui
{
    /// <summary>
    /// Radio form factor a layout button is meant for.
    /// </summary>
    public enum MODEL
    {
        /// <summary>Mobile radio.</summary>
        M,

        /// <summary>Portable radio.</summary>
        P
    }
}
