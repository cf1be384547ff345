using System;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// Clipboard commands of a view (the Edit menu and the keys act on the active view's handler).
    /// </summary>
    public interface IClipboardHandler
    {
        bool EnableCopy { get; }

        bool EnablePaste { get; }

        void Copy(object sender, EventArgs e);

        void Paste(object sender, EventArgs e);
    }
}
