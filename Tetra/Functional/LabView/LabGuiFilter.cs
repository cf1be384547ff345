namespace Tetra.Functional.LabView
{
    /// <summary>
    /// Gui node filter.
    /// </summary>
    /// <param name="dlPath">Node dl path.</param>
    /// <returns>Passed(true) or not(false).</returns>
    internal delegate bool GuiNodeFilter(string dlPath);
}
