using System.Collections;
using System.Windows.Forms;
using BELVEVEX.ConfigManager.Attributes;

namespace BELVEVEX.ConfigManager.Modules
{
    /// <summary>
    /// &lt;MenuSeparator/&gt;: a separator line between menu items.
    /// </summary>
    [ModuleType("MenuSeparator")]
    public class MenuSeparatorModule : AbstractModule
    {
        public override object BuildItem(object owner, ArrayList subItems)
        {
            return new ToolStripSeparator { Name = Id };
        }
    }
}
