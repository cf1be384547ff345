/*
 * Reapplies the active document's last undone change and notifies the window; the menu item is
 * enabled only when a child window exists, its active view allows undo and redo, and the document
 * can redo.
 */
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui
{
    /// <summary>Edit > Redo: makes again the change of the active document that Undo took back.</summary>
    public class RedoCmd : AbstractMenuCommand
    {
        public override bool IsEnabled
        {
            get
            {
                IChildWindow window = WorkbenchSingleton.Workbench == null ? null : WorkbenchSingleton.Workbench.ActiveChildWindow;
                return window != null && !window.ActiveView.DisableUndoRedo && window.GetDocument().CanRedo;
            }
            set { base.IsEnabled = value; }
        }

        public override void Run()
        {
            IChildWindow window = WorkbenchSingleton.Workbench.ActiveChildWindow;
            IDLDocument document = window.GetDocument();
            if (document.CanRedo)
            {
                document.Redo();
                // The window is notified only when a redo actually ran; nothing changes otherwise.
                window.NotifyContentChange();
            }
        }
    }
}
