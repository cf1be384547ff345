using System.Collections.Generic;
using System.Xml;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// A field as a view shows it: its layout node, text and ID, the data-layer field(s) it is
    /// bound to, and whether access control lets it show and be edited.
    /// </summary>
    public class GuiField : IGuiNode
    {
        public GuiField()
        {
            BindFieldList = new List<IField>();
            Editable = true;
            GuiVisible = true;
        }

        /// <summary>The field's layout node.</summary>
        public XmlNode GuiNode { get; set; }

        public string Text { get; set; }

        public string StringID { get; set; }

        /// <summary>Full data-layer name of the field.</summary>
        public string FieldFullName { get; set; }

        /// <summary>The data-layer fields the GUI field shows (the first is the main one).</summary>
        public IList<IField> BindFieldList { get; set; }

        public bool Editable { get; set; }

        public bool GuiVisible { get; set; }

        public bool Resetable { get; set; }

        /// <summary>The GUI node holding the field.</summary>
        public IGuiNode ParentNode { get; set; }

        /// <summary>Takes the visibility, editability and resetability of the field's layout node from the access control.</summary>
        public void InitializeGuiAttributes(IAccCtrl accCtrl)
        {
            if (accCtrl == null || GuiNode == null)
            {
                return;
            }
            GuiVisible = accCtrl.GetVisible(GuiNode);
            Editable = GuiVisible && accCtrl.GetEditable(GuiNode);
            Resetable = Editable && accCtrl.GetResetable(GuiNode);
        }
    }
}
