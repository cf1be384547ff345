// Stand-in for the CefSharp browser engine (Chromium Embedded Framework for .NET), which the help pane
// (019 HelpPane, EmptyContextMenu) embeds and which is not served here: see WinForms/ChromiumWebBrowser.cs.
namespace CefSharp
{
    /// <summary>The commands of the browser's own context menu.</summary>
    public enum CefMenuCommand
    {
        /// <summary>Loads the page again.</summary>
        Reload = 102,

        /// <summary>Shows the page's source instead of its text.</summary>
        ViewSource = 132
    }
}
