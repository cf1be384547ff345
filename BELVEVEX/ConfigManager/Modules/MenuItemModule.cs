using System.Collections;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager.Attributes;

namespace BELVEVEX.ConfigManager.Modules
{
    /// <summary>
    /// &lt;MenuItem id="…" label="key" class="Ns.Command" shortcut="Ctrl+O" icon="name"&gt;sub-items&lt;/MenuItem&gt;:
    /// a menu item running the command (which gets the owner), or a sub-menu of its sub-items.
    /// An item with neither a command nor sub-items is left out.
    /// </summary>
    [ModuleType("MenuItem")]
    public class MenuItemModule : AbstractModule
    {
        public override object BuildItem(object owner, ArrayList subItems)
        {
            ICommand command = null;
            if (!string.IsNullOrEmpty(Class))
            {
                command = (ICommand)PlugIn.CreateObject(Class);
                if (owner != null)
                {
                    command.Owner = owner;
                }
            }
            subItems = TrimSeparators(subItems);
            if (command == null && subItems.Count == 0)
            {
                return null;
            }
            MenuCommandItem item = new MenuCommandItem(Id, Label, command, subItems);
            string shortcut = Element == null ? string.Empty : Element.GetAttribute("shortcut");
            if (shortcut.Length > 0)
            {
                item.ShortcutKeys = (Keys)new KeysConverter().ConvertFromInvariantString(shortcut);
            }
            string icon = Element == null ? string.Empty : Element.GetAttribute("icon");
            if (icon.Length > 0)
            {
                item.Image = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetBitmap(icon);
            }
            return item;
        }

        /// <summary>
        /// Drops the separators that would show at the start or end of the menu or next to
        /// another separator (their neighbours were left out of the program).
        /// </summary>
        private static ArrayList TrimSeparators(ArrayList subItems)
        {
            ArrayList items = new ArrayList();
            foreach (object subItem in subItems)
            {
                bool isSeparator = subItem is ToolStripSeparator;
                if (isSeparator && (items.Count == 0 || items[items.Count - 1] is ToolStripSeparator))
                {
                    continue;
                }
                items.Add(subItem);
            }
            if (items.Count > 0 && items[items.Count - 1] is ToolStripSeparator)
            {
                items.RemoveAt(items.Count - 1);
            }
            return items;
        }
    }
}
