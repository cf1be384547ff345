/*
 * Fills a lab tree node on demand from its codeplug structure. Child structures become tree nodes.
 * Fields become XML elements under a "Node" root stored as the parent's NodeXml, each with dl_path
 * and ui_text attributes. An optional GuiNodeFilter hides any dl path for which it returns true. A
 * list structure gets a "[]" suffix and a placeholder child. When that list node is built,
 * ExpandListNode replaces its children with one clone of the node per index, or per index pair for
 * two dimensions, rewriting each clone's dl_path values with the index and removing paths the
 * filter hides.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using BELVEVEX.CPCore;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.CP.Utility;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;

namespace Tetra.Functional.LabView
{
    class SubNodeBuilder
    {
        /// <summary>
        /// Returns true for a dl path that must be hidden; when it is null every path is shown.
        /// </summary>
        GuiNodeFilter _guiNodeFilter;
        public SubNodeBuilder(GuiNodeFilter guiNodeFilter)
        {
            _guiNodeFilter = guiNodeFilter;
        }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        public void BuildSubNode(CPSTreeNode parentTreeNode)
        {
            // A non-null NodeXml marks the node as already built, so a repeated call does nothing.
            if (parentTreeNode.NodeXml != null)
            {
                return;
            }
            TreeNodeTagArgs cpStructArgs = parentTreeNode.Tag as TreeNodeTagArgs;
            if (cpStructArgs == null || cpStructArgs.CPStruct == null)
                return;

            XmlDocument xmlDoc = new XmlDocument();
            var xRoot = xmlDoc.CreateElement("Node");
            parentTreeNode.NodeXml = xRoot;


            // Removes the placeholder child that made the node expandable.
            parentTreeNode.Nodes.Clear();
            string dlPath = LabLeftView.GetDlPath(parentTreeNode);
            foreach (var element in cpStructArgs.CPStruct.ChildElements)
            {
                // Elements under a list node, meaning the node or an ancestor has "[]" in its
                // name, are added without checking the filter here.
                if (IsCpElementVisible(element, dlPath) || IsUnderPlaceHolderNode(parentTreeNode))
                {
                    if (element is ICpTreeNode)   //struct node
                    {
                        CPSTreeNode subNode = new CPSTreeNode(element.StringId);
                        subNode.Name = element.StringId;
                        TetraCpStructBase subTetraStruct = (TetraCpStructBase)element;
                        if (Util.IsListStruct(subTetraStruct))
                        {
                            // A list struct's name and text get "[]", e.g. "Item" becomes
                            // "Item[]", plus a placeholder child so it can be expanded later.
                            subNode.Name = subNode.Text = subNode.Text + "[]";
                            subNode.Nodes.Add(new CPSTreeNode("__Place_Holder_Node__"));
                        }
                        Util.SetImage2TreeNode(subNode);
                        subNode.Tag = new TreeNodeTagArgs() { CPStruct = subTetraStruct, HasExpandedList = false };

                        // A struct with child structs gets a placeholder so it shows an expand
                        // button before it is built.
                        if (HasChildTreeNode((ICpTreeNode)element))
                        {
                            subNode.Nodes.Add(new CPSTreeNode("__Place_Holder_Node__"));
                        }
                        parentTreeNode.Nodes.Add(subNode);
                    }
                    else    //field node
                    {
                        // A field becomes an XML element under this node's root, not a tree node.
                        CreateFieldXmlNode(xRoot, parentTreeNode, element.FullPath);
                    }
                }
            }

            // If this node is itself a list, its children are now replaced by indexed copies.
            ExpandListNode(parentTreeNode);
        }

        /// <summary>
        /// The IsDlPathVisible overloads and IsCpElementVisible share one rule: with no filter
        /// every path is visible, otherwise a path is visible when the filter returns false. They
        /// differ only in how the path is built: "parent/sub", the path as given, or "parent[3]".
        /// </summary>
        bool IsDlPathVisible(string parentDlPath, string subDlPath)
        {
            if (_guiNodeFilter == null)
            {
                return true;
            }
            string dlPath = parentDlPath + "/" + subDlPath;
            return !_guiNodeFilter(dlPath);
        }
        bool IsDlPathVisible(string dlPath)
        {
            if (_guiNodeFilter == null)
            {
                return true;
            }
            return !_guiNodeFilter(dlPath);
        }
        bool IsDlPathVisible(string parentDlPath, int idx)
        {
            if (_guiNodeFilter == null)
            {
                return true;
            }
            string dlPath = string.Format("{0}[{1}]", parentDlPath, idx);
            return !_guiNodeFilter(dlPath);
        }

        bool IsCpElementVisible(ICpElement cpElement, string parentDlPath)
        {
            if (_guiNodeFilter == null)
            {
                return true;
            }
            string dlPath = parentDlPath + "/" + cpElement.StringId;
            return !_guiNodeFilter(dlPath);
        }

        void ExpandListNode(CPSTreeNode parentTreeNode)
        {
            TreeNodeTagArgs cpStructArgs = parentTreeNode.Tag as TreeNodeTagArgs;
            if (cpStructArgs == null)
                return;
            // HasExpandedList keeps a list from being expanded twice.
            if (!Util.IsListStruct(cpStructArgs.CPStruct) || cpStructArgs.HasExpandedList)
            {
                return;
            }
            string dlPath = LabLeftView.GetDlPath(parentTreeNode);
            cpStructArgs.HasExpandedList = true;
            List<CPSTreeNode> subNodes = new List<CPSTreeNode>();
            // The filter is checked per first index only. For two dimensions the flat cursor is j
            // * Dimension[1] + k, e.g. j=2, k=1 with Dimension[1]=4 gives 9 and the name "[2][1]".
            for (int j = 0; j < cpStructArgs.CPStruct.Dimension[0]; j++)
            {
                if (IsDlPathVisible(dlPath, j))
                {
                    if (cpStructArgs.CPStruct.Dimension.Length > 1)
                    {
                        for (int k = 0; k < cpStructArgs.CPStruct.Dimension[1]; k++)
                        {
                            // Copies are taken from the node before its children and XML are
                            // cleared below.
                            CPSTreeNode subNode = (CPSTreeNode)parentTreeNode.Clone();
                            subNode.Name = subNode.Text = subNode.Text.Replace("[]", string.Format("[{0}][{1}]", j, k));
                            UpdateDLFullPath(subNode.NodeXml, cpStructArgs.CPStruct, j * cpStructArgs.CPStruct.Dimension[1] + k);
                            FilterOutInvisibleChild(subNode.NodeXml);
                            subNodes.Add(subNode);
                        }
                    }
                    else
                    {
                        CPSTreeNode subNode = (CPSTreeNode)parentTreeNode.Clone();
                        subNode.Name = subNode.Text = subNode.Text.Replace("[]", string.Format("[{0}]", j));
                        UpdateDLFullPath(subNode.NodeXml, cpStructArgs.CPStruct, j);
                        FilterOutInvisibleChild(subNode.NodeXml);
                        subNodes.Add(subNode);
                    }
                }
            }
            // The list node keeps only the indexed copies as children.
            parentTreeNode.Nodes.Clear();
            parentTreeNode.NodeXml.RemoveAll();
            foreach (CPSTreeNode subNode in subNodes)
            {
                parentTreeNode.Nodes.Add(subNode);
            }
        }

        bool IsUnderPlaceHolderNode(CPSTreeNode parentTreeNode)
        {
            while (parentTreeNode != null)
            {
                // Walks up to the root; the node itself or any ancestor with "[]" in its name
                // counts.
                if (parentTreeNode.Name.Contains("[]"))
                {
                    return true;
                }
                parentTreeNode = parentTreeNode.Parent as CPSTreeNode;
            }
            return false;
        }

        /// <summary>
        /// Removes the child nodes whose dl path is filtered out
        /// </summary>
        void FilterOutInvisibleChild(XmlNode xNode)
        {
            List<XmlNode> toBeFilterOut = new List<XmlNode>();
            foreach (XmlNode node in xNode.ChildNodes)
            {
                // Every child element must carry a dl_path attribute, as CreateFieldXmlNode sets.
                string dlPath = node.Attributes["dl_path"].Value;
                if (!IsDlPathVisible(dlPath))
                {
                    toBeFilterOut.Add(node);
                }
            }
            // Removal runs in a second loop so ChildNodes is not changed while it is being
            // enumerated.
            foreach (var item in toBeFilterOut)
            {
                item.ParentNode.RemoveChild(item);
            }
        }

        bool HasChildTreeNode(ICpTreeNode treeNode)
        {
            foreach (var item in treeNode.ChildElements)
            {
                if (item is ICpTreeNode)
                    return true;
            }
            return false;
        }

        void UpdateDLFullPath(XmlNode treeNode, TetraCpStructBase cpStruct, int cursor)
        {
            foreach (XmlNode subXmlNode in treeNode.ChildNodes)
            {
                // Each dl_path segment that has no index yet, and whose prefix path with all
                // indices stripped names a list struct in the codeplug table, gets "[cursor]".
                // E.g. "/A/B/F" with B a list and cursor 3 becomes "/A/B[3]/F". Segments that
                // already end in "]" are kept as they are.
                string[] stepNodes = subXmlNode.Attributes["dl_path"].Value.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < stepNodes.Length; i++)
                {
                    string step = stepNodes[i];
                    sb.AppendFormat("/{0}", step);
                    if (!step.EndsWith("]", StringComparison.Ordinal))
                    {
                        string stepPath = Regex.Replace(sb.ToString(), @"\[\d+\]", string.Empty);
                        var stepCpStruct = cpStruct.OwnerCodeplug.CpElementTable.GetRecord(stepPath) as TetraCpStructBase;
                        if (stepCpStruct != null && Util.IsListStruct(stepCpStruct))
                        {
                            stepNodes[i] += string.Format("[{0}]", cursor);
                        }
                    }
                }
                // The path is rebuilt from the updated segments, always with a leading "/".
                sb.Remove(0, sb.Length);
                foreach (var item in stepNodes)
                {
                    sb.AppendFormat("/{0}", item);
                }
                subXmlNode.Attributes["dl_path"].Value = sb.ToString();
            }
        }

        void CreateFieldXmlNode(XmlNode parentXmlTreeNode, CPSTreeNode parentTreeNode, string cpFieldFullPath)
        {
            // The element is named after the last segment of the field's FullPath.
            XmlNode node = parentXmlTreeNode.OwnerDocument.CreateElement(Path.GetFileName(cpFieldFullPath));
            parentXmlTreeNode.AppendChild(node);

            XmlAttribute dlPathAttr = node.OwnerDocument.CreateAttribute("dl_path");
            XmlAttribute uiTextAttr = node.OwnerDocument.CreateAttribute("ui_text");
            node.Attributes.Append(dlPathAttr);
            node.Attributes.Append(uiTextAttr);

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("/{0}", Path.GetFileName(cpFieldFullPath));
            // dl_path joins node texts up to the root with "[]" removed. A parent whose text ends
            // in "[]" is skipped, because the indexed copy below it already names it. E.g. field F
            // under "B[2]" under "B[]" under "A" gives "/A/B[2]/F".
            CPSTreeNode ancestor = parentTreeNode;
            while (ancestor != null)
            {
                sb.Insert(0, string.Format("/{0}", ancestor.Text.Replace("[]", string.Empty)));
                ancestor = ancestor.Parent as CPSTreeNode;
                if (ancestor != null && ancestor.Text.EndsWith("[]", StringComparison.Ordinal))
                {
                    ancestor = ancestor.Parent as CPSTreeNode;
                }
            }
            dlPathAttr.Value = sb.ToString();
            // ui_text is the same last path segment used as the element name.
            uiTextAttr.Value = node.Name;
        }
    }
}
