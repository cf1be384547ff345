/*
 * Takes back the active document's last change and notifies the window; the menu item is enabled
 * only when a child window exists, its active view allows undo and redo, and the document can
 * undo.
 */
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui
{
    /// <summary>Edit > Undo: takes back the last change of the active document.</summary>
    public class UndoCmd : AbstractMenuCommand
    {
        public override bool IsEnabled
        {
            get
            {
                IChildWindow window = WorkbenchSingleton.Workbench == null ? null : WorkbenchSingleton.Workbench.ActiveChildWindow;
                return window != null && !window.ActiveView.DisableUndoRedo && window.GetDocument().CanUndo;
            }
            set { base.IsEnabled = value; }
        }

        public override void Run()
        {
            IChildWindow window = WorkbenchSingleton.Workbench.ActiveChildWindow;
            // The value still being edited is committed first, so CanUndo and Undo see the
            // document after that edit.
            window.ActiveView.CommitValue();
            IDLDocument document = window.GetDocument();
            if (document.CanUndo)
            {
                document.Undo();
                window.NotifyContentChange();
            }
        }
    }
}
