using System.Collections.Generic;
using System.Xml;
using BELVEVEX.Controller;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// The access controls of a document window (every item of /Workspace/ChildFrame/AccCtrl) as
    /// one: a GUI node shows, can be edited or reset only when each of them says so. Each is asked
    /// in turn, in the plug-in tree's order (some follow the order of the fields they are asked for).
    /// </summary>
    public class CompositeAccCtrl : IAccCtrl
    {
        private readonly List<IAccCtrl> accCtrls;

        public CompositeAccCtrl(IEnumerable<IAccCtrl> accCtrls)
        {
            this.accCtrls = new List<IAccCtrl>(accCtrls);
        }

        public void Init(IChildWindow childWindow)
        {
            accCtrls.ForEach(a => a.Init(childWindow));
        }

        public bool GetEditable(XmlNode guiNode)
        {
            return accCtrls.TrueForAll(a => a.GetEditable(guiNode));
        }

        public bool GetResetable(XmlNode guiNode)
        {
            return accCtrls.TrueForAll(a => a.GetResetable(guiNode));
        }

        public bool GetVisible(XmlNode guiNode)
        {
            bool visible = true;
            foreach (IAccCtrl accCtrl in accCtrls)
            {
                visible &= accCtrl.GetVisible(guiNode);
            }
            return visible;
        }
    }
}
