/*
 * Shows the license state and lets the user activate online with an entitlement ID, import a
 * license file, or export an XML request that carries the host ID. On load the form reads the host
 * ID, runs the activation check inside a wait dialog, and fills the status label from the
 * completed handler. Activation uses the same wait-dialog pattern: OnActivateCPS calls the adapter
 * and packs any exception into the ActivationResult, and OnActivateCPSCompleted turns that result
 * into a restart or an error message. Import and activation both refuse to run while documents are
 * open or a task is busy. Error texts are looked up in the language resource by
 * TetraLicenseErrCode member name, with GetErrMsg used for codes carried by a CommonException.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.FileHandler;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;
using BELVEVEX.Tetra.PackManager.Helper;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Pritatro.Common.CustomException;
using System.IO;
using Tetra.Functional.Constants;
using Tetra.FeatureRepository;
using System.Xml;
using Tetra.RadioOperation;
using Tetra.Functional.Basic;

namespace Tetra.SellingFeature
{
    /// <summary>
    /// Licensing dialog: shows the current license state and offers online activation, license file
    /// import and export of a host-ID request file. A successful activation or import restarts the
    /// application.
    /// </summary>
    internal class ActivateCPSForm : BugFreeAutoSizeForm
    {

        /// <summary>
        /// Created in the constructor and bound to this form, so help requests on the dialog
        /// resolve to its keyword.
        /// </summary>
        private BELVEVEXHelpProviderCps helpProvider;
        /// <summary>
        /// These message fields are filled once in the constructor and read later by the Load and
        /// click handlers.
        /// </summary>
        private string sCpsLicenseHasBeenApplied;
        /// <summary>
        /// Used as a composite format string: Load passes the expiry date as argument {0}.
        /// </summary>
        private string sCpsLicenseHasBeenAppliedAndWillExpireOnxx;
        private string sPleaseRestartToVerify;
        private string sCpsLicenseNotApplied;
        private string sPleaseEnterValidEntitlementId;
        private string sFailedToGetLicenseStatus;
        private string sCurrentCPSHostIdCombine;

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbCPSActivationInfomation;
        private System.Windows.Forms.Label lbCurrentHostIdCombine;
        private System.Windows.Forms.Button btnActivateCPS;
        private System.Windows.Forms.Button btnImportLicenseFile;
        private System.Windows.Forms.Button btnSaveHostID2File;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutLicense;
        private System.Windows.Forms.Label lbEntitlementID;
        /// <summary>
        /// Its TextChangedEvent drives btnActivateCPS.Enabled, so the Activate button tracks
        /// whether this field has text.
        /// </summary>
        private EntitlementIDTextBox tbEntitlementID;
        private System.Windows.Forms.SaveFileDialog generateHostIdSaveFileDialog;
        private System.Windows.Forms.OpenFileDialog openLicenseFileDialog;
        /// <summary>
        /// Read-only. Load fills it with the host ID before the license check runs.
        /// </summary>
        private System.Windows.Forms.TextBox tbHostId;

        /// <summary>
        /// Wires the designer layout, then replaces captions, messages and dialog filters with
        /// localized resource strings and sets up help.
        /// </summary>
        public ActivateCPSForm()
        {
            InitializeComponent();
            // Localized texts are set after InitializeComponent so they replace the designer's
            // English placeholders.
            Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_ActivateCPS"); 

            // The Activate button and the form title share one resource key.
            btnActivateCPS.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_ActivateCPS");
            btnImportLicenseFile.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_ImportLicenseFile");
            btnSaveHostID2File.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_SaveHostIDtoFile");
            lbEntitlementID.Text = ResourceServiceSingleton.LanguageResource().GetString("__UserOption_License_Entitlement_ID");
            btnClose.Text = ResourceServiceSingleton.LanguageResource().GetString("__convertModelFrm_btnClose");

            sCpsLicenseHasBeenApplied = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_LicenseHasBeenApplied");
            sCpsLicenseHasBeenAppliedAndWillExpireOnxx = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_LicenseHasBeenAppliedAndWillExpireOnxx");
            sCpsLicenseNotApplied = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_LicenseNotApplied");
            sPleaseRestartToVerify = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_Please_Restart_To_Verify_License");
            sPleaseEnterValidEntitlementId = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_PleaseEnterValidEntitlementId");
            sFailedToGetLicenseStatus = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_FailedToGetLicenseStatus");
            sCurrentCPSHostIdCombine = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_CurrentCPSHostIdCombine");
            
            // The host-ID caption label shows the same text that is kept in
            // sCpsLicenseHasBeenApplied's sibling field sCpsLicenseHasBeenApplied…
            // sCurrentCPSHostIdCombine.
            lbCurrentHostIdCombine.Text = sCurrentCPSHostIdCombine;
            // These resource filters replace the designer's "*.xml" and "*.bin" filters.
            generateHostIdSaveFileDialog.Filter = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_GenerateHostIdSaveFileDialog_Filter");
            openLicenseFileDialog.Filter = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_OpenLicenseFileDialog_Filter");
           
            // The open dialog appends this extension to a typed file name that has none.
            openLicenseFileDialog.DefaultExt = "licx";

            // This runs after InitializeComponent, so it overrides the designer's IsShowTip =
            // true.
            tbEntitlementID.IsShowTip = false;

            // The field has no initializer and nothing earlier assigns it, so on construction this
            // branch always runs.
            if (null == this.helpProvider)
            {
                helpProvider = new BELVEVEXHelpProviderCps();
                // The keyword string is passed to the help provider as is.
                helpProvider.SetHelpKeyword(this, "app0037001");          
            }
        }

        /// <summary>
        /// The host ID is read first. If it cannot be read, no license check runs and every
        /// activation control is hidden, leaving only the error text.
        /// </summary>
        private void ActivateCPSForm_Load(object sender, EventArgs e)
        {
            // Used only on the host-ID failure path.
            string showText;
            try
            {
                // A failure of any exception type goes to the bare catch, not just a library
                // exception.
                tbHostId.Text = TetraLicenseAdapter.GetHostId();
            }
            catch
            {
                // The resource key is the enum member's name, produced by ToString.
                showText = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_CANT_GET_HOSTID.ToString());
                lbCPSActivationInfomation.Text = showText;
                // Return skips the license check entirely, so only the error text and the Close
                // button remain.
                HideActivateCPSControls();

                return;
            }

            // The activation check runs in the background while the wait dialog is modal. The
            // completed handler runs before ShowDialogEx returns, so the label is filled before
            // the form is disposed.
            using (FrmWait Wait = new FrmWait(this))
            {
                // The worker result is a boxed bool, which the completed handler unboxes.
                Wait.DoWork += delegate(object senderTmp, DoWorkEventArgs eventAgs)
                {
                    // cpsAlreadyActivated only forwards to the adapter, so this is the only
                    // license call made off the UI thread.
                    eventAgs.Result = cpsAlreadyActivated();
                };

                // Decides between three displays: fully applied (no date, controls hidden),
                // applied with an expiry date, or not applied.
                Wait.RunWorkerCompleted += delegate(object senderTmp, RunWorkerCompletedEventArgs eventArgs)
                {
                    try
                    {
                        // If the background check threw, reading Result rethrows, and the catch
                        // below shows the "failed to get status" text.
                        if ((bool)eventArgs.Result)
                        {
                            // This status query runs on the UI thread, not in the background.
                            Tuple<bool, DateTime> lincenseStatus = TetraLicenseAdapter.GetCPSLicenseStatus();
                            // When Item1 is true, no expiry date is shown and the activation
                            // controls are hidden. Otherwise the date is shown and the user can
                            // still activate or import.
                            if (lincenseStatus.Item1)
                            {
                                // For example, a Guest user sees two lines: the applied text and
                                // then the restart hint.
                                StringBuilder lincenseInfoString = new StringBuilder();
                                lincenseInfoString.AppendLine(sCpsLicenseHasBeenApplied);
                                // The restart hint depends only on the current user holding the
                                // "Guest" role.
                                if (IsGuestCPSMode())
                                {
                                    lincenseInfoString.AppendLine(sPleaseRestartToVerify);
                                }
                                lbCPSActivationInfomation.Text = lincenseInfoString.ToString();
                                // After this only the status text and Close remain, because the
                                // import and export buttons are hidden too.
                                HideActivateCPSControls();
                            }
                            else
                            {
                                StringBuilder lincenseInfoString = new StringBuilder();
                                // If the resource reads "Expires on {0}." and Item2 holds a
                                // DateTime, the label shows that date in the current culture's
                                // default DateTime format.
                                lincenseInfoString.AppendLine(sCpsLicenseHasBeenAppliedAndWillExpireOnxx);
                                if (IsGuestCPSMode())
                                {
                                    lincenseInfoString.AppendLine(sPleaseRestartToVerify);
                                }
                                // The whole builder text, including the restart hint, is used as
                                // the format string. It needs a {0} for the expiry date. A stray
                                // brace in either resource makes Format throw, which lands in the
                                // catch below.
                                lbCPSActivationInfomation.Text = string.Format(lincenseInfoString.ToString(), lincenseStatus.Item2);
                            }
                        }
                        else
                        {
                            // A negative check skips GetCPSLicenseStatus completely.
                            lbCPSActivationInfomation.Text = sCpsLicenseNotApplied;
                            // Only the caption changes. btnClose_Click still just closes the form.
                            btnClose.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_UseLicenseInterfaceModeCPS");
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure while building the status text ends here. The restart hint
                        // is always added in this case.
                        LogManager.GetLogger("Feature_Logger").Error(ex, "ActivateCPSForm encounter an exception!");
                        // This replaces any partial text already written to the label.
                        StringBuilder lincenseInfoString = new StringBuilder();
                        lincenseInfoString.AppendLine(sFailedToGetLicenseStatus);
                        lincenseInfoString.AppendLine(sPleaseRestartToVerify);
                        lbCPSActivationInfomation.Text = lincenseInfoString.ToString();
                    }
                };
                // The using block disposes the wait form once ShowDialogEx returns.
                Wait.ShowDialogEx(this, null);
            }
            
        }

        /// <summary>
        /// Checked separately in each Load branch. It controls only whether the restart hint is
        /// added.
        /// </summary>
        private bool IsGuestCPSMode()
        {
            return TetraCPSRolesManagerSingleton.IsInRole("Guest");
        }

        /// <summary>
        /// Called from Load when the host ID can't be read, and when the license status reports
        /// Item1 true.
        /// </summary>
        private void HideActivateCPSControls()
        {
            // Only controls are hidden here. Rows 2 and 3 are collapsed separately below.
            lbEntitlementID.Visible = false;
            tbEntitlementID.Visible = false;
            btnActivateCPS.Visible = false;
            lbCurrentHostIdCombine.Visible = false;
            btnImportLicenseFile.Visible = false;
            btnSaveHostID2File.Visible = false;
            tbHostId.Visible = false;
            // Rows 2 and 3 hold the entitlement-ID and host-ID rows. Zeroing their fixed 40-pixel
            // heights collapses them, and the auto-sizing form shrinks to match.
            tableLayoutLicense.RowStyles[2].Height = 0;
            // Row 4 is auto-sized and still holds btnClose, so it stays visible while its other
            // two buttons are hidden.
            tableLayoutLicense.RowStyles[3].Height = 0;

        }

        /// <summary>
        /// Runs on the wait dialog's worker in Load, never directly on the UI thread.
        /// </summary>
        private bool cpsAlreadyActivated()
        {
            return TetraLicenseAdapter.IsCPSActivated();
        }

        /// <summary>
        /// Checks run in this order: open documents, then a busy task manager, then an empty
        /// entitlement ID. The first one that fails shows its message and returns.
        /// </summary>
        private void btnActivateCPS_Click(object sender, EventArgs e)
        {
            // Activation ends in a restart, so it is refused while documents are open or a radio
            // task is running. Import applies the same checks.
            if (WorkbenchSingleton.Workbench.ChildWindows.Length > 0)
            {
                // Any open child window blocks activation, whatever its kind.
                CMsgDialog dialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(@"__Activate_CPS_Warning_Close_Active_Document"));
                dialog.Show(WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A busy task manager reuses the device-busy text from the radio module's resources.
            if (TaskManagerSingleton.TaskManager.IsBusy)
            {
                CMsgDialog dlg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(@"RD1041_PR_CommErrATDeviceIsBusy"));
                dlg.Show(WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The button is enabled only for non-empty text, but this check still runs.
            // Whitespace-only text passes it.
            if (string.IsNullOrEmpty(tbEntitlementID.Text))
            {
                CMsgDialog dlg2 = new CMsgDialog(sPleaseEnterValidEntitlementId);
                dlg2.Show(WorkbenchSingleton.Workbench as IWin32Window,MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // OnActivateCPS runs inside the wait dialog and OnActivateCPSCompleted runs
                // afterward to report the outcome.
                using (FrmWait Wait = new FrmWait(this))
                {
                    Wait.DoWork += new DoWorkEventHandler(OnActivateCPS);
                    Wait.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnActivateCPSCompleted);
                    Wait.ShowDialogEx(this, null);
                }
            }

        }

        /// <summary>
        /// Runs on the worker thread. Failures are never rethrown. They are stored in the result
        /// under the CPS feature ID, so the completed handler can find them at that key.
        /// </summary>
        private void OnActivateCPS(object sender, DoWorkEventArgs args)
        {
            // If ActivateCurrentCPS throws, the assignment below never completes, so this is still
            // null when the catch runs and a fresh ActivationResult is built there.
            ActivationResult activationRes = null;
            try
            {
                // The entitlement text is read when the worker starts, not when the button was
                // clicked.
                activationRes = TetraLicenseAdapter.ActivateCurrentCPS(tbEntitlementID.Text);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "ActivateCPS Failed!");
                if (activationRes == null)
                {
                    activationRes = new ActivationResult();
                }
                // The exception is written with the indexer at CPSAppFeatureId, so the completed
                // handler's lookup at that key returns it.
                activationRes.FeatureActivationExceptionTable[TetraLicenseAdapter.CPSAppFeatureId] = ex;
            }
            // Always set, so the completed handler gets either the adapter's result or the one
            // built in the catch.
            args.Result = activationRes;
        }

        /// <summary>
        /// Maps the worker's ActivationResult to a restart on success or to one error message. Some
        /// results end with no dialog at all.
        /// </summary>
        private void OnActivateCPSCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // It stays empty on success, and also when a result reports neither success nor a
            // usable exception. In those cases no error dialog is shown.
            string errorMessage = string.Empty;

            // Result is null here if the worker produced no ActivationResult, and that case
            // reports the internal-error message.
            ActivationResult activationResult = args.Result as ActivationResult;

            // An unexpected result type also turns into null through the "as" cast and takes this
            // branch.
            if (activationResult == null)
            {
                errorMessage = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_INTERNAL_EXCEPTION.ToString());
            }
            else
            {
                // Success means the table has entries and the CPS feature's entry is true.
                if (activationResult.FeatureActivationTable.Count > 0
                    && activationResult.FeatureActivationTable[TetraLicenseAdapter.CPSAppFeatureId])
                {
                    // The text is only passed to the dialog constructor here. The dialog itself is
                    // not shown at this point.
                    var msg = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_ActivateCPSSuccess");
                    CMsgDialog dialog = new CMsgDialog(msg);
                    // The success dialog is handed to RestartCPS instead of being shown here.
                    CmdUtil.RestartCPS(dialog);
                }
                else if (activationResult.FeatureActivationExceptionTable.Count > 0)
                {
                    // The lookup uses the same CPSAppFeatureId key that OnActivateCPS writes to.
                    Exception ex = activationResult.FeatureActivationExceptionTable[TetraLicenseAdapter.CPSAppFeatureId];

                    // A null entry leaves errorMessage empty, so the user sees nothing.
                    if (ex != null)
                    {
                        CommonException cpsLicenseException = null;
                        // Only a CommonException carries an ErrorCode that GetErrMsg can map.
                        cpsLicenseException = ex as CommonException;

                        if (cpsLicenseException != null)
                        {
                            // A CommonException whose code has no known message falls back to the
                            // generic internal-error text.
                            errorMessage = TetraLicenseAdapter.GetErrMsg(cpsLicenseException.ErrorCode) ?? ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_INTERNAL_EXCEPTION.ToString());
                        }
                        else
                        {
                            // Any other exception type gets the generic internal-error text and
                            // never its own message.
                            errorMessage = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_INTERNAL_EXCEPTION.ToString());
                        }
                    }

                }
            }

            // For example, a result with FeatureActivationTable empty and
            // FeatureActivationExceptionTable empty ends here silently.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                CMsgDialog dlg3 = new CMsgDialog(errorMessage);
                dlg3.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Uses the same open-document and busy checks as activation, then imports the chosen file
        /// and restarts on success.
        /// </summary>
        private void btnImportLicenseFile_Click(object sender, EventArgs e)
        {
            if (WorkbenchSingleton.Workbench.ChildWindows.Length > 0)
            {
                CMsgDialog dialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(@"__Activate_CPS_Warning_Close_Active_Document"));
                dialog.Show(WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (TaskManagerSingleton.TaskManager.IsBusy)
            {
                CMsgDialog dlg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(@"RD1041_PR_CommErrATDeviceIsBusy"));
                dlg.Show(WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the catch blocks set this, so an empty value after the try means the import
            // succeeded.
            string errorMessage = string.Empty;
            // Shown without an explicit owner. Cancel skips the import and shows no message.
            DialogResult result = openLicenseFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // Success is inferred only from the call not throwing.
                    TetraLicenseAdapter.ImportCPSLicenseFiles(openLicenseFileDialog.FileName);
                }
                catch (CommonException cpsLicenseException)
                {
                    // An unmapped error code falls back to the generic import-failed text.
                    errorMessage = TetraLicenseAdapter.GetErrMsg(cpsLicenseException.ErrorCode) ?? ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_CANT_IMPORT_LICENSE.ToString());
                }
                catch (FileNotFoundException)
                {
                    // A missing file shows the generic import-failed text.
                    errorMessage = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_CANT_IMPORT_LICENSE.ToString());
                }
                catch
                {
                    // Every other failure maps to the same generic text.
                    errorMessage = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_CANT_IMPORT_LICENSE.ToString());
                }

                if (!String.IsNullOrEmpty(errorMessage))
                {
                    CMsgDialog dlg4 = new CMsgDialog(errorMessage);
                    // Unlike the other handlers, this error dialog is owned by this form, not by
                    // the workbench.
                    dlg4.Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The restart goes through the same CmdUtil.RestartCPS path as a successful
                    // activation.
                    var msg2 = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_ImportLicenseFileSuccess");
                    CMsgDialog dialog = new CMsgDialog(msg2);
                    CmdUtil.RestartCPS(dialog);
                }
            }
        }

        /// <summary>
        /// Exporting the host ID changes no license state. It therefore skips the open-document and
        /// busy checks that activation and import apply.
        /// </summary>
        private void btnSaveHostID2File_Click(object sender, EventArgs e)
        {
            // Cancel leaves result not OK, so nothing is written and no message appears.
            DialogResult result = generateHostIdSaveFileDialog.ShowDialog();
            // The path is assigned before saving so the IOException message can include it.
            String xmlPath = string.Empty;
            string errorMessage = string.Empty;
            // Both the success message and any error are reported only inside this branch.
            if (result == DialogResult.OK)
            {
                try
                {
                    // FileName is the full path the user chose, with any typed name completed by
                    // the dialog.
                    xmlPath = generateHostIdSaveFileDialog.FileName;
                    SaveHostIDAsXml(xmlPath);
                    // The success resource gets the saved path as {0}.
                    string message = string.Format(ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_HostIdExported_Successfully"), xmlPath);
                    CMsgDialog dlg = new CMsgDialog(message);
                    dlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (IOException)
                {
                    // The IO error text also receives the path as {0}.
                    errorMessage = string.Format(ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_CANT_SAVE_HOSTID.ToString()), xmlPath);
                }
                catch (CommonException)
                {
                    // Any non-IO failure, including one from GetHostId inside SaveHostIDAsXml,
                    // reports the "can't get host ID" message.
                    errorMessage = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_CANT_GET_HOSTID.ToString());
                }
                catch
                {
                    // Reached for failures that are neither IO nor CommonException. It shows the
                    // same host-ID text.
                    errorMessage = ResourceServiceSingleton.LanguageResource().GetString(TetraLicenseErrCode.ERR_CPS_CANT_GET_HOSTID.ToString());
                }

                // A successful save leaves errorMessage empty, because the success dialog was
                // already shown inside the try.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    CMsgDialog dlg2 = new CMsgDialog(errorMessage);
                    dlg2.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the activation request file, for example:
        /// </summary>
        private void SaveHostIDAsXml(String xmlPath)
        {
            // The host ID is read before anything is written. If it fails, no file is created.
            string hostID = TetraLicenseAdapter.GetHostId();

            // Produces: a UTF-8 declaration, then <Request><Host id="hostID" name="machine
            // name"><Feature name="..." id="..." onoff="True"/></Host></Request>.
            System.Xml.XmlDocument xmlDoc = new XmlDocument();

            // A null standalone argument leaves the standalone attribute out of the declaration.
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlNode rootRequestNode = xmlDoc.CreateElement("Request");
            xmlDoc.AppendChild(rootRequestNode);
            // The declaration must come before the root element, so it is inserted ahead of the
            // already appended root.
            xmlDoc.InsertBefore(xmldecl, rootRequestNode);

            // Host is the only child of Request, and Feature is nested inside Host.
            XmlNode hostNode = xmlDoc.CreateElement("Host");
            rootRequestNode.AppendChild(hostNode);

            XmlAttribute hostIdAttribute = xmlDoc.CreateAttribute("id");
            hostIdAttribute.Value = hostID;
            hostNode.Attributes.Append(hostIdAttribute);

            XmlAttribute hostNameAttribute = xmlDoc.CreateAttribute("name");
            // The local computer's NetBIOS name is recorded next to the host ID.
            hostNameAttribute.Value = System.Environment.MachineName;
            hostNode.Attributes.Append(hostNameAttribute);

            XmlNode featureNode = xmlDoc.CreateElement("Feature");
            hostNode.AppendChild(featureNode);

            XmlAttribute featureNameAttribute = xmlDoc.CreateAttribute("name");
            featureNameAttribute.Value = TetraLicenseAdapter.CPSAppFeatureName;
            featureNode.Attributes.Append(featureNameAttribute);

            XmlAttribute featureIdAttribute = xmlDoc.CreateAttribute("id");
            // The feature ID is written as its string form, next to the feature name.
            featureIdAttribute.Value = TetraLicenseAdapter.CPSAppFeatureId.ToString();
            featureNode.Attributes.Append(featureIdAttribute);

            XmlAttribute licenseRequiredAttribute = xmlDoc.CreateAttribute("onoff");
            // Boolean.TrueString writes "True", with a capital T.
            licenseRequiredAttribute.Value = Boolean.TrueString;
            featureNode.Attributes.Append(licenseRequiredAttribute);

            // Save replaces any existing file at the path. The dialog's overwrite prompt is the
            // only confirmation.
            xmlDoc.Save(xmlPath);
        }

        /// <summary>
        /// When no license is applied, Load relabels this button, but it still only closes the
        /// form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps the Activate button enabled only while the entitlement field has text. A null
        /// event argument counts as empty.
        /// </summary>
        private void tbEntitlementID_TextChangedEvent(object sender, TextChangedEventEventArgs eventArgs)
        {
            // Reads the text carried by the event arguments, not tbEntitlementID.Text.
            if (eventArgs != null
                && !String.IsNullOrEmpty(eventArgs.Text))
            {
                btnActivateCPS.Enabled = true;
            }
            else
            {
                btnActivateCPS.Enabled = false;
            }
        }

        /// <summary>
        /// Releases the designer container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 6 by 6 table. Rows 0 and 5 split the spare height 50/50, rows 1 to 3 are
        /// fixed at 40 pixels, and row 4, which holds the buttons, sizes to its content. Row 1
        /// holds the status label, row 2 the entitlement ID, and row 3 the host ID.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCPSActivationInfomation = new System.Windows.Forms.Label();
            this.lbCurrentHostIdCombine = new System.Windows.Forms.Label();
            this.btnActivateCPS = new System.Windows.Forms.Button();
            this.btnImportLicenseFile = new System.Windows.Forms.Button();
            this.btnSaveHostID2File = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutLicense = new System.Windows.Forms.TableLayoutPanel();
            this.lbEntitlementID = new System.Windows.Forms.Label();
            this.tbEntitlementID = new EntitlementIDTextBox();
            this.tbHostId = new System.Windows.Forms.TextBox();
            this.generateHostIdSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openLicenseFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutLicense.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCPSActivationInfomation
            // 
            this.lbCPSActivationInfomation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutLicense.SetColumnSpan(this.lbCPSActivationInfomation, 6);
            this.lbCPSActivationInfomation.Location = new System.Drawing.Point(3, 23);
            this.lbCPSActivationInfomation.Name = "lbCPSActivationInfomation";
            this.lbCPSActivationInfomation.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbCPSActivationInfomation.Size = new System.Drawing.Size(536, 26);
            this.lbCPSActivationInfomation.TabIndex = 1;
            this.lbCPSActivationInfomation.Text = "{Display CPS Activation Infomation}";
            // 
            // lbCurrentHostIdCombine
            // 
            this.lbCurrentHostIdCombine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCurrentHostIdCombine.AutoSize = true;
            this.tableLayoutLicense.SetColumnSpan(this.lbCurrentHostIdCombine, 2);
            this.lbCurrentHostIdCombine.Location = new System.Drawing.Point(3, 109);
            this.lbCurrentHostIdCombine.Name = "lbCurrentHostIdCombine";
            this.lbCurrentHostIdCombine.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbCurrentHostIdCombine.Size = new System.Drawing.Size(80, 13);
            this.lbCurrentHostIdCombine.TabIndex = 2;
            this.lbCurrentHostIdCombine.Text = "CPS Host ID:";
            this.lbCurrentHostIdCombine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnActivateCPS
            // 
            this.btnActivateCPS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnActivateCPS.AutoSize = true;
            this.btnActivateCPS.Enabled = false;
            this.btnActivateCPS.Location = new System.Drawing.Point(400, 64);
            this.btnActivateCPS.Name = "btnActivateCPS";
            this.btnActivateCPS.Size = new System.Drawing.Size(139, 23);
            this.btnActivateCPS.TabIndex = 3;
            this.btnActivateCPS.Text = "Activate CPS";
            this.btnActivateCPS.UseVisualStyleBackColor = true;
            this.btnActivateCPS.Click += new System.EventHandler(this.btnActivateCPS_Click);
            // 
            // btnImportLicenseFile
            // 
            this.btnImportLicenseFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnImportLicenseFile.AutoSize = true;
            this.btnImportLicenseFile.Location = new System.Drawing.Point(123, 139);
            this.btnImportLicenseFile.Name = "btnImportLicenseFile";
            this.btnImportLicenseFile.Size = new System.Drawing.Size(126, 23);
            this.btnImportLicenseFile.TabIndex = 4;
            this.btnImportLicenseFile.Text = "Import License File";
            this.btnImportLicenseFile.UseVisualStyleBackColor = true;
            this.btnImportLicenseFile.Click += new System.EventHandler(this.btnImportLicenseFile_Click);
            // 
            // btnSaveHostID2File
            // 
            this.btnSaveHostID2File.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveHostID2File.AutoSize = true;
            this.btnSaveHostID2File.Location = new System.Drawing.Point(255, 139);
            this.btnSaveHostID2File.Name = "btnSaveHostID2File";
            this.btnSaveHostID2File.Size = new System.Drawing.Size(139, 23);
            this.btnSaveHostID2File.TabIndex = 5;
            this.btnSaveHostID2File.Text = "Save Host ID to File";
            this.btnSaveHostID2File.UseVisualStyleBackColor = true;
            this.btnSaveHostID2File.Click += new System.EventHandler(this.btnSaveHostID2File_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new System.Drawing.Point(400, 139);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(139, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tableLayoutLicense
            // 
            this.tableLayoutLicense.AutoSize = true;
            this.tableLayoutLicense.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutLicense.ColumnCount = 6;
            this.tableLayoutLicense.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutLicense.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutLicense.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutLicense.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutLicense.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutLicense.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutLicense.Controls.Add(this.lbCPSActivationInfomation, 0, 1);
            this.tableLayoutLicense.Controls.Add(this.lbEntitlementID, 0, 2);
            this.tableLayoutLicense.Controls.Add(this.tbEntitlementID, 2, 2);
            this.tableLayoutLicense.Controls.Add(this.lbCurrentHostIdCombine, 0, 3);
            this.tableLayoutLicense.Controls.Add(this.btnClose, 5, 4);
            this.tableLayoutLicense.Controls.Add(this.btnActivateCPS, 5, 2);
            this.tableLayoutLicense.Controls.Add(this.btnSaveHostID2File, 4, 4);
            this.tableLayoutLicense.Controls.Add(this.btnImportLicenseFile, 3, 4);
            this.tableLayoutLicense.Controls.Add(this.tbHostId, 2, 3);
            this.tableLayoutLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutLicense.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutLicense.Name = "tableLayoutLicense";
            this.tableLayoutLicense.RowCount = 6;
            this.tableLayoutLicense.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutLicense.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutLicense.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutLicense.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutLicense.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutLicense.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutLicense.Size = new System.Drawing.Size(542, 181);
            this.tableLayoutLicense.TabIndex = 7;
            // 
            // lbEntitlementID
            // 
            this.lbEntitlementID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEntitlementID.AutoSize = true;
            this.tableLayoutLicense.SetColumnSpan(this.lbEntitlementID, 2);
            this.lbEntitlementID.Location = new System.Drawing.Point(3, 69);
            this.lbEntitlementID.Name = "lbEntitlementID";
            this.lbEntitlementID.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbEntitlementID.Size = new System.Drawing.Size(86, 13);
            this.lbEntitlementID.TabIndex = 8;
            this.lbEntitlementID.Text = "Entitlement ID:";
            // 
            // tbEntitlementID
            // 
            this.tbEntitlementID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEntitlementID.AutoSize = true;
            this.tableLayoutLicense.SetColumnSpan(this.tbEntitlementID, 3);
            this.tbEntitlementID.IsShowTip = true;
            this.tbEntitlementID.Location = new System.Drawing.Point(108, 66);
            this.tbEntitlementID.Name = "tbEntitlementID";
            this.tbEntitlementID.Size = new System.Drawing.Size(286, 20);
            this.tbEntitlementID.TabIndex = 9;
            this.tbEntitlementID.TextChangedEvent += new System.EventHandler<TextChangedEventEventArgs>(this.tbEntitlementID_TextChangedEvent);
            // 
            // tbHostId
            // 
            this.tbHostId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutLicense.SetColumnSpan(this.tbHostId, 4);
            this.tbHostId.Location = new System.Drawing.Point(111, 106);
            this.tbHostId.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.tbHostId.Name = "tbHostId";
            this.tbHostId.ReadOnly = true;
            this.tbHostId.Size = new System.Drawing.Size(425, 20);
            this.tbHostId.TabIndex = 10;
            // 
            // generateHostIdSaveFileDialog
            // 
            this.generateHostIdSaveFileDialog.Filter = "Host ID files (*.xml)|*.xml";
            // 
            // openLicenseFileDialog
            // 
            this.openLicenseFileDialog.FileName = "LicenseFile";
            this.openLicenseFileDialog.Filter = "License files (*.bin)|*.bin";
            // 
            // ActivateCPSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(542, 181);
            this.Controls.Add(this.tableLayoutLicense);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateCPSForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activate CPS";
            this.Load += new System.EventHandler(this.ActivateCPSForm_Load);
            this.tableLayoutLicense.ResumeLayout(false);
            this.tableLayoutLicense.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
