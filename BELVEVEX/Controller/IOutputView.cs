using System;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// A pane of the bottom area of a document window; the window passes its view events on.
    /// </summary>
    public interface IOutputView
    {
        /// <summary>Prepares the pane for the window.</summary>
        void Init(IChildWindow parent);

        /// <summary>An event of the window's views (node or field selected, content changed, document loaded).</summary>
        void OnViewEvent(object sender, EventArgs e);
    }
}
