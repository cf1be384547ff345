using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using Tetra.Functional.Util;

namespace Pritatro.Common.Manager
{
    /// <summary>File > Save As: writes the document of the active window to a codeplug archive the user picks.</summary>
    public class FileSaveAsCmd : FileSaveCmd
    {
        public override void Run()
        {
            IChildWindow window = WorkbenchSingleton.Workbench.ActiveChildWindow;
            if (window == null)
            {
                return;
            }
            window.ActiveView.CommitValue();
            IDLDocument document = window.GetDocument();
            if (FileSaveUtility.CheckBeforeSaving(document, true))
            {
                SaveDocument(document, true);
            }
        }
    }
}
