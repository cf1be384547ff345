using System.Xml;

namespace BELVEVEX.GuiLayout
{
    /// <summary>
    /// The GUI layout of a product: the tree of "Node" elements (tree nodes of the document window)
    /// and "Field" elements (rows of the field grid, each naming its data-layer path in "fullName").
    /// </summary>
    public interface IGuiLayoutInfo
    {
        /// <summary>The layout document.</summary>
        XmlDocument LayoutXml { get; }
    }
}
