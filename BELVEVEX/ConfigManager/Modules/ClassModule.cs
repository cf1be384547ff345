using System.Collections;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager.Attributes;

namespace BELVEVEX.ConfigManager.Modules
{
    /// <summary>
    /// &lt;Class class="Ns.Type"/&gt;: an instance of the class; a command gets the owner when one is given.
    /// </summary>
    [ModuleType("Class")]
    public class ClassModule : AbstractModule
    {
        public override object BuildItem(object owner, ArrayList subItems)
        {
            object item = PlugIn.CreateObject(Class);
            ICommand command = item as ICommand;
            if (command != null && owner != null)
            {
                command.Owner = owner;
            }
            return item;
        }
    }
}
