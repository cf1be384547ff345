/*
 * Keeps a tree of boolean menu-configuration fields consistent after a codeplug is unpacked.
 * ParentChildRelation builds the tree from the model's GUI layout under the node with keyId 8602.
 * Each nested Field element that fits the radio's model and version and resolves to a boolean
 * field becomes a tree node, indexed to its XML node. OnUnpackedData puts a "Valid" constraint on
 * every field in the tree. When a visible field validates, its value is pushed down to its
 * descendants and up through its ancestors. The index fills as child lists are fetched, so fields
 * must be reached from the roots first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BELVEVEX.CPService;
using BELVEVEX.DL.Interface;
using BELVEVEX.GuiLayout;

namespace Tetra.Functional.Basic
{
    public class MenuCfgConstraint : ICpServiceExt
    {
        private ParentChildRelation _parentChildRelation;
        public void OnCreatedDefaultData(IDLDocument doc) { }

        public void OnPrePackData(IDLDocument doc) { }

        public void OnUnpackedData(IDLDocument doc)
        {
            _parentChildRelation = new ParentChildRelation(doc);

            foreach (IBoolField rootField in _parentChildRelation.GetRootFieldList())
            {
                SetConstraint(rootField);
            }
        }

        /// <summary>
        /// Fetching a field's children also indexes them, so each child is in the index before its
        /// own children are looked up.
        /// </summary>
        private void SetConstraint(IBoolField field)
        {
            field.AddConstraint("Valid", Valid_Constraint_HandleChild);
            foreach (IBoolField childField in _parentChildRelation.GetChildFieldList(field))
            {
                SetConstraint(childField);
            }
        }

        /// <summary>
        /// Always returns true, so it never rejects a value and only propagates one. Work happens
        /// only when IsSelfValidating is set. A hidden field changes nothing. Dependency
        /// registration is switched off around the updates.
        /// </summary>
        private bool Valid_Constraint_HandleChild(INode self)
        {
            if (self.IsSelfValidating)
            {
                self.DisableDepReg();
                IBoolField thisField = self as IBoolField;
                if (thisField == null)
                {
                    return true;
                }
                if (thisField.Visible)
                {
                    UpdateChild(thisField);
                    UpdateParent(thisField);
                }
                self.EnableDepReg();
            }
            return true;
        }
        /// <summary>
        /// Copies this value to every descendant, depth first, whether the descendant is visible or
        /// not.
        /// </summary>
        private void UpdateChild(IBoolField thisField)
        {
            bool thisValue = thisField.Value;
            foreach (IBoolField childField in _parentChildRelation.GetChildFieldList(thisField))
            {
                childField.SetFieldValueWithoutValidating(thisValue);
                UpdateChild(childField);
            }
        }
        /// <summary>
        /// Setting a field true sets each ancestor true. Setting it false clears the parent only
        /// when no visible child of the parent is true. Example: parent P has visible A and B and
        /// hidden C, which is true. Clearing A while B is true leaves P true. Clearing A when B is
        /// false clears P, goes on upward, and then clears C and C's descendants.
        /// </summary>
        private void UpdateParent(IBoolField thisField)
        {
            bool thisValue = thisField.Value;
            IBoolField parentField = _parentChildRelation.GetParentField(thisField);
            if (parentField != null)
            {
                if (thisValue)
                {
                    parentField.SetFieldValueWithoutValidating(true);
                    UpdateParent(parentField);
                }
                else
                {
                    // The loop stops at the first visible true child, which may leave
                    // hiddenChildList incomplete; the list is only read when no such child was
                    // found.
                    bool isSomeInvisibleOrValueIsTrue = false;
                    List<IBoolField> hiddenChildList = new List<IBoolField>();
                    foreach (IBoolField childField in _parentChildRelation.GetChildFieldList(parentField))
                    {
                        if (childField.Visible)
                        {
                            if (childField.Value)
                            {
                                isSomeInvisibleOrValueIsTrue = true;
                                break;
                            }
                        }
                        else
                        {
                            hiddenChildList.Add(childField);
                        }
                    }
                    if (!isSomeInvisibleOrValueIsTrue)
                    {
                        parentField.SetFieldValueWithoutValidating(false);
                        UpdateParent(parentField);

                        foreach (IBoolField uField in hiddenChildList)
                        {
                            if (uField.Value)
                            {
                                uField.SetFieldValueWithoutValidating(false);
                                UpdateChild(uField);
                            }
                        }
                    }
                }
            }
        }

        class ParentChildRelation
        {
            private IDLDocument _document;
            private XmlNode _rootMenuCfgGuiXml;
            private Dictionary<IBoolField, XmlNode> _idxTable = new Dictionary<IBoolField, XmlNode>();

            /// <summary>
            /// If no element matches the XPath, the root stays null and the tree is empty.
            /// </summary>
            public ParentChildRelation(IDLDocument doc)
            {
                _document = doc;
                IGuiLayoutInfo layout = GuiLayoutInfoFactory.GetGuiLayoutInfo(_document.RadioInfor.Model);
                const string MENUCFG_TEMPLATE_XPATH = "Node/Node[@keyId = '8602']";
                _rootMenuCfgGuiXml = layout.LayoutXml.DocumentElement.SelectSingleNode(MENUCFG_TEMPLATE_XPATH);
            }

            public IList<IBoolField> GetRootFieldList()
            {
                if (this.RootMenuCfgGuiXml == null)
                {
                    return new List<IBoolField>();
                }
                List<XmlNode> xChildFieldList = GetChildField(this.RootMenuCfgGuiXml);
                return this.GetFieldList(xChildFieldList);
            }

            /// <summary>
            /// Throws KeyNotFoundException for a field that is not yet indexed. For any other node,
            /// the result is null when its XML parent does not resolve to a boolean field.
            /// </summary>
            public IBoolField GetParentField(IBoolField field)
            {
                XmlNode xNode = this._idxTable[field];
                if (xNode == RootMenuCfgGuiXml)
                {
                    return null;
                }
                return this.GetCurrentField(xNode.ParentNode);
            }

            public IList<IBoolField> GetChildFieldList(IBoolField field)
            {
                XmlNode xNode = this._idxTable[field];
                List<XmlNode> xChildFieldList = GetChildField(xNode);
                return this.GetFieldList(xChildFieldList); ;
            }

            /// <summary>
            /// A node without a modelVersion attribute matches every radio.
            /// </summary>
            private bool IsVersionModelMatch(XmlNode xNode)
            {
                string radioVersion = this._document.RadioInfor.Version;
                string radioModel = this._document.RadioInfor.Model;
                XmlAttribute xVersionModelMappingId = xNode.Attributes["modelVersion"];
                return xVersionModelMappingId == null || TetraAccCtrl.IsValidModelVer(radioVersion, radioModel, xVersionModelMappingId.Value);
            }

            private XmlNode RootMenuCfgGuiXml
            {
                get { return _rootMenuCfgGuiXml; }
            }

            /// <summary>
            /// Nodes that do not resolve to a boolean field are dropped and not indexed.
            /// </summary>
            private IList<IBoolField> GetFieldList(List<XmlNode> xChildFieldList)
            {
                List<IBoolField> boolFieldList = new List<IBoolField>();
                foreach (XmlNode xChild in xChildFieldList)
                {
                    IBoolField child_field = this.GetCurrentField(xChild);
                    if (child_field != null)
                    {
                        boolFieldList.Add(child_field);
                        this.AddToIndexTable(child_field, xChild);
                    }
                }
                return boolFieldList;
            }

            private IBoolField GetCurrentField(XmlNode xChildNode)
            {
                string fullName = LayOutCons.GetFullName(xChildNode);
                return _document.Root.GetField(fullName) as IBoolField;
            }
            /// <summary>
            /// The first node recorded for a field is kept; later duplicates are ignored.
            /// </summary>
            private void AddToIndexTable(IBoolField field, XmlNode xNode)
            {
                if (field == null)
                {
                    return;
                }
                if (!this._idxTable.ContainsKey(field))
                {
                    this._idxTable.Add(field, xNode);
                }
            }

            /// <summary>
            /// Only direct children named Field count, so a Field under any other element is never
            /// reached.
            /// </summary>
            private List<XmlNode> GetChildField(XmlNode parentNode)
            {
                List<XmlNode> xChildList = new List<XmlNode>();
                foreach (XmlNode xChild in parentNode.ChildNodes)
                {
                    if (xChild.Name == "Field" && this.IsVersionModelMatch(xChild))
                    {
                        xChildList.Add(xChild);
                    }
                }
                return xChildList;
            }
        }
    }
}
