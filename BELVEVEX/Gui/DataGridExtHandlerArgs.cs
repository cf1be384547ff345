namespace BELVEVEX.Gui
{
    /// <summary>
    /// The cell range selected in a field grid when a grid command runs (rows and columns are
    /// zero-based and inclusive).
    /// </summary>
    public class DataGridExtHandlerArgs
    {
        public int StartRow { get; set; }

        public int EndRow { get; set; }

        public int StartCol { get; set; }

        public int EndCol { get; set; }

        /// <summary>Number of columns the grid shows.</summary>
        public int ViewTotalCol { get; set; }

        /// <summary>Language-string ID of the tree node whose grid it is.</summary>
        public string NodeId { get; set; }
    }
}
