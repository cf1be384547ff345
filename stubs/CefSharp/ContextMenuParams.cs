// Stand-in for the CefSharp browser engine (Chromium Embedded Framework for .NET), which the help pane
// (019 HelpPane, EmptyContextMenu) embeds and which is not served here: see WinForms/ChromiumWebBrowser.cs.
namespace CefSharp
{
    /// <summary>Where a browser control's context menu was asked for.</summary>
    public class ContextMenuParams : IContextMenuParams
    {
    }
}
