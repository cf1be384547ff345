/*
 * Asks for the codeplug version a profile of one model should be upgraded to. The dialog lists
 * only the versions the packs support for that model that are strictly newer than the old version
 * and that the group-profile handler can upgrade to. The first entry is preselected. OK stays
 * disabled when the list is empty, so only Cancel can close the dialog with a result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.ProfileHandler
{
    /// <summary>Asks for the codeplug version a profile is upgraded to: the higher versions the packs hold for its model.</summary>
    public class UpgradeProfileFrm : Form
    {
        private readonly ComboBox versions = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 36, Width = 260 };

        public UpgradeProfileFrm(string oldVersion, string model)
        {
            IResourceService rs = ResourceServiceSingleton.LanguageResource();
            Text = rs.GetString("__profileFeature_UpgradeProfileFrm_Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(284, 110);
            Label label = new Label { Left = 12, Top = 12, Width = 260, Text = string.Format("{0} {1}", model, oldVersion) };
            Button ok = new Button { Left = 116, Top = 72, Text = rs.GetString("__Common_Button_OK"), DialogResult = DialogResult.OK };
            Button cancel = new Button { Left = 197, Top = 72, Text = rs.GetString("__profileFeature_form_btnCancel_text"), DialogResult = DialogResult.Cancel };
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.Profile);
            // The list keeps the order returned by GetSupportedCpVersions. For each version,
            // CPVersion.Compare must be positive and IsProfileUpgradeSupported must allow the step
            // from oldVersion to that version for this model.
            versions.Items.AddRange(ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(model)
                .Where(v => CPVersion.Compare(v, oldVersion) > 0 && handler.IsProfileUpgradeSupported(oldVersion, v, model)).Cast<object>().ToArray());
            if (versions.Items.Count > 0)
            {
                versions.SelectedIndex = 0;
            }
            // With no entries there is no selection, so OK is disabled rather than returning an
            // empty version.
            ok.Enabled = versions.Items.Count > 0;
            Controls.AddRange(new Control[] { label, versions, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The chosen codeplug version (highest first in the list).</summary>
        public string TargetVersion
        {
            // Convert.ToString turns a null selection into an empty string, not null.
            get { return Convert.ToString(versions.SelectedItem); }
        }
    }
}
