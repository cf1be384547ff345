/*
 * Clones the active codeplug's selected groups onto a connected radio. Run commits pending edits
 * and rejects documents that ApplyProfile2RadioTask.IsDocumentValid reports as invalid. It then
 * lets the user pick groups in a selection form, switches ProfileRadioInfo into copy-wizard mode,
 * and passes the document and chosen group IDs to ApplyProfile2RadioCmd.Apply2Radio.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Tetra.Comm.Interfaces;
using Tetra.ProfileHandler;

namespace Tetra.ProfileFeatures
{
    public class CloneRadioCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Holds the group IDs from the last selection that ended with OK; a cancelled selection
        /// leaves it unchanged.
        /// </summary>
        private IList<string> groupList;
        public override bool IsEnabled
        {
            get
            {
                // Requires at least one device from the device manager and an active document that
                // is not an IProfileDocument.
                return DeviceManagerSingleton.Instance.GetDeviceInfoList().Count > 0 &&
                       BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow != null && !(BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() is IProfileDocument);
            }
        }
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView.CommitValue();

            var doc = (IDLDocument) WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();

            if (!ApplyProfile2RadioTask.IsDocumentValid(doc))
            {
                new CMsgDialog("__profileFeature_warnMsg_srccpinvalid_cantcopy").Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (var frm = new SelCpyNodeFrm(doc.RadioInfor.Version, doc.RadioInfor.Model))
            {
                frm.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_clone_form_title");
                frm.labelHint.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_Label_Copy");
                frm.CpyBtnText = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_clone_form_next_btn");
                // Any result other than OK ends the clone before the wizard flag is set or
                // anything is applied.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                groupList = frm.SelGroupIdList;
            }

            ProfileRadioInfo.isCopyWizard = true;    // wizard mode
            ApplyProfile2RadioCmd.Apply2Radio(doc, groupList);
        }
    }
}
