using System;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// Clipboard commands of a view (the Edit menu and the keys act on the active view's handler).
    /// </summary>
    public interface IClipboardHandler
    {
        bool EnableCopy { get; }

        bool EnableCut { get; }

        bool EnablePaste { get; }

        bool EnableDelete { get; }

        void Copy(object sender, EventArgs e);

        void Cut(object sender, EventArgs e);

        void Paste(object sender, EventArgs e);

        void Delete(object sender, EventArgs e);
    }
}
