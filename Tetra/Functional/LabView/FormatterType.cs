namespace Tetra.Functional.LabView
{
    /// <summary>
    /// Gui formatter type.
    /// </summary>
    public enum FormatterType
    {
        /// <summary>
        /// No formatter.
        /// </summary>
        None = 0,

        /// <summary>
        /// Hex formatter.
        /// </summary>
        Hex = 1,

        /// <summary>
        /// Decimal formatter.
        /// </summary>
        Decimal = 2,

        /// <summary>
        /// Binary formatter.
        /// </summary>
        Binary = 3,

        /// <summary>
        /// Ascii formatter.
        /// </summary>
        Ascii = 4
    }
}
