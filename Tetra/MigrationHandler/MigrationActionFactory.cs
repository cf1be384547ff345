using System;
using System.Collections.Generic;
using System.Reflection;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// Finds the migration actions (the classes implementing <see cref="IMigrationAction"/>, public
    /// or not, in the loaded assemblies) by the name the rules use: the name of their
    /// <see cref="MigrationNameAttribute"/>, else their class name.
    /// </summary>
    public static class MigrationActionFactory
    {
        private static readonly object SyncRoot = new object();
        private static Dictionary<string, Type> actions;

        /// <summary>A new instance of the action named <paramref name="name"/>, or null when there is none.</summary>
        public static IMigrationAction CreateAction(string name)
        {
            Type type;
            if (string.IsNullOrEmpty(name) || !Actions.TryGetValue(name, out type))
            {
                return null;
            }
            return (IMigrationAction)Activator.CreateInstance(type, true);
        }

        /// <summary>How the action named <paramref name="name"/> is applied (<see cref="MigrationType.Field"/> without the attribute).</summary>
        public static MigrationType GetMigrationType(string name)
        {
            Type type;
            if (string.IsNullOrEmpty(name) || !Actions.TryGetValue(name, out type))
            {
                return MigrationType.Field;
            }
            MigrationNameAttribute attribute = (MigrationNameAttribute)Attribute.GetCustomAttribute(type, typeof(MigrationNameAttribute), false);
            return attribute == null ? MigrationType.Field : attribute.Type;
        }

        private static Dictionary<string, Type> Actions
        {
            get
            {
                lock (SyncRoot)
                {
                    if (actions == null)
                    {
                        actions = new Dictionary<string, Type>(StringComparer.Ordinal);
                        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                        {
                            AddActions(assembly);
                        }
                    }
                    return actions;
                }
            }
        }

        private static void AddActions(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types;
            }
            foreach (Type type in types)
            {
                if (type == null || type.IsAbstract || type.IsInterface || !typeof(IMigrationAction).IsAssignableFrom(type)
                    || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                {
                    continue;
                }
                MigrationNameAttribute attribute = (MigrationNameAttribute)Attribute.GetCustomAttribute(type, typeof(MigrationNameAttribute), false);
                actions[attribute == null ? type.Name : attribute.Name] = type;
            }
        }
    }
}
