/*
 * Menu command that switches the active lab view to hexadecimal display. Run commits the right
 * view's pending edit, stores the Hex formatter for the window in LabSwitchStatusBag, then calls
 * Init on the right view and notifies the window of the content change. IsChecked reads the same
 * bag, so the check mark follows whatever formatter is stored for the window.
 */
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.CP.Utility;

namespace Tetra.Functional.LabView
{
    class Convert2HexCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                try
                {
                    // If the role lookup throws, the command is hidden instead of the exception
                    // leaving the property getter.
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch 
                {                  
                    return false;
                }
            }
        }

        public override void Run()
        {
            LabRightView rv = WorkbenchSingleton.Workbench.ActiveChildWindow.RightView as LabRightView;
            // The pending edit is committed while the old formatter is still stored.
            rv.CommitValue();
            LabSwitchStatusBag.SetFormatterType(WorkbenchSingleton.Workbench.ActiveChildWindow, FormatterType.Hex);
            // Init rebuilds the right view from the window after the new formatter type has been
            // stored.
            WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.Init(WorkbenchSingleton.Workbench.ActiveChildWindow);
            WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
        }

        public override bool IsChecked
        {
            get
            {                
                return LabSwitchStatusBag.GetFormatterType(WorkbenchSingleton.Workbench.ActiveChildWindow) == FormatterType.Hex;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // Enabled only when there is an active child window and it is in lab view.
                return base.IsEnabled && WorkbenchSingleton.Workbench.ActiveChildWindow != null && WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView;
            }
        }

    }
}
