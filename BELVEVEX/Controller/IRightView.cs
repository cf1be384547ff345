using System.Collections.Generic;
using System.Xml;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// The field view of a document window (fields of the node selected in the tree).
    /// </summary>
    public interface IRightView : ISubView
    {
        /// <summary>Full data-layer names of the fields shown now.</summary>
        IList<string> CurrentFields { get; }

        event FieldSelEventHandler FieldSelEventHandler;

        /// <summary>Selects the field of the GUI path.</summary>
        void FindfieldByGuiPath(string guiPath);

        /// <summary>GUI path of a field of the layout.</summary>
        string GetGuiPath(XmlNode layoutInfo, string uiText, string[] cursor, string fieldDlPath);
    }
}
