// Stand-in for the CefSharp browser engine (Chromium Embedded Framework for .NET), which the help pane
// (019 HelpPane, EmptyContextMenu) embeds and which is not served here: see WinForms/ChromiumWebBrowser.cs.
namespace CefSharp
{
    /// <summary>Where a browser control's context menu was asked for.</summary>
    public class ContextMenuParams : IContextMenuParams
    {
        /// <summary>A request at the point (control coordinates).</summary>
        public ContextMenuParams(int xCoord, int yCoord)
        {
            XCoord = xCoord;
            YCoord = yCoord;
        }

        /// <inheritdoc/>
        public int XCoord { get; private set; }

        /// <inheritdoc/>
        public int YCoord { get; private set; }
    }
}
