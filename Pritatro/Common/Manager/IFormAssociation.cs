using System.Windows.Forms;

namespace Pritatro.Common.Manager
{
    /// <summary>
    /// Extends a window of the workbench from outside: registered in the plug-in tree, it hooks the
    /// window's events and sees the window's messages.
    /// </summary>
    public interface IFormAssociation
    {
        /// <summary>Hooks the events of the window (closing, drag-drop, title...).</summary>
        void RegesterFormEvent(Form form);

        /// <summary>Sees each message of the window before the window handles it.</summary>
        void WndProc(ref Message m);
    }
}
