using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// Input mask of a text field editor: checks typed characters and whole strings, converts
    /// between the stored string and the text shown, and sets up the edit box. The base mask
    /// accepts everything and shows the stored string as it is.
    /// </summary>
    public class MaskEdit
    {
        /// <summary>The mask of fields that name none: accepts everything.</summary>
        public static readonly MaskEdit Null = new MaskEdit();

        private string lastValidText = string.Empty;

        public MaskEdit()
        {
            BindFieldList = new List<IField>();
        }

        public MaskEdit(bool multiLine)
            : this()
        {
            MultiLine = multiLine;
        }

        #region Properties
        /// <summary>The data-layer fields the edited GUI field is bound to (the first is the main one).</summary>
        public IList<IField> BindFieldList { get; set; }

        /// <summary>True when the text may hold line breaks.</summary>
        public bool MultiLine { get; private set; }
        #endregion

        #region Checks
        /// <summary>True when <paramref name="newString"/> (in stored form) may be written to the field.</summary>
        public virtual bool ValidString(string newString)
        {
            return MultiLine || newString == null || newString.IndexOfAny(new[] { '\r', '\n' }) < 0;
        }

        /// <summary>
        /// True when <paramref name="inputChar"/> may be typed over the selection
        /// (<paramref name="txbSelectionStart"/>, <paramref name="txbSelectionLength"/>) of the
        /// text <paramref name="strBefore"/>.
        /// </summary>
        public virtual bool ValidChar(char inputChar, int txbSelectionStart, int txbSelectionLength, string strBefore)
        {
            return MultiLine || inputChar != '\r' && inputChar != '\n';
        }
        #endregion

        #region Conversion
        /// <summary>The text shown for the stored string.</summary>
        public virtual string TransStrValue2DisStr(string strValue)
        {
            return strValue;
        }

        /// <summary>The stored string of the text shown.</summary>
        public virtual string TransDisStr2StrValue(string disStr)
        {
            return disStr;
        }
        #endregion

        #region Edit box
        /// <summary>Sets the box up for editing (line mode, length of the bound string field).</summary>
        public virtual void BeginEdit(TextBox txtBox)
        {
            txtBox.Multiline = MultiLine;
            IStrField strField = BindFieldList != null && BindFieldList.Count > 0 ? BindFieldList[0] as IStrField : null;
            if (strField != null && strField.MaxLength > 0)
            {
                txtBox.MaxLength = strField.MaxLength;
            }
            lastValidText = txtBox.Text;
        }

        /// <summary>Shows the edited text in display form again.</summary>
        public virtual void EndEdit(TextBox txtBox)
        {
            txtBox.Text = TransStrValue2DisStr(TransDisStr2StrValue(txtBox.Text));
        }

        /// <summary>Puts back the last valid text when a change (a paste) made the text invalid.</summary>
        public virtual void onTextChanged(TextBox txtBox)
        {
            if (ValidString(TransDisStr2StrValue(txtBox.Text)))
            {
                lastValidText = txtBox.Text;
                return;
            }
            int caret = System.Math.Min(txtBox.SelectionStart, lastValidText.Length);
            txtBox.Text = lastValidText;
            txtBox.SelectionStart = caret;
        }
        #endregion
    }
}
