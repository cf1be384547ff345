namespace Tetra.Functional.Basic
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    using BELVEVEX.Base;
    using BELVEVEX.ResourceManager;
    using Pritatro.Common.Communication.TetraUtility;
    using Tetra.Functional.Constants;
    using Tetra.Functional.LabView;
    using Tetra.Functional.Util;

    /// <summary>
    /// Import sensitive fields from CPV file.
    /// </summary>
    public class ImportSensitiveFieldsCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            // Get document and radio information.
            BELVEVEX.DL.Interface.IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            // A null active document throws here; IsEnabled only guards the window, not the
            // document.
            BELVEVEX.DL.Interface.IRadioInfor info = doc.RadioInfor;
            string version = info.Version;
            string model = info.Model;
             
            // Let user select CPV
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "cpv files (*.cpv) | *.cpv";
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Multiselect = false;

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Ensure that codeplug content is in document.
                LabUtility.UnPackCodeplugImageToDocument();

                string cpvFile = openFileDialog.FileName;

                // Only validate the integrity hash for the CPV.
                BELVEVEX.Tetra.CP.CpvHandler cpvHandler = new BELVEVEX.Tetra.CP.CpvHandler(true);  // import sensitive fields only
                // The handler is built in sensitive-only mode, so only the CPV integrity hash is
                // checked.
                if (!cpvHandler.IsValidCpv(cpvFile))
                {
                    // Show warning that invalid CPV selected.
                    CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__import_cpv_invalid_cpv_file"));
                    cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // Save new cpv to temp directory.
                string filePath = SensitiveDataHelper.TempCpvPath(cpvFile);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                // Create new cpv for sensitive fields only.  The new file is saved to the filePath.
                SensitiveDataHelper sensitiveDataHelper = new SensitiveDataHelper();
                // Builds a CPV holding only sensitive fields from the chosen file into the temp
                // path, and imports only if that succeeds.
                if (sensitiveDataHelper.CreateNewCpvForSensitiveOnly(version, model, cpvFile, filePath))
                {
                    // Only validate integrity hash -- validating permission data can cause problems if some unknown fields have changed.
                    cpvHandler.ImportCpv(doc, filePath);

                    // Put changed codeplug data back to document.
                    LabUtility.PackDocumentToCodeplugImage();

                    // Clean up.
                    File.Delete(filePath);

                    // Refresh GUI.
                    WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();

                    // Notify user of successful operation.
                    CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__import_sensitive_data_success"));
                    cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    // Notify user of unsuccessful operation.
                    CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__import_sensitive_data_fail"));
                    cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // Enable if there is at least one open window and an active document.
                if ((WorkbenchSingleton.Workbench.ChildWindows.Length == 0) ||
                    (WorkbenchSingleton.Workbench.ActiveChildWindow == null))
                {
                    return false;
                }

                //Condition added for pure codeplug windows.
                if(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument)
                {
                    return true;
                }

                return false;
            }
        }

        public override bool IsVisible
        {
            get
            {
                try
                { 
                    //Only Lab and Depot roles should see this command.
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab") || TetraCPSRolesManagerSingleton.IsInRole("Depot");
                }
                catch
                {
                    // Exception may occur when run in lab mode (if no role has been set)
                    return false; 
                }
            }
        }
    }

    /// <summary>
    /// Export sensitive fields to CPV file.
    /// </summary>
    public class ExportSensitiveFieldsCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            // CommitValue in CurrentView
            WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.CommitValue();
 
            // Get info for encryption
            BELVEVEX.DL.Interface.IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            BELVEVEX.DL.Interface.IRadioInfor info = doc.RadioInfor;
            string version = info.Version;
            string model = info.Model;

            using (SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                FileName = (string.IsNullOrEmpty(Path.GetExtension(doc.ArchFilePath)))?new FileNameGenerator(doc).FileNameWithoutExt + " sensitive data":Path.GetFileNameWithoutExtension(doc.ArchFilePath) + " sensitive data",
                DefaultExt = ".cpv",
                Filter = "cpv files (*.cpv) | *.cpv",
                RestoreDirectory = true
            })
            {
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string cpvFile = saveFileDialog.FileName;

                // Save new cpv to temp directory.
                string filePath = SensitiveDataHelper.TempCpvPath(cpvFile);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                // Ensure that codeplug content is in document.
                LabUtility.UnPackCodeplugImageToDocument();

                // Save reference / target codeplug for destination fields.
                // Don't need to sign CPV
                BELVEVEX.Tetra.CP.CpvHandler cpvHandler = new BELVEVEX.Tetra.CP.CpvHandler(true);  // sensitive fields only
                cpvHandler.ExportCPV(doc, filePath);

                SensitiveDataHelper sensitiveDataHelper = new SensitiveDataHelper();
                // The temp CPV is deleted only on success; on failure it remains in the temp
                // folder.
                if (sensitiveDataHelper.CreateNewCpvForSensitiveOnly(version, model, filePath, cpvFile))
                {
                    // Remove reference CPV, leaving only new CPV.
                    File.Delete(filePath);

                    // Notify user of successful operation.
                    CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__export_sensitive_data_success"));
                    cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    // Notify user of unsuccessful operation.
                    CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__export_sensitive_data_fail"));
                    cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // Enable if there is at least one open window and an active document.
                if ((WorkbenchSingleton.Workbench.ChildWindows.Length == 0) ||
                    (WorkbenchSingleton.Workbench.ActiveChildWindow == null))
                {
                     return false;
                }

                //Condition added for pure codeplug windows.
                if(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument)
                {
                    return true;
                }

                return false;
            }
        }

        public override bool IsVisible
        {
            get
            {
                try
                {
                     //Only Lab and Depot roles should see this command.
                     return TetraCPSRolesManagerSingleton.IsInRole("Lab") || TetraCPSRolesManagerSingleton.IsInRole("Depot");
                }
                catch
                {
                    // Exception may occur when run in lab mode (if no role has been set)
                    return false; 
                }
            }
        }
    }
}
