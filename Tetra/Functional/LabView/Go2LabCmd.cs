/*
 * Menu command that leaves the normal configuration view for the lab view. It stores the first
 * field listed in the active window's right view as that window's last lab GUI path, then runs
 * LabModeCmd. The command is enabled only for a window that is not already a lab view and has a
 * selected tree node whose XML has child nodes. If the window has a document, that document must
 * also be unlocked and must not have any of the three profile file extensions. Run reports every
 * failure as CCustomException: its own ones pass through, and any other exception is wrapped with
 * code LV0000.
 */
using System.IO;
using BELVEVEX.Base;
using BELVEVEX.Tetra.CP.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.ProfileHandler;

namespace Tetra.Functional.LabView
{
    class Go2LabCmd : AbstractMenuCommand
    {
        public const string FileExt = ".prl";

        public override void Run()
        {
            try
            {
                var activeWnd = WorkbenchSingleton.Workbench.ActiveChildWindow;
                // Running from a window that is already a lab view is reported with code LV0001.
                if (activeWnd.IsLabView)
                {
                    throw new CCustomException(LVErrorCode.LV0001_Go2LabHappenInLabView.ToString(), "Error! Go to lab in lab view");
                }

                string fullPath = string.Empty;
                // With no current fields an empty path is stored.
                if (activeWnd.RightView.CurrentFields.Count > 0)
                {
                    fullPath = activeWnd.RightView.CurrentFields[0];
                }
                LabSwitchStatusBag.SetLastLabGuiPath(activeWnd, fullPath);
                new LabModeCmd().Run();
            }
            catch (CCustomException)
            {
                // Exceptions that already carry a code are rethrown as they are, so only other
                // exceptions get the LV0000 wrapper.
                throw;
            }
            catch (System.Exception ex)
            {
                throw new CCustomException(LVErrorCode.LV0000_FailedWhenGo2Lab.ToString(), "Failed when go to lab", ex);
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // No active child window disables the command.
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                    {
                        return false;
                    }
                    var doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                    if (doc != null)
                    {
                        if (doc.IsLocked)
                        {
                            return false;
                        }

                        // Both sides are lowercased with the invariant culture, so the extension
                        // match ignores case.
                        if (Path.GetExtension(doc.ArchFilePath).ToLowerInvariant().Equals(ProfileHandlerFactory.ProfileFileExt.ToLowerInvariant())
                            || Path.GetExtension(doc.ArchFilePath).ToLowerInvariant().Equals(ProfileHandlerFactory.SdsProfileFileExt.ToLowerInvariant()) //short data profile
                            || Path.GetExtension(doc.ArchFilePath).ToLowerInvariant().Equals(ProfileHandlerFactory.CustomProfileFileExt.ToLowerInvariant()))
                        {
                            return false;
                        }
                    }

                    //deactivate when selected node doesn't have child node
                    var selectedNode = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode;
                    // The command is disabled when nothing is selected or the selected node's XML
                    // has no children.
                    if (selectedNode != null && selectedNode.NodeXml.ChildNodes.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public override bool IsVisible
        {
            get
            {
                try
                {
                    // Any exception, such as from a missing active window, hides the command.
                    return !WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView && TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {                  
                    return false;
                }
            }
        }
    }
}
