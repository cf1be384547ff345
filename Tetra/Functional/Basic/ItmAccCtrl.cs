/*
 * Decides editability, reset permission and visibility of GUI nodes from restrictions keyed by
 * each node's key-id chain. Answers are cached per window after the first lookup. In editor mode
 * every node is editable, and nested list nodes are hidden.
 */
using System.Collections.Generic;
using System.Xml;
using BELVEVEX.Base.Itm;
using BELVEVEX.Controller;
using BELVEVEX.Gui;
using BELVEVEX.GuiLayout;
using BELVEVEX.Tetra.PackManager.Repo.Util;

namespace Tetra.Functional.Basic
{
    public class ItmAccCtrl : IAccCtrl
    {
        /// <summary>
        /// The cache maps key-id chain to editability. It is created in Init, so Init must run
        /// before GetEditable.
        /// </summary>
        private Dictionary<string, bool> editableCache;

        public void Init(IChildWindow childWindow)
        {
            // Each Init starts with an empty cache, so results are not carried between windows.
            editableCache = new Dictionary<string, bool>();
        }

        public   bool GetEditable(XmlNode guiNode)
        {
            if (RestrictionEditorUtil.IsEditor)
            {
                return true;
            }
            string keyIdChain = ProtectedFieldUtils.GetKeyIdChain(guiNode);
            // A repeated chain is answered from the cache, so later restriction changes are not
            // seen until the next Init.
            if (editableCache.ContainsKey(keyIdChain))
            {
                return editableCache[keyIdChain];
            }
            bool editable = !ItmAccCtrlHandler.Instance.IsNodeRestricted(keyIdChain);
            editableCache[keyIdChain] = editable;
            return editable;
        }

        public   bool GetResetable(XmlNode guiNode)
        {
            return true;
        }

        public bool GetVisible(XmlNode guiNode)
        {
            if (RestrictionEditorUtil.IsEditor && ProtectedFieldUtils.IsNestedListLet(guiNode))
            {
                return false;
            }
            // Only Button controls depend on editability: a restricted button is hidden. Every
            // other control type stays visible.
            return LayOutCons.GetGuiNodeValue(guiNode, "./item_property/controlType") == "Button"
                ? GetEditable(guiNode)
                : true;
        }
    }
}
