/*
 * Shows the given paths in a dialog: the title comes from the language resources, a list box fills
 * the form with one row per path, and a single OK button closes it with DialogResult.OK on Enter
 * or Escape.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace BELVEVEX.DL.Base
{
    /// <summary>Lists the fields (paths) that a profile would make invalid if it were applied.</summary>
    public class ProfileInvalidListFrm : Form
    {
        public ProfileInvalidListFrm(IList<string> pathList)
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__ProfileInvalidListFrm_Title");
            StartPosition = FormStartPosition.CenterParent;
            Width = 600;
            Height = 400;
            // IntegralHeight off lets the list fill the form exactly, and the horizontal scrollbar
            // shows long paths in full.
            var list = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };
            foreach (string path in pathList)
            {
                list.Items.Add(path);
            }
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The button, added last, is docked first at the bottom, so the filling list takes the
            // space above it.
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
