using System.Xml;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// Access control of a document window: which GUI nodes show, can be edited or reset.
    /// </summary>
    public interface IAccCtrl
    {
        /// <summary>Prepares the rules for the window's document.</summary>
        void Init(IChildWindow childWindow);

        bool GetEditable(XmlNode guiNode);

        bool GetResetable(XmlNode guiNode);

        bool GetVisible(XmlNode guiNode);
    }
}
