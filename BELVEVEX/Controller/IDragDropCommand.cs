namespace BELVEVEX.Controller
{
    /// <summary>
    /// What a field grid does with rows dropped in it.
    /// </summary>
    public interface IDragDropCommand
    {
        /// <summary>Moves the rows as the drop says.</summary>
        void Run(DragdropPara para);

        /// <summary>Whether the grid draws a red line where the rows would land.</summary>
        bool NeedPaintRedLine();
    }
}
