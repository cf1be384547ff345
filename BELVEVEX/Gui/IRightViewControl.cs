using System;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// A control that shows the fields of a node in a field view (grid, check-box tree…).
    /// </summary>
    public interface IRightViewControl
    {
        /// <summary>The control itself.</summary>
        Control Control { get; }

        /// <summary>The field that has the focus.</summary>
        GuiField CurrGuiField { get; }

        IClipboardHandler ClipboardHandler { get; }

        event FieldSelEventHandler FieldSelEventHandler;

        event DocumentContentChangedEventHandler DocumentContentChangedEventHandler;

        /// <summary>Raised when the control becomes the active view.</summary>
        event EventHandler ViewActiveHandler;

        /// <summary>Builds the control for the node's layout in the document.</summary>
        void Init(XmlNode layoutInfo, IRightView rightView, IAccCtrl accCtrl, IDLDocument document);

        /// <summary>Shows the document's current values again.</summary>
        void UpdateData();

        /// <summary>Writes a value still being edited into the document.</summary>
        void CommitValue();

        /// <summary>Selects the field of the GUI name (the index for list elements); false when it has none.</summary>
        bool FindFieldByGuiName(string name, int index);

        /// <summary>GUI path of a field of the layout.</summary>
        string GetGuiPath(XmlNode layoutInfo, string title, string[] cursor, string fieldDlPath);
    }
}
