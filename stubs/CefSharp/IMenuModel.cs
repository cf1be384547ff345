// Stand-in for the CefSharp browser engine (Chromium Embedded Framework for .NET), which the help pane
// (019 HelpPane, EmptyContextMenu) embeds and which is not served here: see WinForms/ChromiumWebBrowser.cs.
namespace CefSharp
{
    /// <summary>The entries of a context menu, which a handler may change before it is shown.</summary>
    public interface IMenuModel
    {
        /// <summary>Removes every entry.</summary>
        bool Clear();

        /// <summary>Removes the entry of the command; false when there is none.</summary>
        bool Remove(CefMenuCommand commandId);
    }
}
