using System.Globalization;
using System.Windows.Forms;

namespace Pritatro.Common.CustomException
{
    /// <summary>
    /// MessageBox that reads right to left when the owner control or the UI culture does.
    /// </summary>
    public static class RtlAwareMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text)
        {
            MessageBoxOptions options = 0;
            Control control = owner as Control;
            bool rightToLeft = control != null ? control.RightToLeft == RightToLeft.Yes : CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
            if (rightToLeft)
            {
                options = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;
            }
            return MessageBox.Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, options);
        }
    }
}
