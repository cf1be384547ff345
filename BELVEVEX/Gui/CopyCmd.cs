using System;
using BELVEVEX.Base;
using BELVEVEX.Controller;

namespace BELVEVEX.Gui
{
    /// <summary>Edit > Copy: hands on to the clipboard handler of the active window's active view.</summary>
    public class CopyCmd : AbstractMenuCommand
    {
        public override bool IsEnabled
        {
            get
            {
                // Enabled only while an active clipboard handler exists and allows copying; it is
                // read at each query, not stored.
                IClipboardHandler handler = PasteCmd.ActiveClipboardHandler;
                return handler != null && handler.EnableCopy;
            }
            set { base.IsEnabled = value; }
        }

        public override void Run()
        {
            IClipboardHandler handler = PasteCmd.ActiveClipboardHandler;
            // Checked again because the active view can change after the menu was enabled.
            if (handler != null && handler.EnableCopy)
            {
                handler.Copy(this, EventArgs.Empty);
            }
        }
    }
}
