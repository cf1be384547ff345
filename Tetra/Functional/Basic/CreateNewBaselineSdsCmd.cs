/*
 * After a Yes/No confirmation, starts a new baseline in the record tracker of the active SDS
 * profile document. It then marks the document modified and notifies listeners of the update. The
 * command is enabled only while the active child window holds an SdsProfileDocument, and Run
 * repeats that lookup itself.
 */
namespace Tetra.Functional.Basic
{
    using BELVEVEX.Base;
    using BELVEVEX.ResourceManager;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Tetra.Functional.Util;
    using Tetra.ProfileHandler;

    public class CreateNewBaselineSdsCmd : AbstractMenuCommand
    {
        private SdsProfileDocument document;

        public override bool IsEnabled
        {
            get
            {
                // The null check on the active window short-circuits before GetDocument is called.
                return ((WorkbenchSingleton.Workbench.ChildWindows.Length != 0) && (WorkbenchSingleton.Workbench.ActiveChildWindow != null)) && (WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() is SdsProfileDocument);
            }
        }

        public override void Run()
        {
            this.document = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() as SdsProfileDocument;
            // If the document reports any warning, the command does nothing and shows no message.
            if ((this.document != null) && !this.document.IsAnyWarning())
            {
                IResourceService service = ResourceServiceSingleton.LanguageResource();
                // Right-to-left UI cultures get right-to-left reading order and right alignment;
                // other cultures get the default options.
                MessageBoxOptions RightAlign = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? (MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) : default(MessageBoxOptions);
                if (MessageBox.Show(service.GetString("__radiooperation_sdsotap_confirm_otap_list_prompt"), service.GetString("__frmdefaultworkbench_topmenu_file_confrirm_otap_list"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, RightAlign) == DialogResult.Yes)
                {
                    ProfileDocument document = this.document;
                    // Without a record tracker nothing changes, and the document is neither
                    // flagged nor notified.
                    if (document.RecordTracker != null)
                    {
                        document.RecordTracker.CreateNewBaseline();
                        document.SetModifyFlag();
                        this.document.NotifyDocumentUpdated();
                    }
                }
            }
        }
    }
}
