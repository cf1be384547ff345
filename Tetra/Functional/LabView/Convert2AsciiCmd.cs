/*
 * Switches the active lab window's value display to ASCII. Run commits the right view's pending
 * value and warns the user. It then stores the Ascii formatter for the active window in
 * LabSwitchStatusBag, rebuilds the right view and signals a content change. IsChecked reads the
 * same stored formatter, and IsEnabled requires an active window in lab view.
 */
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;

namespace Tetra.Functional.LabView
{
    class Convert2AsciiCmd : AbstractMenuCommand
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
            // The pending edit is committed before the formatter changes, so it is not lost when
            // the right view is rebuilt.
            rightView.CommitValue();
            new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_LabView_Ascii_WarnMessage"))
                .Show(WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The formatter is stored per child window, so other open documents keep their own
            // format.
            LabSwitchStatusBag.SetFormatterType(WorkbenchSingleton.Workbench.ActiveChildWindow, FormatterType.Ascii);
            // Init rebuilds the right view so existing values are shown with the new formatter.
            WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.Init(WorkbenchSingleton.Workbench.ActiveChildWindow);
            WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
        }

        public override bool IsChecked
        {
            get
            {
                // The menu tick follows the stored formatter of whichever window is active.
                return LabSwitchStatusBag.GetFormatterType(WorkbenchSingleton.Workbench.ActiveChildWindow) == FormatterType.Ascii;
            }
        }
        public override bool IsEnabled
        {
            get
            {
                // The command needs an active window that is in lab view, on top of the base
                // enabling rule.
                return base.IsEnabled
                    && WorkbenchSingleton.Workbench.ActiveChildWindow != null
                    && WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView;
            }
        }
    }
}
