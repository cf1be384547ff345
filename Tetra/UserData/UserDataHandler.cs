using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.GuiLayout;

namespace Tetra.UserData
{
    /// <summary>
    /// The user-data exports of the <c>-userdata</c> command line: the tree nodes of a codeplug's GUI
    /// and the grids of chosen nodes as text. A user-data file starts with "#UserData version model";
    /// each node follows as "#Node id", a tab-separated line of column titles, and one tab-separated
    /// line per grid row, ended by an empty line.
    /// </summary>
    public static class UserDataHandler
    {
        #region Constants

        private const string FileHeader = "#UserData";
        private const string NodeHeader = "#Node";
        private const int FirstNodeArgument = 4;

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens the GUI of the document in a (hidden) child frame and takes the node ids given on the
        /// command line after the output file (args[4] on); without any, every node of the tree. Ids
        /// that name no node of the tree are dropped.
        /// </summary>
        public static void TakeNodesFromCmdInput(IDLDocument doc, out List<string> nodes, out ChildFrame childFrame, string[] args)
        {
            childFrame = CreateChildFrame(doc);
            nodes = new List<string>();
            if (args.Length <= FirstNodeArgument)
            {
                CollectNodeIds(childFrame.LeftView.TopNode, nodes);
                return;
            }
            for (int i = FirstNodeArgument; i < args.Length; i++)
            {
                if (childFrame.LeftView.FindNodeById(args[i]) != null && !nodes.Contains(args[i]))
                {
                    nodes.Add(args[i]);
                }
            }
        }

        /// <summary>
        /// The tree nodes of the document's GUI, one line each: the node id, a tab and the node's GUI
        /// path.
        /// </summary>
        public static void TakeWholeRadioNodes(IDLDocument doc, out List<string> nodes)
        {
            nodes = new List<string>();
            using (ChildFrame childFrame = CreateChildFrame(doc))
            {
                List<string> ids = new List<string>();
                CollectNodeIds(childFrame.LeftView.TopNode, ids);
                foreach (string id in ids)
                {
                    nodes.Add(id + "\t" + childFrame.LeftView.FindNodeById(id).GetGuiFullPath());
                }
            }
        }

        /// <summary>
        /// Writes the grids of the nodes into the user-data file at <paramref name="filePath"/> and
        /// closes the child frame.
        /// </summary>
        public static void ExportUserData(ChildFrame childFrame, List<string> nodes, string filePath)
        {
            using (childFrame)
            {
                IDLDocument doc = childFrame.GetDocument();
                List<string> lines = new List<string>();
                lines.Add(FileHeader + " " + doc.RadioInfor.Version + " " + doc.RadioInfor.Model);
                foreach (string id in nodes)
                {
                    ICPSTreeNode node = childFrame.LeftView.FindNodeById(id);
                    if (node == null)
                    {
                        continue;
                    }
                    CopyData section = TakeGridData(doc, childFrame.AccCtrl, node);
                    lines.Add(NodeHeader + " " + section.NodeId);
                    lines.Add(string.Join("\t", section.Columns));
                    for (int row = 0; row < section.RowCount; row++)
                    {
                        string[] cells = new string[section.Columns.Count];
                        for (int column = 0; column < cells.Length; column++)
                        {
                            cells[column] = section[row, column];
                        }
                        lines.Add(string.Join("\t", cells));
                    }
                    lines.Add(string.Empty);
                }
                WriteDataToFile(lines, filePath);
            }
        }

        /// <summary>Writes the lines into the file (UTF-8), replacing it.</summary>
        public static void WriteDataToFile(List<string> lines, string filePath)
        {
            File.WriteAllLines(filePath, lines.ToArray(), Encoding.UTF8);
        }

        #endregion

        #region Private Methods

        private static ChildFrame CreateChildFrame(IDLDocument doc)
        {
            ChildFrame childFrame = new ChildFrame();
            childFrame.Initialize(doc, false);
            return childFrame;
        }

        private static void CollectNodeIds(ICPSTreeNode node, List<string> ids)
        {
            if (node == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(node.StringID))
            {
                ids.Add(node.StringID);
            }
            foreach (ICPSTreeNode child in node.ChildNodes)
            {
                CollectNodeIds(child, ids);
            }
        }

        /// <summary>
        /// The grid of a node as the right view shows it: its visible fields, as a table of one row
        /// per record when their paths hold the record index, else as rows of field title and value.
        /// </summary>
        private static CopyData TakeGridData(IDLDocument doc, IAccCtrl accCtrl, ICPSTreeNode node)
        {
            List<XmlNode> fieldXmls = new List<XmlNode>();
            if (node.NodeXml != null)
            {
                foreach (XmlNode child in node.NodeXml.ChildNodes)
                {
                    if (child.Name == LayOutCons.FieldElement && !string.IsNullOrEmpty(LayOutCons.GetFullName(child))
                        && (accCtrl == null || accCtrl.GetVisible(child)))
                    {
                        fieldXmls.Add(child);
                    }
                }
            }

            if (!fieldXmls.Exists(x => LayOutCons.GetFullName(x).Contains(LayOutCons.IndexPlaceHolder)))
            {
                CopyData list = new CopyData(node.StringID, new[] { "Field", "Value" });
                foreach (XmlNode fieldXml in fieldXmls)
                {
                    IField field = doc.Root.GetField(LayOutCons.GetFullName(fieldXml));
                    if (field != null && field.Visible)
                    {
                        list.AddRow(new[] { LayOutCons.GetTitle(fieldXml), field.StrValue });
                    }
                }
                return list;
            }

            List<string> columns = new List<string> { "#" };
            fieldXmls.ForEach(x => columns.Add(LayOutCons.GetTitle(x)));
            CopyData table = new CopyData(node.StringID, columns);
            string first = LayOutCons.GetFullName(fieldXmls[0]);
            INode set = doc.Root.GetNode(first.Substring(0, first.IndexOf(LayOutCons.IndexPlaceHolder, StringComparison.Ordinal)));
            IRecSet recSet = set as IRecSet;
            IFieldCollection collection = set as IFieldCollection;
            int count = recSet != null ? recSet.TotalNum : collection != null ? collection.Count : 0;
            for (int i = 0; i < count; i++)
            {
                string cursor = "[" + i.ToString(CultureInfo.InvariantCulture) + "]";
                List<string> cells = new List<string> { i.ToString(CultureInfo.InvariantCulture) };
                foreach (XmlNode fieldXml in fieldXmls)
                {
                    string path = LayOutCons.GetFullName(fieldXml);
                    int at = path.IndexOf(LayOutCons.IndexPlaceHolder, StringComparison.Ordinal);
                    IField field = at < 0 ? doc.Root.GetField(path) : doc.Root.GetField(path.Substring(0, at) + cursor + path.Substring(at + LayOutCons.IndexPlaceHolder.Length));
                    cells.Add(field == null ? string.Empty : field.StrValue);
                }
                table.AddRow(cells);
            }
            return table;
        }

        #endregion
    }
}
