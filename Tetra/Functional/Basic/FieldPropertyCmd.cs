/*
 * A menu command that brings the field property panel to the front of the active window's bottom
 * views. IsVisible limits it to Lab users outside lab views and unlocked documents; IsEnabled
 * needs an unlocked document with at least one current field. Run checks both before acting.
 */
using BELVEVEX.Base;

namespace Tetra.Functional.Basic
{
    using System.Windows.Forms;
    using BELVEVEX.Controller;

    internal class FieldPropertyCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            // Because Run repeats these checks, invoking it directly while hidden or disabled does
            // nothing.
            if (!IsVisible || !IsEnabled)
            {
                return;
            }

            // Only the first FieldPropertyView found is shown: the bottom area is unhidden first,
            // then the view's parent, taken to be a TabControl, selects it.
            foreach (IOutputView outputView in WorkbenchSingleton.Workbench.ActiveChildWindow.OutputWindowList)
            {
                FieldPropertyView view = outputView as FieldPropertyView;
                if (view != null)
                {
                    WorkbenchSingleton.Workbench.ActiveChildWindow.BottomViewHided = false;
                    (view.Parent as TabControl).SelectedTab = view;
                    return;
                }
            }
        }

        public override bool IsVisible
        {
            get
            {
                // A locked document hides the command for every role; otherwise it shows only for
                // Lab users whose active window is not a lab view.
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() != null &&
                        WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsLocked)
                    {
                        return false;
                    }

                    if (TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                    {
                        if (WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }                        
                    }
                    else
                    {
                        return false;
                    }             
                }

                return false;
            }

            // The setter forwards to the base, but the getter above computes its answer and never
            // reads that stored value.
            set
            {
                base.IsVisible = value;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // IsEnabled does not check the role; only IsVisible does.
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() != null &&
                        WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsLocked)
                    {
                        return false;
                    }

                    // With no current field in the right view there is nothing to show, so the
                    // command is disabled.
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.CurrentFields.Count == 0)
                    {
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

    }
}
