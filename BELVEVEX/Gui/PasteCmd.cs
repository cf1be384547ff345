using System;
using BELVEVEX.Base;
using BELVEVEX.Controller;

namespace BELVEVEX.Gui
{
    /// <summary>Edit > Paste: hands on to the clipboard handler of the active window's active view.</summary>
    public class PasteCmd : AbstractMenuCommand
    {
        /// <summary>The clipboard handler of the active view; null without a window or when the view offers none.</summary>
        internal static IClipboardHandler ActiveClipboardHandler
        {
            get
            {
                IChildWindow window = WorkbenchSingleton.Workbench == null ? null : WorkbenchSingleton.Workbench.ActiveChildWindow;
                return window == null || window.ActiveView == null ? null : window.ActiveView.ClipboardHandler;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                IClipboardHandler handler = ActiveClipboardHandler;
                return handler != null && handler.EnablePaste;
            }
            set { base.IsEnabled = value; }
        }

        public override void Run()
        {
            IClipboardHandler handler = ActiveClipboardHandler;
            if (handler != null && handler.EnablePaste)
            {
                handler.Paste(this, EventArgs.Empty);
            }
        }
    }
}
