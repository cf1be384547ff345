using BELVEVEX.Base;
using BELVEVEX.Controller;

namespace Pritatro.Common.Manager
{
    /// <summary>File > Close: closes the active document window (its association asks to save changes).</summary>
    public class FileCloseCmd : AbstractMenuCommand
    {
        public override bool IsEnabled
        {
            get { return WorkbenchSingleton.Workbench != null && WorkbenchSingleton.Workbench.ActiveChildWindow != null; }
            set { base.IsEnabled = value; }
        }

        public override void Run()
        {
            IChildWindow window = WorkbenchSingleton.Workbench.ActiveChildWindow;
            if (window != null)
            {
                window.Close();
            }
        }
    }
}
