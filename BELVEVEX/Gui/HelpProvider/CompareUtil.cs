using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui.HelpProvider
{
    /// <summary>The document windows while two codeplugs are compared side by side.</summary>
    public static class CompareUtil
    {
        /// <summary>The document window that shows <paramref name="doc"/>; null when none.</summary>
        public static IChildWindow FindChildWindowByDocument(IDLDocument doc)
        {
            return WorkbenchSingleton.Workbench.ChildWindows.FirstOrDefault(w => w.GetDocument() == doc);
        }

        /// <summary>Minimises and disables every document window except <paramref name="shown"/>.</summary>
        public static void HideOtherDocument(IList<IChildWindow> shown)
        {
            foreach (IChildWindow window in WorkbenchSingleton.Workbench.ChildWindows.Where(w => !shown.Contains(w)))
            {
                Form form = window as Form;
                if (form != null)
                {
                    form.WindowState = FormWindowState.Minimized;
                    form.Enabled = false;
                }
            }
        }

        /// <summary>Enables every document window again (undoes <see cref="HideOtherDocument"/>).</summary>
        public static void EnableAllChildWindows()
        {
            foreach (Form form in WorkbenchSingleton.Workbench.ChildWindows.OfType<Form>())
            {
                form.Enabled = true;
            }
        }
    }
}
