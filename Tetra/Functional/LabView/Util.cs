namespace Tetra.Functional.LabView
{
    using System;
    using System.Windows.Forms;
    using BELVEVEX.CPCore;
    using BELVEVEX.Gui;
    using BELVEVEX.Tetra.CP;
    using LeftView;
    using Pritatro.Common.Communication.TetraUtility;
    using Pritatro.Common.LogUtility;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The class of util.
    /// </summary>
    internal static class Util
    {
       
        /// <summary>
        /// A place holder node.
        /// </summary>
        public const string PlaceHolderNodeName = "__Place_Holder_Node__";

        /// <summary>
        /// The attribute of DL full path.
        /// </summary>
        public const string Attr_DL_Full_Path = "dl_path";

        /// <summary>
        /// The attribute of Layout ui text.
        /// </summary>
        public const string Attr_UI_Text = "ui_text";

        /// <summary>
        /// Image key when folder expands.
        /// </summary>
        public const string Open_Folder_Icon_ID = "_open_folder_cion_";

        /// <summary>
        /// Image key when folder collapses.
        /// </summary>
        public const string Close_Folder_Icon_ID = "_close_folder_icon_";

        /// <summary>
        /// The static _ImageList Member.
        /// </summary>
        private static ImageList _Image_List;

        /// <summary>
        /// Gets the ImageList.
        /// </summary>
        public static ImageList ImageList
        {
            get
            {
                // The image list is created on first use and shared, and its keys must match the
                // ones used in SetImage2TreeNode.
                if (_Image_List == null)
                {
                    _Image_List = new ImageList();
                    _Image_List.Images.Add(Close_Folder_Icon_ID, LeftViewIcons._close_folder_icon_);
                    _Image_List.Images.Add(Open_Folder_Icon_ID, LeftViewIcons._open_folder_cion_);
                }

                return _Image_List;
            }
        }

        /// <summary>
        /// Set image to CPSTreeNode
        /// </summary>
        /// <param name="treeNode">CPSTreeNode.</param>
        public static void SetImage2TreeNode(CPSTreeNode treeNode)
        {
            treeNode.OpenPic = Open_Folder_Icon_ID;
            treeNode.ClosePic = Close_Folder_Icon_ID;
            treeNode.ImageIndex = ImageList.Images.IndexOfKey(Close_Folder_Icon_ID);
            treeNode.SelectedImageIndex = ImageList.Images.IndexOfKey(Close_Folder_Icon_ID);
        }

        /// <summary>
        /// Convert object to string.
        /// </summary>
        /// <param name="value">Object.</param>
        /// <returns>Corresponding string.</returns>
        // ReSharper disable once InconsistentNaming
        public static string ToString(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (value is byte[])
            {
                StringBuilder sb = new StringBuilder();

                foreach (byte bt in value as byte[])
                {
                    // Each byte is shown as a bracketed hex pair. For example, {1, 255} gives
                    // "[0x01][0xFF]".
                    sb.AppendFormat("[0x{0:X2}]", bt);
                }

                return sb.ToString();
            }
            
            return value.ToString();
        }

        /// <summary>
        /// Determine if cpStruct is a list kind.
        /// </summary>
        /// <param name="cpStruct">CpStruct.</param>
        /// <returns>True if it is a list kind.</returns>
        public static bool IsListStruct(TetraCpStructBase cpStruct)
        {
            // A struct counts as a list only if its first dimension is greater than 1; a dimension
            // of 1 is treated as a single struct.
            return cpStruct.Dimension != null
                   && cpStruct.Dimension.Length != 0
                   && cpStruct.Dimension[0] > 1;
        }

        /// <summary>
        /// DL path "/A_StructA/A_ListA[10]/A_StructB/BaseA_StructList[10][3]/ReBaseA_StructA"
        /// convert to CP path "/A_StructA/A_ListA/A_StructB/BaseA_StructList/ReBaseA_StructA"
        /// </summary>
        /// <param name="dlPath">The DL path.</param>
        /// <returns>The CP path.</returns>
        public static string CovertDLPath2CPPath(string dlPath)
        {
            // Every bracketed index is removed, including repeated ones like [10][3].
            return Regex.Replace(dlPath, @"\[\d+\]", string.Empty);
        }

        /// <summary>
        /// Get cp field offset from passed-in full path. 
        /// </summary>
        /// <param name="codeplug">The codeplug object.</param>
        /// <param name="fullPath">The full path of the field.</param>
        /// <returns>The field offset.</returns>
        public static int GetCpFieldOffset(ICodeplug codeplug, string fullPath)
        {
            int offset = 0;

            string[] vecs = fullPath.Split(new char[] {'/'}, System.StringSplitOptions.RemoveEmptyEntries);
            
            string stepPath = string.Empty;

            foreach (string v in vecs)
            {
                stepPath += "/" + v;

                // Only the last index of each step is matched, so a step like [10][3] uses 3 and
                // leaves [10] in the path.
                System.Text.RegularExpressions.Match match =
                    System.Text.RegularExpressions.Regex.Match(stepPath, @"\[(?<curosr>\d+)\]$");

                if (match.Success)
                {
                    stepPath = stepPath.Replace(match.Value, string.Empty);

                    ICpTreeNode cpTreeNode =
                        codeplug.CpElementTable.GetRecord(stepPath) as ICpTreeNode;

                    if (cpTreeNode == null)
                    {
                        throw new CCustomException("full path parse error. [" + fullPath + "]");
                    }

                    // An indexed step adds the node offset plus the index times the element size.
                    // For example, offset 16, index 2 and size 8 give 32.
                    offset += cpTreeNode.Offset + (Convert.ToInt32(match.Groups["curosr"].Value)) * cpTreeNode.LayoutSize;
                }
                else
                {
                    ICpElement cpElement =
                        codeplug.CpElementTable.GetRecord(stepPath) as ICpElement;

                    if (cpElement == null)
                    {
                        throw new CCustomException("full path parse error. [" + fullPath + "]");
                    }

                    // Offsets are added up along the path, so the result is relative to the root
                    // of the image. An unknown step throws an exception.
                    offset += cpElement.Offset;
                }
            }

            return offset;
        }

        /// <summary>
        /// Gets the Instance of LabLogger.
        /// </summary>
        public static ILog Logger
        {
            get
            {
                return LogManager.GetLogger("LabView_Logger");
            }
        }
    }
}
