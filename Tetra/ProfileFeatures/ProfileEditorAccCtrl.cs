/*
 * Decides which layout nodes and fields a profile editor shows, as the IAccCtrl for that window.
 * Init reads the window's document once, storing its profile type, radio version and model, and
 * two sorted path lists built from its groups: allowed destinations and excluded ones. GetVisible
 * hands Node elements to GetNodeVisible with initLeftTree true and every other element with false.
 * Nodes are cached by keyId and shown only when they pass the model/version and account checks and
 * at least one child is visible. Fields follow the path lists, and some fields reuse the result of
 * the field checked just before them, so call order matters.
 */
using CommonLib;
using BELVEVEX.Controller;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.GuiLayout;
using BELVEVEX.Security.ApplicationSecurityContext;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility;
using BELVEVEX.ResourceManager;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Tetra.ProfileHandler;
using Tetra.Functional.Util;

namespace Tetra.ProfileFeatures
{
    //for acc. control
    public class ProfileEditorAccCtrl : IAccCtrl
    {
        /// <summary>
        /// keyId of the property node; that node and its direct Field children are visible
        /// regardless of the path lists.
        /// </summary>
        private const string PropertyNodeKeyId = "99999";
        /// <summary>
        /// keyId of the Field that is hidden only for DM profiles.
        /// </summary>
        private const string ProfileGroupsFieldId = "999990450";
        /// <summary>
        /// False when the document is not an IProfileDocument; GetVisible then returns true for
        /// everything.
        /// </summary>
        private bool isProfileEditor;
        private ProfileType profileType;
        /// <summary>
        /// Sorted paths a field must fall under to be shown; filled by InitDestinationList.
        /// </summary>
        private List<string> destinationList;
        /// <summary>
        /// Sorted paths that hide a field even when it also falls under destinationList.
        /// </summary>
        private List<string> notDestinationList;
        private string versionId;
        private string modelId;

        /// <summary>
        /// Must run before GetVisible, since the lists and the version and model checks depend on
        /// what it stores.
        /// </summary>
        public void Init(IChildWindow childWindow)
        {
            isProfileEditor = childWindow.GetDocument() is IProfileDocument;
            if (isProfileEditor)
            {
                IProfileDocument doc = childWindow.GetDocument() as IProfileDocument;
                // Exact type comparisons, so a subclass of either document type leaves profileType
                // at its previous value.
                if (doc.GetType() == typeof(SdsProfileDocument))
                {
                    this.profileType = ProfileType.SDS;
                }
                else if (doc.GetType() == typeof(CustomProfileDocument))
                {
                    this.profileType = ProfileType.DM;
                }
            
                this.InitDestinationList(doc.GroupList, childWindow.GetDocument());
                this.versionId = doc.RadioInfor.Version;
                this.modelId = doc.RadioInfor.Model;
            }
        }
        /// <summary>
        /// Rebuilds both lists from scratch for every group. For example, a group returning "A.B"
        /// and "!A.B.C" puts "A.B" in destinationList and "A.B.C" in notDestinationList. Entries
        /// repeated across groups are kept.
        /// </summary>
        public void InitDestinationList(IList<string> groupList, IDLDocument doc)
        {
            IGroupQuery query = ProfileHandlerFactory.CreateHandler(this.profileType).GetGroupQuery(doc.RadioInfor.Version, doc.RadioInfor.Model, ZeonUtility.IsZeonCodeplug(doc));
            this.destinationList = new List<string>();
            this.notDestinationList = new List<string>();
            foreach (string group in groupList)
            {
                foreach (string destination in query.GetDestinationList4Group(group))
                {
                    // An ordinal comparison, so the "!" prefix test does not depend on culture.
                    if (destination.StartsWith("!", StringComparison.Ordinal))
                    {
                        this.notDestinationList.Add(destination.Substring(1));
                    }
                    else
                    {
                        this.destinationList.Add(destination);
                    }
                }

                // Copy-sell feature flags count as allowed paths as well.
                foreach (CopySellField copySell in query.GetCopySellField(group))
                {
                    this.destinationList.Add(copySell.FeatureFlag);
                }
            }

            // SearchFieldPath calls BinarySearch, which needs sorted lists.
            this.destinationList.Sort();
            this.notDestinationList.Sort();
        }
        /// <summary>
        /// Holds the result of the most recent Field check for later fields that have no full name
        /// but do have a function call.
        /// </summary>
        bool lastFieldVisible = false;
        public bool GetVisible(XmlNode guiNode)
        {
            if (!this.isProfileEditor)
            {
                return true;
            }
            if (guiNode.Name == "Node")
            {
                return GetNodeVisible(guiNode, true);
            }
            return GetNodeVisible(guiNode, false);
        }
        /// <summary>
        /// Maps a Node keyId to its visibility. The first result stored for a keyId is returned on
        /// later calls, whatever initLeftTree is then; nothing here clears it.
        /// </summary>
        Dictionary<string, bool> dicGuiNodeVisible = new Dictionary<string, bool>();
        /// <summary>
        /// Property nodes come first, then Nodes, which are cached and recurse into children, then
        /// Fields. Any other element name throws NotSupportedException.
        /// </summary>
        public bool GetNodeVisible(System.Xml.XPath.IXPathNavigable xNode, bool initLeftTree)
        {
            XmlNode guiNode = (XmlNode)xNode;
            if (xNode == null)
            {
                return false;
            }
            if (this.IsPropertyNode(guiNode))
            {
                if (this.profileType == ProfileType.DM && this.IsProfileGroupsField(guiNode))
                {
                    return false;
                }
                return true;
            }
            if (guiNode.Name == "Node")
            {
                // A Node without a keyId attribute throws here.
                string keyId = guiNode.Attributes["keyId"].Value;
                if (!this.dicGuiNodeVisible.ContainsKey(keyId))
                {
                    bool isVisible = false;
                    // When the node's own gate fails, false is cached and its children are never
                    // visited.
                    if (!this.IsGuiNodeVisible(guiNode, initLeftTree))
                    {
                        dicGuiNodeVisible[keyId] = isVisible;
                        return dicGuiNodeVisible[keyId];
                    }
                    foreach (XmlNode child in guiNode.ChildNodes)
                    {
                        if (child.Name == "Node" || child.Name == "Field")
                        {
                            XmlNode targetNode;
                            // List-head children are checked on a node built from a deep clone, so
                            // the original child is only handed over as a copy.
                            if (LeftViewBuilder.IfListHeadNode(child))
                            {
                                targetNode = LeftViewBuilder.ConstructListHeadNode(child.CloneNode(true));
                            }
                            else
                            {
                                targetNode = child;
                            }
                            if (this.GetNodeVisible(targetNode, initLeftTree))
                            {
                                isVisible = true;
                                // A Node is visible as soon as any child Node or Field is visible,
                                // so the search stops at the first one.
                                break;
                            }
                        }
                    }
                    dicGuiNodeVisible[keyId] = isVisible;
                }
                return dicGuiNodeVisible[keyId];
            }
            else if (guiNode.Name == "Field")
            {
                // Stored for following fields that inherit this result.
                lastFieldVisible = this.IsGuiFieldNodeVisible(guiNode, initLeftTree);
                return lastFieldVisible;
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        private bool IsPropertyNode(XmlNode guiNode)
        {
            if (guiNode.Name == "Node")
            {
                return LayOutCons.GetKeyId(guiNode) == PropertyNodeKeyId;
            }
            else
            {
                return guiNode.Name == "Field" && LayOutCons.GetKeyId(guiNode.ParentNode) == PropertyNodeKeyId;
            }
        }

        private bool IsProfileGroupsField(XmlNode guiNode)
        {
            return guiNode.Name == "Field" && LayOutCons.GetKeyId(guiNode) == ProfileGroupsFieldId;
        }

        public bool GetEditable(XmlNode guiNode)
        {
            return true;
        }

        public bool GetResetable(XmlNode guiNode)
        {
            return true;
        }

        /// <summary>
        /// Checks run only when initLeftTree is true; otherwise the result is always true. A node
        /// is hidden on a failed modelVersion match, a missing item_property/accessControl element,
        /// a missing attribute named after the current account, or an attribute text containing
        /// "NONE".
        /// </summary>
        private bool IsGuiNodeVisible(XmlNode guiNode, bool initLeftTree)
        {
            if (initLeftTree)
            {
                XmlAttribute modelAttr = guiNode.Attributes["modelVersion"];
                if (modelAttr != null && !this.IsValidModelVer(this.versionId, this.modelId, modelAttr.Value))
                {
                    return false;
                }

                XmlNode accCtrlNode = GetAccCtrlNode(guiNode);
                if (accCtrlNode == null)
                {
                    return false;
                }
                // The attribute name is the current account's name, so each account has its own
                // access setting on the node.
                XmlNode targetNode = accCtrlNode.Attributes[SecurityContext.AccountManager.CurAccount];
                if (targetNode == null)
                {
                    return false;
                }
                if (targetNode.InnerText.Contains("NONE"))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Exclusion is checked before inclusion, so a path under both lists is hidden. For
        /// example, with destination "A.B" and exclusion "A.B.C", field "A.B.C.D" is hidden while
        /// "A.B.X" passes to the account check.
        /// </summary>
        private bool IsGuiFieldNodeVisible(XmlNode guiNode, bool initLeftTree)
        {
            string fieldFullName = LayOutCons.GetFullName(guiNode);
            if (string.IsNullOrEmpty(fieldFullName) && !string.IsNullOrEmpty(LayOutCons.GetFunctionCall(guiNode)))
            {
                //it means this field is a customer code relating field. use the lastFieldVisible state.
                return this.lastFieldVisible;
            }

            if (SearchFieldPath(this.notDestinationList, fieldFullName))
            {
                return false;
            }

            if (!SearchFieldPath(this.destinationList, fieldFullName))
            {
                return false;
            }

            // With initLeftTree false, only the path lists decide.
            return !initLeftTree || this.IsGuiNodeVisible(guiNode, initLeftTree);
        }


        private XmlNode GetAccCtrlNode(XmlNode guiNode)
        {
            XmlNode itemPropertyNode = guiNode["item_property"];
            if (itemPropertyNode == null)
            {
                return null;
            }
            return itemPropertyNode["accessControl"];
        }

        /// <summary>
        /// Null or empty info is always valid. Otherwise the info is split on ';' with empty
        /// sections dropped, and the node is valid when any one section passes; "s1;s2" passes if
        /// s1 or s2 passes.
        /// </summary>
        private bool IsValidModelVer(string vId, string mId, string modelVerInfo)
        {
            if (string.IsNullOrEmpty(modelVerInfo))
            {
                return true;
            }

            string[] sectionList = modelVerInfo.Split(new char[] {';'}, System.StringSplitOptions.RemoveEmptyEntries);

            foreach (string section in sectionList)
            {
                if (this.IsValidModelVer4OneSection(vId, mId, section))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A section is "model:version". Fewer than two parts is invalid, and parts after the
        /// second are ignored. An empty model part skips the model check, and an empty version part
        /// skips the version range check.
        /// </summary>
        private bool IsValidModelVer4OneSection(string vId, string mId, string modelVerInfo)
        {
            IModelHanlder modelHanlder = ModelHandlerFactorySingleton.GetInstance();
            string[] parts = modelVerInfo.Split(':');
            if (parts.Length < 2)
            {
                return false;
            }

            string modelInfo = parts[0];
            string versionInfo = parts[1];

            if (!string.IsNullOrEmpty(modelInfo) && !modelHanlder.InModelList(mId.ToString(), modelInfo))
            {
                return false;
            }

            bool isInSuitReleaseRange = true;
            if (!string.IsNullOrEmpty(versionInfo))
            {
                isInSuitReleaseRange = modelHanlder.InVersionRange(vId, versionInfo);
            }

            return isInSuitReleaseRange;
        }

        /// <summary>
        /// A BinarySearch result of 0 (an exact match at the first sorted entry) returns at once.
        /// Every other case scans every destination with IsPathBelongTo.
        /// </summary>
        private static bool SearchFieldPath(List<string> destinationList, string fieldFullName)
        {
            if (destinationList.BinarySearch(fieldFullName) == 0)
            {
                return true;
            }
            foreach (string destination in destinationList)
            {
                if (DLUtil.IsPathBelongTo(fieldFullName, destination))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
