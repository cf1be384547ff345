/*
 * Exports part of a codeplug document to a .cpv file chosen by the user, starting from the node
 * selected in the lab tree. Run checks that the command's owner is a LabLeftView with a selected
 * path and asks for a file name. Only after the user confirms does it unpack the codeplug image
 * into the document and export from that node. ImproveFile then cuts the written file down to the
 * lines under the selected path whenever that path holds "[]" segments. The command is visible
 * only in the "Lab" role.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.CP;

namespace Tetra.Functional.LabView
{
    public class Add2CPVCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Filter for the save dialog, so it offers only .cpv files.
        /// </summary>
        private const string CPVFilterString = "cpv files (*.cpv) | *.cpv";

        public override void Run()
        {
            LabLeftView labLeftView = Owner as LabLeftView;
            // The export is rooted at the tree node's path, so without a LabLeftView owner and a
            // selected node there is nothing to export and the command quietly returns.
            if (labLeftView == null || string.IsNullOrEmpty(labLeftView.SelectedNodePath))
            {
                return;
            }

            var doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = CPVFilterString;//File filter
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // This runs only after the user confirms a file name, so cancelling the dialog
                // leaves the document untouched.
                LabUtility.UnPackCodeplugImageToDocument();

                string fileName = sfd.FileName;
                CpvHandler cpvHandler = new CpvHandler(true);
                // The export starts at the selected node rather than at the document root.
                cpvHandler.SetBeginNode(labLeftView.SelectedNodePath);
                cpvHandler.ExportCPV(doc, fileName);

                // Runs after the export has written the file, because it reads that file back and
                // rewrites it.
                ImproveFile(labLeftView.SelectedNodePath, fileName);

                string tips = ResourceServiceSingleton.LanguageResource().GetString("__export_cpv_successfully");
                new CMsgDialog(tips).Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Turns the tree path into the dotted prefix used in the exported lines and keeps only the
        /// lines with that prefix. For "/a/b[]/c" the pattern removes "/b[]", which leaves "/a/c"
        /// and then ".a.c". Paths without a "name[]" segment leave the file exactly as exported.
        /// </summary>
        private void ImproveFile(string path, string fileName)
        {
            Regex numRegex = new Regex(@"(/\w+\[\])+");
            if (!numRegex.IsMatch(path))
            {
                return;
            }

            path = numRegex.Replace(path, string.Empty).Replace("/", ".");

            // If the file is missing, nothing is filtered and nothing is written.
            if (!File.Exists(fileName))
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            using (var sr = new StreamReader(fileName))
            {
                string line = sr.ReadLine();
                // Reading stops at the end of the file or at the first empty line, so lines after
                // a blank line are dropped from the rewritten file.
                while (!string.IsNullOrEmpty(line))
                {
                    // The comparison is ordinal and prefix-only, so ".a.c" also keeps lines that
                    // start with ".a.cd".
                    if (line.StartsWith(path, StringComparison.Ordinal))
                    {
                        sb.AppendLine(line);
                    }
                    line = sr.ReadLine();
                }
            }
            // Passing false overwrites the exported file with the filtered lines instead of
            // appending to it.
            using (var sw = new StreamWriter(fileName, false))
            {
                sw.Write(sb.ToString());
                sw.Flush();
            }
        }

        /// <summary>
        /// If the role lookup throws, the command is hidden rather than letting the exception
        /// escape.
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
