using System.Collections.Generic;
using CefSharp;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Implements IContextMenuHandler to provide an empty context
    /// menu when right clicking on the help window.
    /// </summary>
    class EmptyContextMenu : IContextMenuHandler
    {
        /// <summary>
        /// Give our custom context menu
        /// </summary>
        /// <param name="browserControl"></param>
        /// <param name="browser"></param>
        /// <param name="frame"></param>
        /// <param name="parameters"></param>
        /// <param name="model"></param>
        void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            // Clearing the model removes every default entry, so no menu is shown when the help
            // page is right-clicked.
            model.Clear();
            // Clear has already emptied the model, so this removal finds no entry; it only keeps
            // View Source out if the Clear call is ever taken away.
            model.Remove(CefMenuCommand.ViewSource);
        }

        /// <summary>
        /// Implement custom command handling
        /// </summary>
        /// <param name="browserControl"></param>
        /// <param name="browser"></param>
        /// <param name="frame"></param>
        /// <param name="parameters"></param>
        /// <param name="commandId"></param>
        /// <param name="eventFlags"></param>
        /// <returns></returns>
        bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            // Returning false leaves command handling to the browser; with an empty model, no
            // command can be picked anyway.
            return false;
        }
        
        /// <summary>
        /// Called when the context menu is dismissed irregardless of whether the menu was NULL or not
        /// </summary>
        /// <param name="browserControl"></param>
        /// <param name="browser"></param>
        /// <param name="frame"></param>
        void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        /// <summary>
        /// Call RunContextMenu to cancel showing it 
        /// </summary>
        /// <param name="browserControl"></param>
        /// <param name="browser"></param>
        /// <param name="frame"></param>
        /// <param name="parameters"></param>
        /// <param name="model"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
           // Returning false lets the browser show the menu itself, and with the cleared model
           // that menu has no items.
           return false;
        }
    }
}
