using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.ProfileHandler
{
    /// <summary>Lists the GUI paths of the fields a tracked field of a custom profile stands for.</summary>
    public class CustomProfileFieldsViewFrm : Form
    {
        public CustomProfileFieldsViewFrm(IList<string> guiPaths)
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_CustomProfileListView_ShowDetails");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 300);
            ListBox list = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
            list.Items.AddRange((guiPaths ?? new List<string>()).Cast<object>().ToArray());
            Controls.Add(list);
        }
    }
}
