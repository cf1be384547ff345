/*
 * Shows the outcome of a license activation run in a list and lets the user copy it as text. The
 * one-argument constructor lists activated features per device in five columns, with one row per
 * permanent license and one per dated license. The two-argument constructor lists one message per
 * failed feature, prefixed with a request type name and the device, in a single column with the
 * header hidden. Both take the ActivationTaskParam list after each ActivationResultObj has been
 * filled. The copy button is wired to saveAllToFileBtn_Click, which reads back whatever rows and
 * headers the chosen constructor produced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using Pritatro.Common.CustomException;
using Tetra.FeatureRepository;
using Licensing.RequestSellingFeature;

namespace Licensing.OfflineSupport
{
    public partial class ActivateFeatureResultForm : Tetra.RadioOperation.BugFreeAutoSizeForm
    {
        /// <summary>
        /// Prefix for every failure row. Only the two-argument constructor sets it, so the details
        /// view leaves it empty and never reads it.
        /// </summary>
        private string _requestTypeName = string.Empty;

        public ActivateFeatureResultForm(List<ActivationTaskParam> activationResultList)
        {
            // Must come first: the controls assigned below are created here, and touching them
            // earlier would hit null fields.
            InitializeComponent();

            InitialCommonGuiElements();
             
            var icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;
            Text = ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Title");
            failedTips.Text = ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Tip");

            lstViewMessage.View = View.Details;
            lstViewMessage.HeaderStyle = ColumnHeaderStyle.Clickable;
            lstViewMessage.Items.Clear();
            lstViewMessage.Columns.Clear();
            // The host id column gets a fixed width of 250. AutoResizeColum later sizes only the
            // other columns, so this width stays.
            lstViewMessage.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Col_HostId"), 250);
            lstViewMessage.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Col_FeatureName"));
            lstViewMessage.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Col_FeatureID"));
            lstViewMessage.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Col_ActivatedCount"));
            lstViewMessage.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Col_ExpiryDate"));
            lstViewMessage.ShowItemToolTips = true;

            // Rows are added only after the columns exist, because each ListViewItem's sub-items
            // fill the columns by position.
            DisplayActivateDetails(activationResultList);
        }

        public ActivateFeatureResultForm(List<ActivationTaskParam> activationResultList, string requestTypeName)
        {
            InitializeComponent();

            InitialCommonGuiElements();

            var icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;
            Text = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_LicenseForm_ActiveFailedFormName");
            failedTips.Text = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_LicenseForm_ActiveFailedTip");

            _requestTypeName = requestTypeName;

            lstViewMessage.View = View.Details;
            lstViewMessage.Columns.Clear();
            lstViewMessage.Items.Clear();
            // With the header hidden, the copy handler also leaves out the header line, so the
            // copied text holds only the failure messages.
            lstViewMessage.HeaderStyle = ColumnHeaderStyle.None;

            // This single column is sized at the end of DisplayFailedMsg to fit its longest
            // message.
            lstViewMessage.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Col_HostId"));

            DisplayFailedMsg(activationResultList);
        }

        private void InitialCommonGuiElements()
        {
            copyToClipboard.Text = ResourceServiceSingleton.LanguageResource().GetString("__frmEULA_Copy_EULA_To_Clipboard");
            closeBtn.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_CPUHWIDDisplay_BtnClose_Name");
        }
        
        /// <summary>
        /// Starts at index 1 so the fixed-width first column is left alone. Each other column is
        /// sized to fit its header text, not its cell contents.
        /// </summary>
        private void AutoResizeColum()
        {
            for (int i = 1; i < lstViewMessage.Columns.Count; i++)
            {
                lstViewMessage.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Builds one row per failed feature across all devices. Null entries in the list are
        /// skipped, and a device whose table marks every feature true adds no rows, so the list can
        /// end up empty.
        /// </summary>
        private void DisplayFailedMsg(List<ActivationTaskParam> activationResultList)
        {
            CommonException commEx;
            string errorTemplate;
            string featureNameAndFeatureId;
            string errorMsg;
            string listViewItemMsg;
            foreach (ActivationTaskParam activationTaskParam in activationResultList)
            {
                if (activationTaskParam != null)
                {
                    foreach (KeyValuePair<int, bool> activatedResult in activationTaskParam.ActivationResultObj.FeatureActivationTable)
                    {
                        // Only false entries count as failures; true ones are ignored here.
                        if (!activatedResult.Value)
                        {
                            commEx = null;
                            // A failed feature may have no recorded exception, and the 'as' cast
                            // also yields null for exceptions that are not CommonException. In
                            // both cases commEx stays null and GetErrorMessage falls back to the
                            // default message.
                            if (activationTaskParam.ActivationResultObj.FeatureActivationExceptionTable.ContainsKey(activatedResult.Key))
                            {
                                commEx = activationTaskParam.ActivationResultObj.FeatureActivationExceptionTable[activatedResult.Key] as CommonException;
                            }

                            errorTemplate = GetErrorMessage(commEx);

                            // The label comes from the repository's CPS feature id for this key,
                            // or, when that is empty, from the feature name known to the task
                            // param.
                            featureNameAndFeatureId = string.IsNullOrEmpty(FlexeraFeatureRepository.Repository.GetCPSFeatureIDByiTMId(activatedResult.Key)) ? activationTaskParam.GetFeatureNameById(activatedResult.Key) : FlexeraFeatureRepository.Repository.GetCPSFeatureIDByiTMId(activatedResult.Key);
                            if (string.IsNullOrEmpty(featureNameAndFeatureId))
                            {
                                // Neither lookup gave text, so a generic feature-name label plus
                                // the numeric key is used; key 42 gives "<label>[ID 42]".
                                featureNameAndFeatureId = string.Format("{0}[ID {1}]", ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_FeatureNameColumnName"), activatedResult.Key);
                            }
                            else
                            {
                                featureNameAndFeatureId = string.Format("[{0}]", featureNameAndFeatureId);
                            }

                            // The template's {0} placeholder receives the bracketed label.
                            errorMsg = string.Format(errorTemplate, featureNameAndFeatureId);

                            // With _requestTypeName "Activate", TEI "T1" and message M, the row
                            // reads "Activate[T1] : M".
                            listViewItemMsg = string.Format("{0}[{1}] : {2}", _requestTypeName, activationTaskParam.TEI, errorMsg);

                            lstViewMessage.Items.Add(listViewItemMsg);
                        }
                    }
                }
            }

            // Fits the single column to its longest message so lines are not cut off.
            lstViewMessage.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// Maps an activation error code to one of three localized templates. Exhausted or missing
        /// entitlements give the no-available-quantity text, and either connection-failure code
        /// gives the connection-error text. Every other code, and a null exception, gives the
        /// default text.
        /// </summary>
        private string GetErrorMessage(CommonException commonEx)
        {
            if (commonEx != null)
            {
                switch (commonEx.ErrorCode)
                {
                    case CommonErrorCode.EntitlementHasBeenExhausted:
                    case CommonErrorCode.NoEntitlementFound:
                        return ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_EnableSellingFeatureStateNoAvailableQuantity");
                    case CommonErrorCode.CanNotConnectToFlexeraServer:
                    case CommonErrorCode.CanNotConnectToFlexeraServerAndHasNoCache:
                        return ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_EnableSellingFeatureStateActivationConnectionError");
                    case CommonErrorCode.NoCachedAvailableEntitlements:
                    // These two codes fall through to the default message, the same as any code
                    // not listed.
                    case CommonErrorCode.NoneActivatedLicense:
                    default:
                        return ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_EnableSellingFeatureStateDefaultError");
                }
            }

            return ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_EnableSellingFeatureStateDefaultError");
        }

        /// <summary>
        /// Adds rows only for features whose IsActivated is true. A permanent feature gets one row
        /// with its ActivatedCount and the localized permanent text. Each TimeBasedLicense entry
        /// adds a further row with that entry's count and its date in short-date form. One feature
        /// can therefore appear several times: permanent plus two dated entries gives three rows.
        /// </summary>
        private void DisplayActivateDetails(List<ActivationTaskParam> activationResultList)
        {
            // Looked up once and reused for every permanent row.
            string licensePermanent = ResourceServiceSingleton.LanguageResource().GetString("Requeset_Application_License_Result_Permanent");
            foreach (ActivationTaskParam activationTaskParam in activationResultList)
            {
                foreach (KeyValuePair<int, RequestActivateFeature> activatedResult in activationTaskParam.ActivationResultObj.RequestActivateFeature)
                {
                    RequestActivateFeature requestActivatedFeature = activatedResult.Value;
                    if (requestActivatedFeature.IsActivated)
                    {
                        if (requestActivatedFeature.IsPermanent)
                        {
                            ListViewItem item = new ListViewItem(new string[] { activationTaskParam.TEI, activationTaskParam.GetFeatureNameById(activatedResult.Value.FeatureID), activatedResult.Value.FeatureID.ToString(), activatedResult.Value.ActivatedCount.ToString(), licensePermanent });
                            lstViewMessage.Items.Add(item);
                        }

                        // Checked independently of IsPermanent, so dated rows are added even after
                        // a permanent row.
                        if (requestActivatedFeature.TimeBasedLicense != null)
                        {
                            foreach (KeyValuePair<DateTime, long> featureTimeLicense in requestActivatedFeature.TimeBasedLicense)
                            {
                                ListViewItem item = new ListViewItem(new string[] { activationTaskParam.TEI, activationTaskParam.GetFeatureNameById(activatedResult.Value.FeatureID), activatedResult.Value.FeatureID.ToString(), featureTimeLicense.Value.ToString(), featureTimeLicense.Key.ToShortDateString() });
                                lstViewMessage.Items.Add(item);
                            }
                        }
                    }
                }
            }

            AutoResizeColum();
        }

        /// <summary>
        /// Copies the list as plain text: a header line when headers are visible, then one line per
        /// row, each cell followed by four spaces.
        /// </summary>
        private void saveAllToFileBtn_Click(object sender, EventArgs e)
        {
            StringBuilder messageBuilder = new StringBuilder();
            if (lstViewMessage.HeaderStyle != ColumnHeaderStyle.None)
            {
                foreach (ColumnHeader columnHeader in lstViewMessage.Columns)
                {
                    messageBuilder.AppendFormat("{0}    ", columnHeader.Text);
                }
                messageBuilder.AppendLine();
            }

            // SubItems include the item's own text as their first entry, so every column is
            // copied.
            foreach (ListViewItem item in lstViewMessage.Items)
            {
                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    messageBuilder.AppendFormat("{0}    ", subItem.Text);
                }
                messageBuilder.AppendLine();
            }

            try
            {
                Clipboard.SetText(messageBuilder.ToString());            
            }
            catch (ExternalException)
            {
                // Clipboard.SetText raises ExternalException when the clipboard cannot be written,
                // for example while another process holds it. The user then gets a localized
                // failure message instead of an unhandled exception.
                RtlAwareMessageBox.Show(this, ResourceServiceSingleton.LanguageResource().GetString("__frmEULA_EULA_Copied_To_Clipboard_Failed"));
            }
        }
    }
}
