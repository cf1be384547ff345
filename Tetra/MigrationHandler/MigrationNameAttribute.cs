using System;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// Names a migration action, so that the migration rules can call it by this name.
    /// Actions without the attribute are named by their class name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class MigrationNameAttribute : Attribute
    {
        public MigrationNameAttribute(string name, MigrationType type)
        {
            Name = name;
            Type = type;
        }

        /// <summary>The name the rules use.</summary>
        public string Name { get; private set; }

        /// <summary>How the action is applied.</summary>
        public MigrationType Type { get; private set; }
    }
}
