using System;
using System.Windows.Forms;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// Base of the panes (tab pages) of the bottom area of a document window: it keeps the window
    /// and hands the window's events to <see cref="HandleEvent"/> when <see cref="IsApplicableEvent"/>.
    /// </summary>
    public class OutputView : TabPage, IOutputView
    {
        private bool shown = true;

        /// <summary>The document window of the pane.</summary>
        public IChildWindow ParentView { get; private set; }

        /// <summary>
        /// Whether the pane is shown: a pane hides itself in <see cref="Init"/> (e.g. one for another
        /// role), and the window then gives it no tab. Kept here, as a tab page's own Visible keeps
        /// nothing under Mono.
        /// </summary>
        public new bool Visible
        {
            get { return shown; }
            set
            {
                shown = value;
                base.Visible = value;
            }
        }

        /// <summary>The document window of the pane as the workbench's window class (null for another kind).</summary>
        public BELVEVEX.Gui.ChildFrame CPSWindow
        {
            get { return ParentView as BELVEVEX.Gui.ChildFrame; }
        }

        public virtual void Init(IChildWindow parent)
        {
            ParentView = parent;
        }

        public void OnViewEvent(object sender, EventArgs e)
        {
            if (IsApplicableEvent(sender, e))
            {
                HandleEvent(sender, e);
            }
        }

        /// <summary>Tells the window that the pane changed its document.</summary>
        public void NotifyContentChange()
        {
            if (ParentView != null)
            {
                ParentView.NotifyContentChange();
            }
        }

        /// <summary>Whether the pane handles the event; no event by default.</summary>
        protected virtual bool IsApplicableEvent(object sender, EventArgs e)
        {
            return false;
        }

        /// <summary>Handles an applicable event: by default the pane refreshes its content.</summary>
        protected virtual void HandleEvent(object sender, EventArgs e)
        {
            Refresh();
        }
    }
}
