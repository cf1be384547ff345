/*
 * Hosts the password fields and protection options for setting a radio password, with all texts
 * taken from the language resource service. ShowProtectionScope decides once, from the stored
 * security protection mode, which rows are visible. Mixed mode offers a Basic or Enhanced_Manual
 * choice, and that choice then hides or shows the scope check boxes; non-protection hides every
 * protection row; codeplug protection shows the scope boxes but hides the mode row. The host reads
 * and sets input through properties and listens to re-raised control events. Each change handler
 * re-raises its event first and then recomputes the mismatch and select-one-mode warning labels
 * from the current text and check box state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Tetra.UserOptions;

namespace Tetra.RadioOperation.SetRadioPassword
{
    /// <summary>
    /// Radio Password control
    /// </summary>
    public partial class SetRadioPasswordControl : UserControl
    {
        #region DropDownListItem class

        /// <summary>
        /// Pairs a display text with a value for the protection mode combo box; the combo box shows
        /// ToString, so the user sees the text while the code reads back Value.
        /// </summary>
        internal class DropDownListItem<T>
        {
            private string _text;
            private T _value;

            internal string Text
            {
                get
                {
                    return _text ?? String.Empty;
                }
            }

            internal T Value
            {
                get
                {
                    return _value;
                }
            }

            internal DropDownListItem(string text, T value)
            {
                // Null text is refused so that ToString, which the combo box uses for display, has
                // a string to show.
                if (text == null)
                {
                    throw new ArgumentNullException("text");
                }
                _text = text;
                _value = value;
            }

            public override string ToString()
            {
                return _text;
            }
        }

        #endregion

        #region member
        /// <summary>
        /// Holds the two combo box entries; both the MixedProtectionMode setter and the selection
        /// handler depend on them, so the list is built in the constructor before either can run.
        /// </summary>
        private DropDownListItem<MixedProtectionMode>[] MixProtectionModeItemList;
        /// <summary>
        /// Starts as Basic and changes only through the property setter or a combo box selection;
        /// the constructor selects no combo entry, so until then the box shows nothing while this
        /// reads Basic.
        /// </summary>
        MixedProtectionMode _mixedProtectionMode = MixedProtectionMode.Basic;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SetRadioPasswordControl()
        {
            // The designer controls must exist before their texts are assigned below, so this call
            // comes first.
            InitializeComponent();

            IResourceService _langResource = ResourceServiceSingleton.LanguageResource();
            Text = _langResource.GetString("__RadioOperation_SetPassword_Dlg_Title");
            labelHintText.Text = _langResource.GetString("__Functional_ChangeCPPassword_LabelHintText_WithoutCRLF");
            labelOldPasswordHint.Text = _langResource.GetString("__Functional_ChangeCPPassword_LabelOldPasswordHint");
            labelOldPassword.Text = _langResource.GetString("__Functional_ChangeCPPassword_LabelOldPassword");
            labelNewPassword.Text = _langResource.GetString("__Functional_ChangeCPPassword_LabelNewPassword");
            labelConfirmNewPassword.Text = _langResource.GetString("__Functional_ChangeCPPassword_LabelConfirmNewPassword");
            labelProtectionScope.Text = _langResource.GetString("__Functional_SetPassword_LabelProtectionScope");

            checkBoxProtectRadio.Text = _langResource.GetString("__Functional_SetPassword_ProtectRadio");
            checkBoxProtectCodeplug.Text = _langResource.GetString("__Functional_SetPassword_ProtectCodeplug_WithFileExtension");

            labelProtectionMode.Text = _langResource.GetString("__UserOption_Security_ProtectionMode");

            // Entry order fixes the combo box indexes: index 0 is Basic and index 1 is
            // Enhanced_Manual.
            MixProtectionModeItemList = new[] 
            { 
                new DropDownListItem<MixedProtectionMode>(_langResource.GetString("__UserOption_Security_Basic"), MixedProtectionMode.Basic),
                new DropDownListItem<MixedProtectionMode>(_langResource.GetString("__UserOption_Security_Enhanced_Manual"), MixedProtectionMode.Enhanced_Manual),
            };
            this.protectionModeComboBox.Items.AddRange(MixProtectionModeItemList);

            labelPasswordMismatch.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_copy_radio_passwordnotmatch");
            this.labelSelectOneMode.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_ChangeRadioassword_Select_ProtectionScope");
            // Applies the stored protection mode to row visibility once, at construction; a mode
            // changed later in the options does not relayout this control.
            ShowProtectionScope();
        }

        /// <summary>
        /// Show protection scope
        /// </summary>
        private void ShowProtectionScope()
        {
            ProtectionMode protectionMode = SecurityOptions.RetrieveProtectionMode();

            // This branch changes only the mode row; the scope row is left to the combo box
            // selection handler.
            if (protectionMode == ProtectionMode.MixedMode)//Mixed Mode
            {
                this.labelProtectionMode.Visible = true;
                this.protectionModeComboBox.Visible = true;
            }
            else if (protectionMode == ProtectionMode.NonProtection)//NonProtection
            {
                this.labelProtectionScope.Visible = false;
                this.checkBoxProtectRadio.Visible = false;
                this.checkBoxProtectCodeplug.Visible = false;
                // Unhooking the handler stops a later MixedProtectionMode assignment, which
                // selects a combo item, from showing again the scope boxes that were just hidden.
                this.protectionModeComboBox.SelectedIndexChanged -= MixProtectionModeComboBox_SelectedIndexChanged;

                // Rows 4 to 6 hold the mode selector, the scope check boxes and the
                // select-one-mode warning; setting their heights to 0 drops their space from the
                // layout.
                layoutPanel.RowStyles[4].Height = 0;
                layoutPanel.RowStyles[5].Height = 0;
                layoutPanel.RowStyles[6].Height = 0;
            }
            else if (protectionMode == ProtectionMode.CodeplugProtection)//Codeplug Protection
            {
                this.labelProtectionScope.Visible = true;
                this.checkBoxProtectRadio.Visible = true;
                this.checkBoxProtectCodeplug.Visible = true;
                this.protectionModeComboBox.SelectedIndexChanged -= MixProtectionModeComboBox_SelectedIndexChanged;

                // Only the mode row is collapsed, since in this mode the scope is always chosen by
                // hand, which matches isEnhancedManualMode returning true here.
                layoutPanel.RowStyles[4].Height = 0;
            }
        }

        /// <summary>
        /// Exposes the inner panel so a host can adjust rows; note that the EnabledChanged handler
        /// checks this panel's Enabled, not the control's own.
        /// </summary>
        public TableLayoutPanel TableLayoutPanel
        {
            get
            {
                return this.layoutPanel;
            }
        }

        /// <summary>
        /// The new Password text in the text box
        /// </summary>
        public string TextBoxNewPassword
        {
            get
            {
                return this.textBoxNewPassword.Text;
            }
            set
            {
                this.textBoxNewPassword.Text = value;
            }
        }

        /// <summary>
        /// Set the focus on text box New Password
        /// </summary>
        public void SetFocusOnTextBoxNewPasswordControl()
        {
            this.textBoxNewPassword.Focus();
        }
        public void SetFocusOnTextBoxOldPasswordControl()
        {
            this.textBoxOldPassword.Focus();
        }

        /// <summary>
        /// The confirmed new Password text in the text box
        /// </summary>
        public string TextBoxConfirmNewPassword
        {
            get
            {
                return this.textBoxConfirmNewPassword.Text;
            }
            set
            {
                this.textBoxConfirmNewPassword.Text = value;
            }
        }

        /// <summary>
        /// Getter only: the host reads the old password but never fills it in.
        /// </summary>
        public string OldCodeplugPassword
        {
            get
            {
                return this.textBoxOldPassword.Text;
            }
        }

        /// <summary>
        /// Protection Flag.
        /// </summary>
        public int pFlag
        {
            get
            {
                // Bit 1 stands for codeplug and bit 2 for radio, so both boxes checked give 3,
                // radio alone gives 2 and neither gives 0.
                int pFlag = 0;
                if (this.checkBoxProtectCodeplug.Checked == true)
                {
                    pFlag |= 1;
                }
                if (this.checkBoxProtectRadio.Checked == true)
                {
                    pFlag |= 2;
                }
                return pFlag;
            }

            set
            {
                // Each box follows its own bit; for example, 2 clears codeplug and checks radio,
                // and higher bits are ignored. A change of state raises the CheckedChanged
                // handlers, which re-raise events and refresh the warning.
                this.checkBoxProtectCodeplug.Checked = ((value & 1) == 1);
                this.checkBoxProtectRadio.Checked = ((value & 2) == 2);
            }
        }

        public MixedProtectionMode MixedProtectionMode
        {
            get
            {
                return this._mixedProtectionMode;
            }

            set
            {
                this._mixedProtectionMode = value;
                // First throws InvalidOperationException for a value with no entry, after the
                // field has already been assigned. Selecting the item runs the selection handler
                // unless ShowProtectionScope unhooked it, and that handler reads the value back
                // and updates scope visibility.
                protectionModeComboBox.SelectedItem = this.MixProtectionModeItemList.First(p => p.Value == value);
            }
        }
        /// <summary>
        /// Visibility of text box "Old Password"
        /// </summary>
        public bool OldPasswordInputVisibility
        {
            get
            {
                return textBoxOldPassword.Visible;
            }
            set
            {
                textBoxOldPassword.Visible = value;
                if (!value)
                {
                    // Only hiding touches the layout, setting row 0's height to 0; passing true
                    // changes just the text box.
                    this.layoutPanel.RowStyles[0].Height = 0;
                }
            }
        }

        /// <summary>
        /// Visibility of the old password hint label
        /// </summary>
        public bool OldPasswordHintVisibility
        {
            get
            {
                return labelOldPasswordHint.Visible;
            }
            set
            {
                labelOldPasswordHint.Visible = value;
            }
        }

        /// <summary>
        /// Visibility of the password hint labels
        /// </summary>
        public bool PasswordHintVisibility
        {
            get
            {
                // Reports only the old password hint label; labelHintText is kept in step with it
                // by the setter.
                return this.labelOldPasswordHint.Visible;
            }
            set
            {
                this.labelOldPasswordHint.Visible = value;
                this.labelHintText.Visible = value;
            }
        }

        /// <summary>
        /// Radio protection checked or not
        /// </summary>
        public bool CheckBoxProtectRadioChecked
        {
            get
            {
                return checkBoxProtectRadio.Checked;
            }
            set
            {
                checkBoxProtectRadio.Checked = value;
            }
        }

        /// <summary>
        /// Codeplug protection checked or not
        /// </summary>
        public bool CheckBoxProtectCodeplugChecked
        {
            get
            {
                return checkBoxProtectCodeplug.Checked;
            }
            set
            {
                checkBoxProtectCodeplug.Checked = value;
            }
        }

        /// <summary>
        /// Visibility of Warning Password not match label
        /// </summary>
        public bool LabelPasswordMismatchVisibility
        {
            get
            {
                return labelPasswordMismatch.Visible;
            }
            set
            {
                labelPasswordMismatch.Visible = value;
            }
        }

        /// <summary>
        /// Visibility of Warning Select One Mode label
        /// </summary>
        public bool LabelSelectOneModeVisibility
        {
            get
            {
                return labelSelectOneMode.Visible;
            }
            set
            {
                labelSelectOneMode.Visible = value;
            }
        }

        /// <summary>
        /// Is advanced mode inproper set
        /// </summary>
        public bool IsAdvancedModeInproperSet
        {
            get
            {
                // True when the scope boxes are visible but neither is ticked; the codeplug box's
                // visibility stands for the whole scope row, so Basic and non-protection modes
                // never count as improper.
                if (this.checkBoxProtectCodeplug.Visible
                    && !this.checkBoxProtectCodeplug.Checked
                    && !this.checkBoxProtectRadio.Checked)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// whether any of the protect radio checkbox or codeplug checkbox are checked
        /// </summary>
        public bool IsAnyCheckBoxSet
        {
            get
            {
                // Unlike IsAdvancedModeInproperSet, this ignores visibility, so ticks on hidden
                // boxes still count.
                if (this.checkBoxProtectCodeplug.Checked
                    || this.checkBoxProtectRadio.Checked)
                {
                    return true;
                }
                return false;
            }
        }

        #region events
        /// <summary>
        /// Mix protection mode combobox selectedindex changed callback
        /// </summary>
        public event EventHandler EventMixProtectionModeComboBoxSelectedIndexChanged;
        private void MixProtectionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the mode from the chosen entry's Value rather than its text, so translated
            // labels do not affect the result.
            this._mixedProtectionMode = ((DropDownListItem<MixedProtectionMode>)this.protectionModeComboBox.SelectedItem).Value;
            if (this._mixedProtectionMode == MixedProtectionMode.Basic)
            {
                this.labelProtectionScope.Visible = false;
                this.checkBoxProtectRadio.Visible = false;
                this.checkBoxProtectCodeplug.Visible = false;
            }
            else
            {
                this.labelProtectionScope.Visible = true;
                this.checkBoxProtectRadio.Visible = true;
                this.checkBoxProtectCodeplug.Visible = true;
            }
            // Listeners are notified after the field and the scope visibility are updated, so they
            // can read the new MixedProtectionMode.
            if (EventMixProtectionModeComboBoxSelectedIndexChanged != null)
            {
                EventMixProtectionModeComboBoxSelectedIndexChanged(sender, e);
            }
            // The warning shows only when no scope box is ticked, the mode needs a manual scope
            // and a new password has been typed; for example, Enhanced_Manual with both boxes
            // clear and some text shows it, while an empty text box hides it.
            labelSelectOneMode.Visible = ((!this.IsAnyCheckBoxSet) && isEnhancedManualMode() && (!string.IsNullOrEmpty(this.textBoxNewPassword.Text)));
        }

        /// <summary>
        /// checkBoxProtectRadio checked changed callback
        /// </summary>
        public event EventHandler EventCheckBoxProtectRadioCheckedChanged;
        private void checkBoxProtectRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (EventCheckBoxProtectRadioCheckedChanged != null)
            {
                EventCheckBoxProtectRadioCheckedChanged(sender, e);
            }
            labelSelectOneMode.Visible = ((!IsAnyCheckBoxSet) && isEnhancedManualMode() && (!string.IsNullOrEmpty(textBoxNewPassword.Text)));
        }

        /// <summary>
        /// Returns true for Enhanced_Manual under mixed mode and for every call under codeplug
        /// protection; it returns false under non-protection, under Basic and for any other mode.
        /// </summary>
        private bool isEnhancedManualMode()
        {
            var retValue = false;
            var protectionMode = SecurityOptions.RetrieveProtectionMode();
            var mixedProtectionMode = this.MixedProtectionMode;
            if (protectionMode == ProtectionMode.MixedMode)
            {
                if (mixedProtectionMode == MixedProtectionMode.Enhanced_Manual)
                {
                    retValue = true;
                }
            }
            else if (protectionMode == ProtectionMode.CodeplugProtection)
            {
                retValue = true;
            }
            return retValue;
        }
        /// <summary>
        /// checkBoxProtectCodeplug checked changed callback
        /// </summary>
        public event EventHandler EventCheckBoxProtectCodeplugCheckedChanged;
        private void checkBoxProtectCodeplug_CheckedChanged(object sender, EventArgs e)
        {
            if (EventCheckBoxProtectCodeplugCheckedChanged != null)
            {
                EventCheckBoxProtectCodeplugCheckedChanged(sender, e);
            }
            labelSelectOneMode.Visible = ((!IsAnyCheckBoxSet) && isEnhancedManualMode() && (!string.IsNullOrEmpty(textBoxNewPassword.Text)));

        }

        /// <summary>
        /// textBoxNewPassword text changed calback
        /// </summary>
        public event EventHandler EventTextBoxNewPasswordTextChanged;
        private void textBoxNewPassword_TextChanged(object sender, EventArgs e)
        {
            if (EventTextBoxNewPasswordTextChanged != null)
            {
                EventTextBoxNewPasswordTextChanged(sender, e);
            }
            // Editing either text box compares both of them, so the mismatch label always reflects
            // the pair; two empty boxes count as matching.
            labelPasswordMismatch.Visible = this.textBoxNewPassword.Text != this.textBoxConfirmNewPassword.Text;
            labelSelectOneMode.Visible = ((!IsAnyCheckBoxSet) && isEnhancedManualMode() && (!string.IsNullOrEmpty(textBoxNewPassword.Text)));
        }

        /// <summary>
        /// textBoxConfirmNewPassword text changed callback
        /// </summary>
        public event EventHandler EventTextBoxConfirmNewPasswordTextChanged;
        private void textBoxConfirmNewPassword_TextChanged(object sender, EventArgs e)
        {
            if (EventTextBoxConfirmNewPasswordTextChanged != null)
            {
                EventTextBoxConfirmNewPasswordTextChanged(sender, e);
            }
            // The select-one-mode warning is not recomputed here, because it depends on the new
            // password text but not on its confirmation.
            labelPasswordMismatch.Visible = this.textBoxNewPassword.Text != this.textBoxConfirmNewPassword.Text;
        }
        #endregion

        private void SetRadioPasswordControl_EnabledChanged(object sender, EventArgs e)
        {
            // A child's Enabled also reads false when this control or an ancestor is disabled, so
            // checking the panel follows this control's own state.
            if (this.layoutPanel.Enabled)
            {
                labelPasswordMismatch.Visible = this.textBoxNewPassword.Text != this.textBoxConfirmNewPassword.Text;
                labelSelectOneMode.Visible =  ((!IsAnyCheckBoxSet) && isEnhancedManualMode() && (!string.IsNullOrEmpty(textBoxNewPassword.Text)));
            }
            else
            {
                // While disabled, both warnings stay hidden; re-enabling recomputes them from the
                // current input.
                labelPasswordMismatch.Visible = false;
                labelSelectOneMode.Visible = false;
            }
        }
    }
}
