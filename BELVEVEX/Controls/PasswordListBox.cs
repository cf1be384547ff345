/*
 * A list box that draws its own items and, in password mode, shows each item as a run of the
 * password character as long as its text. Changing PasswordMode repaints the list, and
 * PasswordChar falls back to '*' until it is set.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace BELVEVEX.Controls
{
    public class PasswordListBox : ListBox
    {
        private Boolean _passwordMode = false;
        private Char? _passwordChar = null;

        public PasswordListBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(PasswordListBox_DrawItem);
        }

        private void PasswordListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            // DrawItem can arrive with an index outside Items, such as -1 for an empty list; only
            // the background is painted then.
            if (e.Index < 0 || e.Index >= this.Items.Count)
            {
                return;
            }

            string strText = this.Items[e.Index].ToString();
            if (_passwordMode)
            {
                // Only the length shows through: "abc" becomes "***" with the default character.
                strText = new String(PasswordChar, strText.Length);
            }

            // The brush follows the item's fore colour, so selected items use the selection text
            // colour.
            using (SolidBrush b = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(strText, e.Font, b, e.Bounds, StringFormat.GenericDefault);
            }

            e.DrawFocusRectangle();
        }

        [Browsable(true)]
        [Description("The character the control use to display when the control is in password mode.")]
        [DefaultValue('*')]
        public virtual char PasswordChar
        {
            get
            {
                if (!_passwordChar.HasValue)
                {
                    return '*';
                }

                return _passwordChar.Value;
            }

            set
            {
                // Setting the character does not repaint; the new character shows on the next
                // draw.
                _passwordChar = value;
            }
        }

        [Description("Whether the control shall display the item in it in password mode.")]
        [DefaultValue(false)]
        [Browsable(true)]
        public virtual bool PasswordMode
        {
            get
            {
                return _passwordMode;
            }

            set
            {
                _passwordMode = value;
                this.Invalidate();
            }
        }
    }  // end of class
}  // end of namespace
