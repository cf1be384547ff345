/*
 * Configuration module registered as DeviceManager that builds its item by creating an instance of
 * the configured Class through PlugIn.
 */
using System.Collections;
using BELVEVEX.ConfigManager;
using BELVEVEX.ConfigManager.Modules;
using BELVEVEX.ConfigManager.Attributes;


namespace Tetra.Comm.Proxy
{    
    [ModuleType("DeviceManager")]
    public class DeviceManagerModule : AbstractModule
    {
        public override object BuildItem(object owner, ArrayList subItems)
        {
            return PlugIn.CreateObject(Class);
        }
    }
}
