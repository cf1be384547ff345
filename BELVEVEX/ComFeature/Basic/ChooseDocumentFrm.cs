/*
 * Lists one entry per workbench child window, built once in the constructor, and keeps their
 * documents in a parallel list so that a checked index maps back to its IDLDocument. ItemCheck
 * keeps OK enabled only at two checked items; the buttons close the form through their
 * DialogResult, and the caller then reads SelectedDocuments and IgnoreCheckSum.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;

namespace BELVEVEX.ComFeature.Basic
{
    /// <summary>
    /// Picks two of the open codeplugs (to compare them), optionally with "ignore checksum":
    /// OK is enabled once exactly two are checked.
    /// </summary>
    public class ChooseDocumentFrm : Form
    {
        #region Fields
        private readonly CheckedListBox documentList = new CheckedListBox();
        private readonly CheckBox ignoreCheckSumBox = new CheckBox();
        private readonly Button okButton = new Button();
        /// <summary>
        /// Same order as documentList.Items: index i of one is index i of the other, and neither
        /// changes after the constructor.
        /// </summary>
        private readonly List<IDLDocument> documents = new List<IDLDocument>();
        #endregion

        /// <param name="owner">the main window</param>
        /// <param name="showIgnoreCheckSum">offers the "ignore checksum" option</param>
        public ChooseDocumentFrm(Form owner, bool showIgnoreCheckSum)
        {
            var rs = ResourceServiceSingleton.LanguageResource();
            Owner = owner;
            Text = rs.GetString("__chooseDocumentFrm_Title");
            Width = 420;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            documentList.Dock = DockStyle.Fill;
            documentList.CheckOnClick = true;
            foreach (IChildWindow window in WorkbenchSingleton.Workbench.ChildWindows)
            {
                IDLDocument doc = window.GetDocument();
                documents.Add(doc);
                // A document without an ArchFilePath shows its window title; others show only the
                // file name, so two files of the same name in different folders look alike.
                documentList.Items.Add(string.IsNullOrEmpty(doc.ArchFilePath) ? window.Text : Path.GetFileName(doc.ArchFilePath));
            }
            documentList.ItemCheck += (sender, e) =>
            {
                // ItemCheck fires before the state changes, so CheckedIndices still holds the old
                // count and the new value adds or removes one. Example: with one checked, checking
                // another gives 1 + 1 = 2 and enables OK; a third gives 3 and disables it.
                int count = documentList.CheckedIndices.Count + (e.NewValue == CheckState.Checked ? 1 : -1);
                okButton.Enabled = count == 2;
            };

            // Right-to-left flow puts the first control added at the right: Cancel, then OK to its
            // left, then the check box.
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancelButton = new Button { Text = rs.GetString("__Cancel"), DialogResult = DialogResult.Cancel };
            okButton.Text = rs.GetString("__Common_Button_OK");
            okButton.DialogResult = DialogResult.OK;
            okButton.Enabled = false;
            ignoreCheckSumBox.Text = rs.GetString("__chooseDocumentFrm_IgnoreCheckSum");
            ignoreCheckSumBox.AutoSize = true;
            // When hidden, the box still exists, and IgnoreCheckSum reads false whatever its
            // Checked state.
            ignoreCheckSumBox.Visible = showIgnoreCheckSum;
            bottom.Controls.Add(cancelButton);
            bottom.Controls.Add(okButton);
            bottom.Controls.Add(ignoreCheckSumBox);

            Controls.Add(documentList);
            Controls.Add(bottom);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>The checked documents, in the order of the list.</summary>
        public IList<IDLDocument> SelectedDocuments
        {
            // CheckedIndices come in ascending order, so the result follows the list, not the
            // order of clicking.
            get { return documentList.CheckedIndices.Cast<int>().Select(i => documents[i]).ToList(); }
        }

        /// <summary>True when fields named "checksum" are left out of the compare.</summary>
        public bool IgnoreCheckSum
        {
            get { return ignoreCheckSumBox.Visible && ignoreCheckSumBox.Checked; }
        }
    }
}
