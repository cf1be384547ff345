/*
 * Copies the GUI path of the field selected in the active child window to the clipboard. Run does
 * the copy. IsVisible and IsEnabled are worked out from the current workbench state, so the
 * command only appears for the Lab role and only acts when a field is selected in an unlocked
 * document.
 */
namespace Tetra.Functional.Basic
{
    using System;
    using System.Windows.Forms;
    using BELVEVEX.Base;
    using BELVEVEX.DL.Interface;    
    using BELVEVEX.GuiLayout;
    using Pritatro.Common.Communication.TetraUtility;
    using Tetra.Functional.Constants;

    class CopyFieldPathCmd:AbstractMenuCommand
    {
        public override void Run()
        {
            try
            {
                string currentFieldPath = string.Empty;
                // In a lab view the inner path is converted to the output path form first, so the
                // clipboard holds the output form there and the raw GUI path everywhere else.
                currentFieldPath = WorkbenchSingleton.Workbench.ActiveChildWindow.GetCurrentFieldGuiPath();
                if (WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                {
                    currentFieldPath = LayOutCons.InnerDLPath2OutputDLPath(currentFieldPath);
                }
                DataObject dataObject = new DataObject();
                dataObject.SetData(currentFieldPath);
                Clipboard.SetDataObject(dataObject);
                WorkbenchSingleton.Workbench.Update(null, null);

            }
            catch (CCustomException)
            {
                // Application errors that are already CCustomException pass through unchanged. Any
                // other exception is wrapped with the CopyFieldPathErr code, and the original is
                // kept as the inner exception.
                throw;
            }
            catch (Exception e)
            {
                throw new CCustomException(TetraErrorCode.CopyFieldPathErr.ToString(), "Failed to copy gui path", e);
            }
        }
        public override bool IsVisible
        {
            get
            {
                // Visible only when there is an active window, its document is not locked and the
                // user is in the Lab role. A null document skips the lock check.
                if (WorkbenchSingleton.Workbench.ActiveChildWindow!=null)
                {
                    IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                    if (doc!=null && doc.IsLocked)//Locked mode 
                    {
                        return false;
                    }

                    //Copy function for Lab mode only if the role is 'Lab'
                    if (TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            set
            {
                base.IsVisible = value;
            }
        }
        public override bool IsEnabled
        {
            get
            {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
                    IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                    if (doc != null && doc.IsLocked)//Locked mode 
                    {
                        return false;
                    }

                   // Requires at least one current field in the right view. As in the lock check
                   // above, a null document does not disable the command here.
                   if(WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.CurrentFields.Count==0)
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
