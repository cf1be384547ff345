using System.Xml;
using BELVEVEX.Controller;

namespace Tetra.ProfileHandler
{
    /// <summary>Makes GUI fields from layout elements, without a window, for reports on the layout.</summary>
    public static class VGuiFieldFactory
    {
        /// <summary>
        /// A field of the layout element; visible when the access control (none: every field)
        /// shows it and, with <paramref name="checkParents"/>, shows every node above it too.
        /// </summary>
        public static IGuiField CreateVirtualGuiField(XmlNode fieldXml, IAccCtrl accCtrl, bool checkParents)
        {
            bool visible = accCtrl == null || accCtrl.GetVisible(fieldXml);
            for (XmlNode parent = fieldXml.ParentNode; visible && checkParents && accCtrl != null && parent != null && parent.Name == "Node"; parent = parent.ParentNode)
            {
                visible = accCtrl.GetVisible(parent);
            }
            return new VirtualGuiField(fieldXml, visible);
        }
    }
}
