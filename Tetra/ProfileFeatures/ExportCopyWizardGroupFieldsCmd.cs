/*
 * Exports to an HTML file, for each group the user picks, the GUI paths of the fields that group's
 * access control leaves visible in the active document. Run shows a group selection dialog and
 * then a save dialog, whose FileOk handler settles the extension and asks before overwriting. It
 * then writes a red model and version header that truncates the file. For every group that yields
 * at least one path, it appends a group heading and one line per path. GetDestinationList walks
 * the left tree recursively and collects unique paths, keeping only fields that pass two access
 * controls and exist in the document root.
 */
namespace Tetra.ProfileFeatures
{
    #region Using directives

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    using BELVEVEX.Base;
    using BELVEVEX.Controller;
    using BELVEVEX.Gui;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.Utility;

    using Pritatro.Common.Communication.TetraUtility;

    using Tetra.Functional.Util;
    using Tetra.ProfileHandler;
    using System.Text.RegularExpressions;
    using System.IO;
    using System.Text;
    using System;
    #endregion

    internal class ExportCopyWizardGroupFieldsCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            var activeDocument = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();

            IList<string> selectedGroupList;

            // The dialog is built from the document's version and model. Only an OK result
            // continues; any other result leaves without writing a file.
            using (var dlg = new SelCpyNodeFrm(activeDocument.RadioInfor.Version, activeDocument.RadioInfor.Model))
            {
                dlg.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_ExportGroupsFields_Title");
                dlg.labelHint.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_ExportGroupsFields_HintText");
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Sorting orders the groups in the output by their id strings, so with the default
                // string comparison "10" comes before "9".
                selectedGroupList = dlg.SelGroupIdList;
                (selectedGroupList as List<string>).Sort();
            }

            using (var saveFileDlg = new SaveFileDialog())
            {
                saveFileDlg.Filter = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_ExportGroupsFields_HtmlFilter");
                saveFileDlg.AddExtension = true;
                // The built-in overwrite prompt is off because saveFileDlg_FileOk asks itself. It
                // asks only after it may have appended ".html", so the question concerns the name
                // that will really be written.
                saveFileDlg.OverwritePrompt = false;
                saveFileDlg.FileOk += saveFileDlg_FileOk;

                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    // write html header contains Model and Version
                    this.WriteModelVersionToHtml(activeDocument, saveFileDlg.FileName);

                    // The group query maps group ids to display names for the headings. It is read
                    // once for the document's version and model, not once per group.
                    var groupQuery = ProfileHandlerFactory.CreateHandler(ProfileType.Profile).GetGroupQuery(activeDocument.RadioInfor.Version, activeDocument.RadioInfor.Model, false);

                    // Every group's walk starts from this same top node of the left tree.
                    var cpLeftTopNode = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.TopNode;
                    foreach (var gId in selectedGroupList)
                    {
                        IList<string> idList = new List<string>();
                        idList.Add(gId);

                        // A fresh access control is made for each group and initialised with only
                        // that group's id, so visibility checks in GetDestinationList reflect one
                        // group at a time.
                        var accCtrl = new ProfileEditorAccCtrl();
                        accCtrl.InitDestinationList(idList, WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument());

                        List<string> destinationList = new List<string>();

                        this.GetDestinationList(cpLeftTopNode, ref destinationList, accCtrl);
                        // A group with no visible field gets no heading at all.
                        if (destinationList.Count > 0)
                        {
                            var strGroupName = groupQuery.GroupList[gId];
                            WriteGroupNameToHtml(strGroupName, saveFileDlg.FileName);
                            WriteGuiFieldsToHtml(destinationList, saveFileDlg.FileName);
                        }
                    }
                }
            }
        }

        void saveFileDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveFileDialog fileDlg = (SaveFileDialog)sender;
            // The comparison ignores case, so "Fields.HTM" is kept as it is. Any other extension
            // is kept and ".html" is added, so "fields.txt" becomes "fields.txt.html".
            if (System.IO.Path.GetExtension(fileDlg.FileName).ToLowerInvariant() != ".html"
                && System.IO.Path.GetExtension(fileDlg.FileName).ToLowerInvariant() != ".htm")
            {
                fileDlg.FileName += ".html";
            }

            // if file already exists, ask whether to overwrite it
            if (System.IO.File.Exists(fileDlg.FileName))
            {
                string warnMessage = string.Format(ResourceServiceSingleton.LanguageResource().GetString("__ExportScreenSaver_FileAlreadyExist_WarnMessage"), fileDlg.FileName);
                string warnCaption = ResourceServiceSingleton.LanguageResource().GetString("__ExportScreenSaver_FileAlreadyExist_WarnCaption");

                // Zero means no options. For right-to-left UI cultures, the box is right-aligned
                // and read right to left.
                MessageBoxOptions optionsMessage = (MessageBoxOptions)0;
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    optionsMessage = optionsMessage | MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                // Any answer but Yes cancels the FileOk event, which keeps the save dialog open so
                // another name can be chosen.
                if (MessageBox.Show(warnMessage, warnCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, optionsMessage) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // This runs even after Yes: an existing file that fails the writability check also
            // keeps the dialog open.
            if(System.IO.File.Exists(fileDlg.FileName) && !FileSaveUtility.CheckFileWritable(fileDlg.FileName, true))
            {
                e.Cancel = true;
                return;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // The command is offered only with an active window that is not a lab view and
                // whose document is not an IProfileDocument.
                return base.IsEnabled
                    && WorkbenchSingleton.Workbench.ActiveChildWindow != null
                    && !WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView
                    && !(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() is IProfileDocument) //not support profile document
                    ;
            }
        }

        private void WriteModelVersionToHtml(BELVEVEX.DL.Interface.IDLDocument doc, string fileName)
        {
            string terminalModelString = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_ExportGroupsFields_TerminalModel");
            string codeplugVersionString = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_ExportGroupsFields_CodeplugVersion");

            // FileMode.Create empties any existing file, so this header must be written before the
            // group writers, which open with Append. Each writer opens and closes the file on its
            // own.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(fileStream, Encoding.UTF8))
            {
                writer.Write(string.Format("<a style=\"color:#FF0000\">{0}[{1}]<br>{2}[{3}]</a><br>", terminalModelString, doc.RadioInfor.Model, codeplugVersionString, doc.RadioInfor.Version));
            }
        }
        private void WriteGroupNameToHtml(string groupName, string fileName)
        {
            String groupString = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_ExportGroupsFields_Group");

            using (FileStream fileStream = new FileStream(fileName, FileMode.Append))
            using (StreamWriter writer = new StreamWriter(fileStream, Encoding.UTF8))
            {
                // Each heading starts with a line break, which separates it from the previous
                // block.
                writer.Write(string.Format("<br><a style=\"color:#FF0000\">{0}[{1}]</a><br>", groupString, groupName));
            }
        }

        private void WriteGuiFieldsToHtml(List<string> list, string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Append))
            using (StreamWriter writer = new StreamWriter(fileStream, Encoding.UTF8))
            {
                foreach (var path in list)
                {
                    // Paths are written as raw text, each followed by a line break, in the order
                    // GetDestinationList collected them.
                    writer.Write(string.Format("{0}<br>", path));
                }
            }
        }
        /// <summary>
        /// Recurses into every node that has children; only leaf nodes are inspected, and leaves
        /// with null Text are skipped. The list is filled in place across all levels of the
        /// recursion.
        /// </summary>
        private void GetDestinationList(ICPSTreeNode parentNode, ref List<string> destinationList, ProfileEditorAccCtrl prlAccCtrl)
        {
            foreach (var child in parentNode.ChildNodes)
            {
                var node = (ICPSTreeNode)child;

                if (node.ChildNodes.Count == 0)
                {
                    if (node.Text == null)
                    {
                        continue;
                    }

                    var accCtrl = WorkbenchSingleton.Workbench.ActiveChildWindow.AccCtrl;

                    // ".//Field" selects every Field element at any depth under the leaf's XML,
                    // not only direct children.
                    foreach (XmlNode child1 in node.NodeXml.SelectNodes(".//Field"))
                    {
                        if (prlAccCtrl.GetNodeVisible(child1, false))
                        {
                            // A field must be visible under both the window's access control and
                            // the group's. The second factory call replaces the first, so the name
                            // and text used below come from the field built with the group's
                            // control.
                            IGuiField documentField = VGuiFieldFactory.CreateVirtualGuiField(child1, accCtrl, true);
                            if (!documentField.GuiVisible)
                            {
                                continue;
                            }

                            documentField = VGuiFieldFactory.CreateVirtualGuiField(child1, prlAccCtrl, true);
                            
                            if (!documentField.GuiVisible)
                            {
                                continue;
                            }

                            // Every "%d" in the full name becomes "0", so "Ch%d.Name" turns into
                            // "Ch0.Name". Names that still don't resolve in the document root are
                            // skipped.
                            if (documentField.FieldFullName.IndexOf("%d", System.StringComparison.Ordinal) >= 0)
                            {
                                documentField.FieldFullName = documentField.FieldFullName.Replace("%d", "0");
                            }

                            if (((BELVEVEX.DL.Interface.INode)WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().Root).GetField(documentField.FieldFullName) == null)
                            {
                                continue;
                            }

                            string strFullPath = WorkbenchSingleton.Workbench.ActiveChildWindow.GetGuiPath(node, ((IGuiNode)documentField).Text, documentField.FieldFullName);

                            // A trailing bracketed number after a non-space character is cut off,
                            // so "Menu/Channel[3]" becomes "Menu/Channel" and all indexed
                            // instances share one path. "Channel [3]" is left alone.
                            if (Regex.Match(strFullPath, @"\S\[\d+\]$").Success)
                            {
                                strFullPath = strFullPath.Substring(0, strFullPath.LastIndexOf("[", System.StringComparison.Ordinal));
                            }

                            // This duplicate check keeps the first occurrence, so paths stay in
                            // first-seen order.
                            if (!destinationList.Contains(strFullPath))
                            {
                                destinationList.Add(strFullPath);
                            }
                        }
                    }
                }
                else
                {
                    GetDestinationList(node, ref destinationList, prlAccCtrl);
                }
            }
        }
    }
}
