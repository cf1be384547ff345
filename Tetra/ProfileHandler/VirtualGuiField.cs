using System.Xml;
using BELVEVEX.Controller;
using BELVEVEX.GuiLayout;

namespace Tetra.ProfileHandler
{
    /// <summary>A field element of the GUI layout, with its visibility under one access control.</summary>
    internal class VirtualGuiField : IGuiField, IGuiNode
    {
        private readonly XmlNode fieldXml;

        public VirtualGuiField(XmlNode fieldXml, bool guiVisible)
        {
            this.fieldXml = fieldXml;
            GuiVisible = guiVisible;
            FieldFullName = LayOutCons.GetFullName(fieldXml);
        }

        public string FieldFullName { get; set; }
        public bool GuiVisible { get; private set; }

        private string shownText;

        /// <summary>The title of the layout field, unless another text was set.</summary>
        public string Text
        {
            get { return shownText ?? LayOutCons.GetTitle(fieldXml); }
            set { shownText = value; }
        }

        public string StringID
        {
            get { return LayOutCons.GetKeyId(fieldXml); }
        }

        /// <summary>A field stands alone: it has no node of the left tree above it.</summary>
        public IGuiNode ParentNode
        {
            get { return null; }
        }
    }
}
