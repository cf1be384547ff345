using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELVEVEX.ResourceManager
{
    /// <summary>
    /// An item of the workbench's status bar (plug-in tree path "/Workbench/StatusBar").
    /// </summary>
    public interface IStatusBarCommand
    {
        /// <summary>Text shown in the status bar.</summary>
        string Text { get; }

        /// <summary>Picture shown in the status bar.</summary>
        Image Picture { get; }

        /// <summary>Tip shown over the item.</summary>
        string ToolTip { get; }

        /// <summary>Raised when text or picture changed, so the status bar redraws the item.</summary>
        event EventHandler StatusUpdateEventHandler;

        /// <summary>Called when the user clicks the item.</summary>
        void OnMouseDown(MouseEventArgs e);
    }
}
