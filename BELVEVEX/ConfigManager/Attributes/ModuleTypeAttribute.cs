using System;

namespace BELVEVEX.ConfigManager.Attributes
{
    /// <summary>
    /// Names the plug-in tree element that a module class builds (e.g. [ModuleType("DeviceManager")]).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ModuleTypeAttribute : Attribute
    {
        public ModuleTypeAttribute(string name)
        {
            Name = name;
        }

        /// <summary>Element name in the plug-in tree.</summary>
        public string Name { get; private set; }
    }
}
