/*
 * Switches the active lab window's value display to decimal. The pending value is committed, the
 * Decimal formatter is stored for that window in LabSwitchStatusBag, and the right view is
 * rebuilt. IsChecked reports whether decimal is the stored format, and IsEnabled requires an
 * active window in lab view.
 */
using System;
using BELVEVEX.Base;

namespace Tetra.Functional.LabView
{
    class Convert2DecimalCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch { return false; }
            }
        }

        public override void Run()
        {
            var rightView = WorkbenchSingleton.Workbench.ActiveChildWindow.RightView as LabRightView;
            // The pending edit is committed before the formatter changes, so it survives the
            // rebuild.
            rightView.CommitValue();

            // The setting is per child window, and Init then redraws the values in decimal.
            LabSwitchStatusBag.SetFormatterType(WorkbenchSingleton.Workbench.ActiveChildWindow, FormatterType.Decimal);
            WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.Init(WorkbenchSingleton.Workbench.ActiveChildWindow);
            WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
        }

        public override bool IsChecked
        {
            get
            {
                // The menu tick follows the formatter stored for whichever window is active.
                return LabSwitchStatusBag.GetFormatterType(WorkbenchSingleton.Workbench.ActiveChildWindow) == FormatterType.Decimal;
            }
        }
        public override bool IsEnabled
        {
            get
            {
                // The command needs an active window in lab view on top of the base enabling rule.
                return base.IsEnabled
                    && WorkbenchSingleton.Workbench.ActiveChildWindow != null
                    && WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView;
            }
        }
    }
}
