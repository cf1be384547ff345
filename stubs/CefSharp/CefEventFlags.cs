// Stand-in for the CefSharp browser engine (Chromium Embedded Framework for .NET), which the help pane
// (019 HelpPane, EmptyContextMenu) embeds and which is not served here: see WinForms/ChromiumWebBrowser.cs.
using System;

namespace CefSharp
{
    /// <summary>Keys and mouse buttons down when a menu command was picked.</summary>
    [Flags]
    public enum CefEventFlags
    {
        /// <summary>The left mouse button.</summary>
        LeftMouseButton = 1 << 4
    }
}
