/*
 * Opens the lab-mode comparison of two codeplug documents. The command is enabled only when at
 * least two child windows are open and visible only in the "Lab" role. Run lets the user choose
 * documents and then shows a modal CompareForm for the first two chosen, passing on the
 * ignore-checksum choice.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic;

namespace Tetra.Functional.LabView
{
    class CompareInLabModeCmd : AbstractMenuCommand
    {
        public override bool IsEnabled
        {
            get
            {
                // The comparison needs two documents, so fewer than two open windows disables the
                // command.
                return WorkbenchSingleton.Workbench.ChildWindows.Length >= 2;
            }
        }
        public override bool IsVisible
        {
            get
            {
                try
                {
                    // A failing role lookup hides the command instead of throwing.
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch { return false; }
            }
        }
        public override void Run()
        {
            using (ChooseDocumentFrm cd = new ChooseDocumentFrm(WorkbenchSingleton.Workbench as Form, true))
            {
                if (cd.ShowDialog(WorkbenchSingleton.Workbench as Form) != DialogResult.OK)
                { return; }

                IList<BELVEVEX.DL.Interface.IDLDocument> docList = cd.SelectedDocuments;
                // Only the first two selected documents are compared, and both forms are disposed
                // when their using blocks end.
                using (CompareForm compareUi = new CompareForm(WorkbenchSingleton.Workbench as Form, docList[0], docList[1], cd.IgnoreCheckSum))
                {
                    compareUi.ShowDialog();
                }
            }
        }
    }
}
