using System;
using System.Windows.Forms;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// A view inside a document window (left tree, right field view).
    /// </summary>
    public interface ISubView
    {
        /// <summary>The control showing the view.</summary>
        Control View { get; }

        /// <summary>The document window holding the view.</summary>
        IChildWindow ParentView { get; }

        /// <summary>Help topic of what the view shows now.</summary>
        string CurrHelpID { get; }

        /// <summary>True when the view's edits are not recorded for undo.</summary>
        bool DisableUndoRedo { get; }

        IClipboardHandler ClipboardHandler { get; }

        /// <summary>Raised when the view changed the document.</summary>
        event DocumentContentChangedEventHandler DocumentContentChangedEventHandler;

        /// <summary>Builds the view for the window's document.</summary>
        void Init(IChildWindow parent);

        /// <summary>Shows the document's current values again.</summary>
        void Update(object sender, EventArgs e);

        /// <summary>Writes a value still being edited into the document.</summary>
        void CommitValue();
    }
}
