using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace BELVEVEX.Tetra.PackManager.Helper
{
    /// <summary>
    /// The entry of an entitlement id: spaces are dropped and letters shown in capitals; while it is empty
    /// and not focused it can show a grey tip of what to enter (<see cref="IsShowTip"/>).
    /// </summary>
    public class EntitlementIDTextBox : UserControl
    {
        private const string TipKey = "__EntitlementIDTextBox_Tip";
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill, CharacterCasing = CharacterCasing.Upper };
        private bool showingTip;

        public EntitlementIDTextBox()
        {
            Controls.Add(textBox);
            Height = textBox.PreferredHeight;
            textBox.TextChanged += (s, e) => OnEntryChanged();
            textBox.Enter += (s, e) => HideTip();
            textBox.Leave += (s, e) => UpdateTip();
        }

        /// <summary>Raised when the entered id changes (not when the tip is shown or hidden).</summary>
        public event EventHandler<TextChangedEventEventArgs> TextChangedEvent;

        /// <summary>Whether the tip shows while the entry is empty.</summary>
        [DefaultValue(false)]
        public bool IsShowTip
        {
            get { return isShowTip; }
            set { isShowTip = value; UpdateTip(); }
        }
        private bool isShowTip;

        /// <summary>The entered id without spaces (empty while the tip shows).</summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return showingTip ? string.Empty : textBox.Text.Replace(" ", string.Empty); }
            set { HideTip(); textBox.Text = value ?? string.Empty; UpdateTip(); }
        }

        private void OnEntryChanged()
        {
            if (showingTip)
            {
                return;
            }
            EventHandler<TextChangedEventEventArgs> h = TextChangedEvent;
            if (h != null)
            {
                h(this, new TextChangedEventEventArgs(Text));
            }
        }

        private void UpdateTip()
        {
            if (isShowTip && !textBox.Focused && textBox.Text.Length == 0)
            {
                showingTip = true;
                textBox.CharacterCasing = CharacterCasing.Normal;
                textBox.ForeColor = SystemColors.GrayText;
                textBox.Text = ResourceServiceSingleton.LanguageResource().GetString(TipKey);
            }
            else if (!isShowTip)
            {
                HideTip();
            }
        }

        private void HideTip()
        {
            if (showingTip)
            {
                textBox.Text = string.Empty;
                textBox.ForeColor = SystemColors.WindowText;
                textBox.CharacterCasing = CharacterCasing.Upper;
                showingTip = false;
            }
        }
    }
}
