// Stand-in for the CefSharp browser engine (Chromium Embedded Framework for .NET), which the help pane
// (019 HelpPane, EmptyContextMenu) embeds and which is not served here: see WinForms/ChromiumWebBrowser.cs.
using System.Collections.Generic;

namespace CefSharp
{
    /// <summary>The entries (command and label) of a browser control's context menu.</summary>
    public class MenuModel : IMenuModel
    {
        private readonly List<KeyValuePair<CefMenuCommand, string>> entries = new List<KeyValuePair<CefMenuCommand, string>>();

        /// <summary>The entries in menu order.</summary>
        public IList<KeyValuePair<CefMenuCommand, string>> Entries
        {
            get { return entries.AsReadOnly(); }
        }

        /// <summary>Adds an entry at the end.</summary>
        public void AddItem(CefMenuCommand commandId, string label)
        {
            entries.Add(new KeyValuePair<CefMenuCommand, string>(commandId, label));
        }

        /// <inheritdoc/>
        public bool Clear()
        {
            entries.Clear();
            return true;
        }

        /// <inheritdoc/>
        public bool Remove(CefMenuCommand commandId)
        {
            return entries.RemoveAll(entry => entry.Key == commandId) > 0;
        }
    }
}
