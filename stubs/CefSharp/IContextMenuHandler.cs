// Stand-in for the CefSharp browser engine (Chromium Embedded Framework for .NET), which the help pane
// (019 HelpPane, EmptyContextMenu) embeds and which is not served here: see WinForms/ChromiumWebBrowser.cs.
namespace CefSharp
{
    /// <summary>Lets the host change, show or handle the context menu of a browser control.</summary>
    public interface IContextMenuHandler
    {
        /// <summary>Called before the menu is shown; the handler may change the model.</summary>
        void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);

        /// <summary>Called when a command is picked; true when the handler carried it out.</summary>
        bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);

        /// <summary>Called when the menu is closed, whether or not it was shown.</summary>
        void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame);

        /// <summary>True when the handler shows the menu itself; false lets the browser show it.</summary>
        bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }
}
