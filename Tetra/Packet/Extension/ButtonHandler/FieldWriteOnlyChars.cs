using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension.ButtonHandler
{
    /// <summary>
    /// Write-only dialog for a password made of free characters (WLAN password): like
    /// <see cref="FieldWriteOnlyDlg"/>, but the characters being typed stay readable, so both
    /// entries can be checked by eye; the stored value is still never shown.
    /// </summary>
    public class FieldWriteOnlyChars : FieldWriteOnlyDlg
    {
        public FieldWriteOnlyChars(string title, IStrField field, GuiField guiField)
            : base(title, field, guiField)
        {
        }

        protected override bool HideCharacters
        {
            get { return false; }
        }
    }
}
