// Stand-in for the CefSharp browser engine (Chromium Embedded Framework for .NET), which the help pane
// (019 HelpPane, EmptyContextMenu) embeds and which is not served here: see WinForms/ChromiumWebBrowser.cs.
namespace CefSharp
{
    /// <summary>A browser control: loads an address and shows the page.</summary>
    public interface IWebBrowser
    {
        /// <summary>The address last loaded.</summary>
        string Address { get; }

        /// <summary>Loads the page at the address (a local path or a file:// URL; about:blank clears).</summary>
        void Load(string url);
    }
}
