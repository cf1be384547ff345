using System.Xml;

namespace BELVEVEX.GuiLayout
{
    /// <summary>
    /// A GUI layout read from a product's GUI integration file or built from a codeplug definition.
    /// </summary>
    public class GuiLayoutInfo : IGuiLayoutInfo
    {
        public GuiLayoutInfo(XmlDocument layoutXml)
        {
            LayoutXml = layoutXml;
        }

        public XmlDocument LayoutXml { get; private set; }
    }
}
