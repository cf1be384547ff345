namespace BELVEVEX.Controller
{
    /// <summary>
    /// A node of the GUI layout shown in a view (tree node or field).
    /// </summary>
    public interface IGuiNode
    {
        /// <summary>Text shown for the node.</summary>
        string Text { get; set; }

        /// <summary>Language-string key (ID) of the node.</summary>
        string StringID { get; }

        /// <summary>The node above, or null at the top.</summary>
        IGuiNode ParentNode { get; }
    }
}
