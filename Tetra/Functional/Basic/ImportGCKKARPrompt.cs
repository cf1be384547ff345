using System;
using System.Drawing;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// The notice shown before a key-range (KAR) file is imported: the import sets the GCK number
    /// of every talkgroup whose GTSI lies in a range of the file. The user can hide it for later
    /// imports; that choice is kept in the options.
    /// </summary>
    public class ImportGCKKARPrompt : Form
    {
        #region Constants

        private const string FUNCTIONAL_BASIC_SECTION = "FUNCTIONAL_BASIC_SECTION";
        private const string OPT_HIDE_IMPORT_GCK_KAR_PROMPT = "OPT_HIDE_IMPORT_GCK_KAR_PROMPT";

        #endregion

        #region Fields

        private readonly CheckBox checkBoxHide;

        #endregion

        public ImportGCKKARPrompt()
        {
            IResourceService resource = ResourceServiceSingleton.LanguageResource();

            Label labelMessage = new Label
            {
                AutoSize = true,
                MaximumSize = new Size(420, 0),
                Location = new Point(12, 12),
                Text = resource.GetString("__Functional_ImportGCKKARPrompt_Message"),
            };
            checkBoxHide = new CheckBox
            {
                AutoSize = true,
                Location = new Point(12, 96),
                Text = resource.GetString("__Functional_ImportGCKKARPrompt_DoNotShowAgain"),
            };
            Button buttonOk = new Button
            {
                Text = resource.GetString("__Common_Button_OK"),
                Location = new Point(357, 124),
                Size = new Size(75, 25),
                DialogResult = DialogResult.OK,
            };

            SuspendLayout();
            Controls.Add(labelMessage);
            Controls.Add(checkBoxHide);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
            ClientSize = new Size(444, 161);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = resource.GetString("__Functional_ImportGCKKARPrompt_Title");
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// True when the user asked not to see the notice again.
        /// </summary>
        public static bool IsHidePrompt()
        {
            bool hide;
            return bool.TryParse(OptionsDatabaseSingleton.Instance.GetValue(FUNCTIONAL_BASIC_SECTION, OPT_HIDE_IMPORT_GCK_KAR_PROMPT, false), out hide) && hide;
        }

        /// <summary>
        /// Keeps the "do not show again" choice when the notice closes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            OptionsDatabaseSingleton.Instance.SetValue(FUNCTIONAL_BASIC_SECTION, OPT_HIDE_IMPORT_GCK_KAR_PROMPT, checkBoxHide.Checked);
            OptionsDatabaseSingleton.Instance.Save();
            base.OnFormClosed(e);
        }
    }
}
