/*
 * Menu commands for selling-feature licensing in the workbench: each class overrides Run to open a
 * file dialog or form, and some override IsVisible to require the Admin role. The import command
 * runs the license import under a wait form and then reports one of three outcomes: a list of
 * failed files, an error message, or success. The request command has the user pick one CSV or XML
 * request file and sends it to the radio or the application request form, chosen by its extension.
 * The export and activation commands only show their forms modally.
 */
using BELVEVEX.Base;
using System.Collections.Generic;
using Pritatro.Common.Communication;
using Tetra.FeatureRepository;
using System;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.Gui;
using Tetra.SellingFeature;
using Tetra.Functional.Constants;
using Licensing.OfflineSupport;
using Pritatro.CommonTool.GUI.Controls;
using BELVEVEX.ResourceManager;

namespace Tetra.SellingFeature
{
    /// <summary>
    /// Run does nothing, so this entry's only behaviour is its visibility.
    /// </summary>
    class LicenseMenuCmd : AbstractMenuCommand
    {
        public override void Run()
        {            
        }

        public override bool IsVisible
        {
            get
            {
                // Unlike the import and export commands, this does not check base.IsVisible first,
                // so the Admin role alone decides visibility.
                return TetraCPSRolesManagerSingleton.IsInRole("Admin");
            }
        }
    }

    class ImportLicenseFileCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            // Stays empty unless a catch block sets it, and an empty value after the try is what
            // selects the success message.
            string errMsg = string.Empty;
            using (OpenFileDialog openLicenseFileDialog = new OpenFileDialog())
            {
                // Set by the completion handler once the failed-file list has been shown, so no
                // further error or success box follows it.
                bool hasImportFailedLicense = false;
                openLicenseFileDialog.Filter = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_OpenLicenseFileDialog_Filter");
                openLicenseFileDialog.Title = ResourceServiceSingleton.LanguageResource().GetString("Functional_License_Import_LicenseFile");
                DialogResult dr = openLicenseFileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    try
                    {
                        #region Multi-selection LicenseFile
						// Shared by both lambdas: DoWork writes it and RunWorkerCompleted reads
						// it, so the completion handler depends on running after the work has
						// finished.
						Dictionary<string, Exception> importFailedFiles = null;
                        using(FrmWait frmWait = new FrmWait(WorkbenchSingleton.Workbench as Form))
                        {
                            frmWait.DoWork += (frmSender, frmEventArgs) =>
                            {
                                // Every name in FileNames is passed in one call, and the returned
                                // dictionary maps each failed file name to its exception.
                                importFailedFiles = TetraLicenseAdapter.ImportSellingFeatureLicenseFiles(openLicenseFileDialog.FileNames.ToList());                               
                            };
                            frmWait.RunWorkerCompleted += (frmSender, frmEventArgs) =>
                            {
                                // A null or empty dictionary means no file failed, and errMsg then
                                // stays empty.
                                if(importFailedFiles != null && importFailedFiles.Count > 0)
                                {
                                    string title = ResourceServiceSingleton.LanguageResource().GetString("Functional_License_Import_LicenseFile_Failed");
                                    // Only the dictionary keys (file names) are listed, and the
                                    // exceptions themselves are not shown to the user.
                                    using (FailedResultForm form = new FailedResultForm(importFailedFiles.Keys.ToList(), title, string.Empty))
                                    {
                                        form.ShowDialog(WorkbenchSingleton.Workbench as IWin32Window);
                                        errMsg = String.Empty;
                                        hasImportFailedLicense = true;
                                    }
                                }
                            };
                            // Both handlers are attached before the wait form is shown, so the
                            // import and its result handling both run under it.
                            frmWait.ShowDialogEx(WorkbenchSingleton.Workbench as IWin32Window, null);
                        }
                        #endregion
                    }
                    catch (Pritatro.Common.CustomException.CommonException comEx)
                    {
                        // If the adapter has no text for this error code, the generic
                        // read-files-failed resource text is used instead.
                        errMsg = TetraLicenseAdapter.GetErrMsg(comEx.ErrorCode) ?? ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ImportLicenseReadFilesFailed.ToString());
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        errMsg = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ImportLicenseReadFilesFailed.ToString());
                    }
                    catch
                    {
                        errMsg = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ImportLicenseReadFilesFailed.ToString());
                    }

                    // Example: three files are chosen and one fails, so the list shows that one
                    // name and the method returns with no success or error box.
                    if(hasImportFailedLicense)
                    {
                        return;
                    }

                    if(!string.IsNullOrEmpty(errMsg))
                    {
                        CMsgDialog dialog = new CMsgDialog(errMsg);
                        dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        string info = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ImportRadioLicenseFileSuccess");
                        CMsgDialog dailog = new CMsgDialog(info);
                        dailog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        public override bool IsVisible
        {
            get
            {
                // The base class can already hide the command, and the Admin role narrows it
                // further.
                if (base.IsVisible == false)
                {
                    return false;
                }
                return (TetraCPSRolesManagerSingleton.IsInRole("Admin"));                 
            }
        }
    }

    class RequestSellingFeatureLicenseFileCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // A WinForms filter needs a "description|pattern" pair, so a resource string
                // without '|' is replaced with an English default.
                string csvFileFilter = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_FlexeraRequestLicenseForm_OpenOeSaveRadiosDialog_Filter");
                if (!csvFileFilter.Contains("|"))
                    csvFileFilter = "Radio license request(*.csv)|*.csv";

                string xmlFilefilter = ResourceServiceSingleton.LanguageResource().GetString("Requeset_ApplicationLicense_FlexeraRequestLicenseForm_OpenOeSaveRadiosDialog_Filter");
                if (!xmlFilefilter.Contains("|"))
                    xmlFilefilter = "Application license request(*.xml)|*.xml";

                string licenseReqFileFilter = ResourceServiceSingleton.LanguageResource().GetString("Requeset_License_FlexeraRequestLicenseForm_OpenOeSaveRadiosDialog_Filter");
                if (!licenseReqFileFilter.Contains("|"))
                    licenseReqFileFilter = "License Request File|*.csv;*.xml";

                // The combined CSV and XML filter comes first, so it is the one the dialog selects
                // by default.
                dialog.Filter = string.Format("{0}|{1}|{2}", licenseReqFileFilter, csvFileFilter, xmlFilefilter);

                dialog.Title = ResourceServiceSingleton.LanguageResource().GetString("Msg_Open_License_Request_Title");
                // Single selection matches TryLoadRequest, which only looks at the first file
                // name.
                dialog.Multiselect = false;
                if (dialog.ShowDialog(WorkbenchSingleton.Workbench as IWin32Window) != DialogResult.OK)
                    return;

                TryLoadRequest(dialog.FileNames);
            }
        }

        private void TryLoadRequest(string[] fileNames)
        {
            // A null or empty array means nothing was picked, and the method returns without a
            // message.
            if (fileNames == null || fileNames.Length < 1)
                return;

            // Path.GetExtension includes the dot and returns an empty string when there is no
            // extension, so anything other than .csv goes to the application loader.
            string ext = System.IO.Path.GetExtension(fileNames.FirstOrDefault());
            if (ext.Equals(".csv", StringComparison.OrdinalIgnoreCase))
            {
                // The comparison ignores case, so "REQ.CSV" is also loaded as a radio request.
                LoadRadioRequest(fileNames);
            }
            else
            {
                LoadAppRequest(fileNames);
            }
        }

        private void LoadRadioRequest(string[] fileNames)
        {
            System.ComponentModel.BindingList<Licensing.OfflineSupport.RadioListItem> radios = null;
            try
            {
                // A null or empty list falls through to the warning below, just as an exception
                // does.
                radios = Licensing.OfflineSupport.RadioListItem.LoadFromFiles(fileNames);
                if (radios != null && radios.Count > 0)
                {
                    using (FlexeraRequestLicenseForm form =
                        new FlexeraRequestLicenseForm(radios))
                    {
                        // The form is shown modally, and both an OK and a cancelled result end the
                        // method without the warning.
                        if (form.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged here, and the user sees the generic warning that
                // follows.
                Pritatro.Common.LogUtility.LogManager.GetLogger("Exp_Logger").Error(ex, "Not a valid radio selling feature request");
            }
            
            // Reached when no radios were loaded or loading threw an exception.
            string strInfo = string.Format(ResourceServiceSingleton.LanguageResource().GetString("SP_LOAD_REQUEST_FILE_FAILED_PLEASE_CHECK"));
            CMsgDialog dialog = new CMsgDialog(strInfo);
            dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        private void LoadAppRequest(string[] fileNames)
        {
            try
            {
                System.ComponentModel.BindingList<Licensing.OfflineSupport.ApplicationRequestItem> appLicenses = null;
                // Load failures surface as exceptions that the two catch blocks below tell apart.
                appLicenses = Licensing.OfflineSupport.ApplicationRequestItem.LoadFromFiles(fileNames);
                if (appLicenses != null && appLicenses.Count > 0)
                {
                    using(FlexeraRequestApplicationLicenseForm form =
                        new FlexeraRequestApplicationLicenseForm(appLicenses))
                    {
                        if (form.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    return;
                }
            }
            catch (Pritatro.Common.Communication.TetraUtility.CCustomException e)
            {
                // Only ERR_LOAD_REQUEST_FILE gets its own message; a CCustomException with any
                // other ErrorID is not logged, because the general catch below is skipped, and it
                // goes straight to the generic warning.
                if (e.ErrorID == Tetra.Functional.Constants.TetraErrorCode.ERR_LOAD_REQUEST_FILE.ToString())
                {
                    string strInfoNotCorrectRequestFile = string.Format(ResourceServiceSingleton.LanguageResource().GetString(Tetra.Functional.Constants.TetraErrorCode.ERR_LOAD_REQUEST_FILE.ToString()));
                    CMsgDialog dialogNotCorrectRequestFile = new CMsgDialog(strInfoNotCorrectRequestFile);
                    dialogNotCorrectRequestFile.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }                
            }
            catch (Exception ex)
            {
                Pritatro.Common.LogUtility.LogManager.GetLogger("Exp_Logger").Error(ex, "Not a valid application license request");
            }

            // Reached for an empty or null list, for a CCustomException with another ErrorID, or
            // after a logged exception.
            string strInfo = string.Format(ResourceServiceSingleton.LanguageResource().GetString("SP_LOAD_REQUEST_FILE_FAILED_PLEASE_CHECK"));
            CMsgDialog dialog = new CMsgDialog(strInfo);
            dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    class ExportRadioInfoCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            // The dialog result has no effect beyond the early return, and the form handles the
            // export itself.
            using (ExportRadioListForm form = new ExportRadioListForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
        }
        public override bool IsVisible
        {
            get
            {
                if (base.IsVisible == false)
                {
                    return false;
                }

                // As with the import command, base visibility comes first and then the Admin role
                // is required.
                return (TetraCPSRolesManagerSingleton.IsInRole("Admin"));                 
            }
        }
    }

    class ActivateCPSCmd : AbstractMenuCommand
    {        
        public override void Run()
        {
            // There is no IsVisible override here, so the base class alone decides whether
            // activation is offered.
            using (ActivateCPSForm form = new ActivateCPSForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
        }
    }
}
