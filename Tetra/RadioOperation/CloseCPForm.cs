/*
 * Shows the documents of the open workbench child windows as a checked list; OK is enabled only
 * while at least one item is checked, and pressing it closes each checked document's window, first
 * saving it with a ".cpe" extension to the user's Personal folder when the save box is ticked.
 * RefreshCodeplugList fills the list box and _dicItems in step, so an item's list index is its
 * key, and both SelectedDocuments and the OK handler read documents back through that index. The
 * constructor runs Init, which builds the controls before the localized texts are applied to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using Tetra.Functional.Util;

namespace Tetra.RadioOperation
{
    public partial class CloseCPForm : Form
    {
        /// <summary>
        /// Keys are list box indices: items are only appended, and each is stored under Count - 1
        /// just after it is added.
        /// </summary>
        private readonly IDictionary<int, IDLDocument> _dicItems = new Dictionary<int, IDLDocument>();
        /// <summary>
        /// The Personal folder is both shown in the notice label and used as the directory for
        /// saved files.
        /// </summary>
        private readonly string _saveCodeplugLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private const string _codeplugDocumentExtension = ".cpe";
        private readonly BELVEVEXHelpProviderCps _helpProvider;

        /// <summary>
        /// Constructor of CloseCPForm
        /// </summary>
        /// <param name="mainForm">main form</param>
        public CloseCPForm(Form mainForm)
        {
            Init(mainForm);
            if (_helpProvider == null)
            {
                _helpProvider = new BELVEVEXHelpProviderCps();
                _helpProvider.SetHelpKeyword(this, "app0033013");
            }
        }

        /// <summary>
        /// init
        /// </summary>
        /// <param name="mainFrm">Main form</param>
        private void Init(Form mainFrm)
        {
            InitializeComponent();
            Owner = mainFrm;
            StartPosition = FormStartPosition.Manual;
            // Centers the dialog over the owner; e.g. an owner at (100, 50) sized 1000x700 and a
            // 600x500 dialog give x = 100 + 200 = 300 and y = 50 + 100 = 150.
            int x = mainFrm.Location.X + (mainFrm.Width - Width) / 2;
            int y = mainFrm.Location.Y + (mainFrm.Height - Height) / 2;
            // If either coordinate is zero or negative, the dialog is placed at the owner's
            // top-left corner instead.
            Location = x > 0 && y > 0 ? new Point(x, y) : mainFrm.Location;
            InitLocalizationStrings();
            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            Icon = icon;
        }

        private void InitLocalizationStrings ()
        {
            // The notice reads name, line break, text, then the folder path, so the user sees
            // where saved files will go.
            StringBuilder sb = new StringBuilder();
            sb.Append (ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_CloseCodeplug_Notice_Name"));
            sb.Append (Environment.NewLine);
            sb.Append (ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_CloseCodeplug_Notice_Text"));
            sb.Append (_saveCodeplugLocation);
            lblCPSave.Text = sb.ToString();
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_CloseCodeplug_Name");
            lblNote.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_CloseCodeplug_Note");
            btnClose.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnOK_Name");
            saveCPCheckBox.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_CloseCodeplug_checkboxText_Save");
            btnCancel.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnCancel_Name");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Filling the list on load makes it reflect the windows open when the dialog is shown.
            RefreshCodeplugList();
        }

        /// <summary>
        /// all selected document
        /// </summary>
        public List<IDLDocument> SelectedDocuments
        {
            get
            {
                // Builds a new list on each call, in list box order, by looking up each checked
                // index in _dicItems.
                List<IDLDocument> result = new List<IDLDocument>();
                for (int i = 0; i < chListBoxDocument.Items.Count; i++)
                {
                    if (chListBoxDocument.GetItemChecked(i))
                    {
                        result.Add(_dicItems[i]);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// ItemCheck is raised before the check state changes, so GetItemChecked still reports the
        /// old state and e.NewValue is applied by hand; e.g. if item 2 is the only checked item and
        /// is being unchecked, selected goes from [2] to empty and OK stays disabled.
        /// </summary>
        private void chListBoxDocument_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            btnClose.Enabled = false;
            IList<int> selected = new List<int>();
            for (int i = 0; i < chListBoxDocument.Items.Count; i++)
            {
                if (chListBoxDocument.GetItemChecked(i))
                {
                    selected.Add(i);
                }
            }

            if (e.NewValue == CheckState.Checked)
            {
                selected.Add(e.Index);
            }
            else
            {
                selected.Remove(e.Index);
            }

            if (selected.Count > 0)
            {
                btnClose.Enabled = true;
            }
        }

        public void RefreshCodeplugList()
        {
            // Windows whose document is already in _dicItems (same reference) are skipped, so a
            // repeat call adds only newly opened windows.
            foreach (IChildWindow child in WorkbenchSingleton.Workbench.ChildWindows)
            {
                bool flag = false;
                foreach (var temp in _dicItems)
                {
                    if (temp.Value == child.GetDocument())
                    {
                        flag = true;
                    }
                }
                if (!flag)
                {
                    // Each entry reads "version - model - window title".
                    string tempText = string.Format("{0} - {1} - {2}", child.GetDocument().RadioInfor.Version, child.GetDocument().RadioInfor.Model, child.Text);
                    chListBoxDocument.Items.Add(tempText);
                    _dicItems.Add(chListBoxDocument.Items.Count - 1, child.GetDocument());
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Each selected document is matched by reference against the current child windows.
            List<IDLDocument> selectedDocuments = SelectedDocuments;
            foreach (IDLDocument selectedDocument in selectedDocuments)
            {
                foreach (IChildWindow child in WorkbenchSingleton.Workbench.ChildWindows)
                {
                    if (child.GetDocument() == selectedDocument)
                    {
                        if (saveCPCheckBox.Checked)
                        {
                            // The file name is the window title; ".cpe" is appended when the
                            // extension differs, case-sensitively, e.g. "Radio1" becomes
                            // "Radio1.cpe" and "R.CPE" becomes "R.CPE.cpe".
                            selectedDocument.ArchFilePath = Path.Combine(_saveCodeplugLocation, child.Text);
                            if (Path.GetExtension(selectedDocument.ArchFilePath) != _codeplugDocumentExtension)
                            {
                                selectedDocument.ArchFilePath += _codeplugDocumentExtension;
                            }
                            FileSaveUtility.Run(selectedDocument);
                        }
                        // The window is closed whether or not it was saved, after any save.
                        child.Close();
                    }
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without saving or closing any document.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
