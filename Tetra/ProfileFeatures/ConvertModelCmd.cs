/*
 * Opens the model conversion form modally and disposes it when it closes. The command is enabled
 * only for an active document that is neither SdsProfileDocument nor CustomProfileDocument. It is
 * hidden when ZeonUtility.IsZeonCodeplug returns true for the active document.
 */
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using Tetra.ProfileHandler;
using Tetra.Functional.Util;

namespace Tetra.ProfileFeatures
{
    public class ConvertModelCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            using (var frm = new ConvertModelFrm())
            {
                frm.ShowDialog();
            }
        }
        public override bool IsEnabled
        {
            get
            {
                // This check comes first so the document cast below never runs without an active
                // window.
                if (WorkbenchSingleton.Workbench.ChildWindows.Length == 0 || BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow == null)
                {
                    return false;
                }

                var doc = (IDLDocument)WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                return !(doc is SdsProfileDocument) && !(doc is CustomProfileDocument);
            }
        }
        public override bool IsVisible
        {
            get
            {
                if (null != WorkbenchSingleton.Workbench.ActiveChildWindow)
                {
                    return !ZeonUtility.IsZeonCodeplug(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument());
                }
                // With no active child window, the base class decides visibility.
                return base.IsVisible;
            }
        }
    }
}
