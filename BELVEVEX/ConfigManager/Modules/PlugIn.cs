/*
 * Turns plug-in tree XML elements into objects. BuildItems walks a node list and hands each
 * element to BuildItem. BuildItem looks up the module type registered for the element's name,
 * copies the id, class and label attributes into a new module, builds the element's children first
 * and passes them to the module. Module types are found once, by scanning loaded assemblies for
 * non-abstract AbstractModule subclasses that carry ModuleTypeAttribute; the resulting map is
 * cached under a lock. CreateObject resolves a full class name through Type.GetType and then
 * through every loaded assembly, which lets modules create commands by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using BELVEVEX.ConfigManager.Attributes;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.ConfigManager.Modules
{
    /// <summary>
    /// Creates the classes the plug-in tree names and builds its elements through the module
    /// types (classes marked with <see cref="ModuleTypeAttribute"/>).
    /// </summary>
    public static class PlugIn
    {
        #region Fields

        /// <summary>
        /// The lock guards the one-time fill of moduleTypes, which stays null until the first
        /// GetModuleTypes call; once filled, it is never rebuilt, so assemblies loaded after that
        /// first scan contribute no module types.
        /// </summary>
        private static readonly object typesLock = new object();
        private static Dictionary<string, Type> moduleTypes;

        #endregion

        #region Methods

        /// <summary>
        /// Creates an instance of the class of the full name, searched in the loaded assemblies.
        /// Throws TypeLoadException when the program has no such class.
        /// </summary>
        public static object CreateObject(string className)
        {
            Type type = FindType(className);
            if (type == null)
            {
                throw new TypeLoadException("Plug-in class not found: " + className);
            }
            // The true argument lets a non-public parameterless constructor be used; a class
            // without any parameterless constructor throws MissingMethodException, which BuildItem
            // does not catch.
            return Activator.CreateInstance(type, true);
        }

        /// <summary>The type of the full name in the loaded assemblies, or null.</summary>
        public static Type FindType(string className)
        {
            if (string.IsNullOrEmpty(className))
            {
                return null;
            }
            // For a name without an assembly part, Type.GetType searches only the calling assembly
            // and mscorlib, so the loop below covers the rest; the first assembly in load order
            // that has the name wins.
            Type type = Type.GetType(className, false);
            if (type != null)
            {
                return type;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(className, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>Builds the elements in order; elements that build nothing are left out.</summary>
        public static ArrayList BuildItems(IEnumerable elements, object owner)
        {
            ArrayList items = new ArrayList();
            foreach (object node in elements)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                {
                    continue;
                }
                object item = BuildItem(element, owner);
                if (item != null)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// Builds one element with its module type after building its sub-elements. An element
        /// naming a class the program lacks is logged and builds nothing.
        /// </summary>
        public static object BuildItem(XmlElement element, object owner)
        {
            Type moduleType;
            if (!GetModuleTypes().TryGetValue(element.Name, out moduleType))
            {
                // An element name with no module type stops the whole build with an exception,
                // unlike a missing class, which only drops that element.
                throw new XmlException("Unknown plug-in tree element: " + element.Name);
            }
            AbstractModule module = (AbstractModule)Activator.CreateInstance(moduleType, true);
            module.Id = element.GetAttribute("id");
            module.Class = element.GetAttribute("class");
            module.Label = element.GetAttribute("label");
            module.Element = element;
            try
            {
                // Sub-elements are built before their parent and with the same owner, so for
                // example a MenuItem receives its finished menu entries and separators as
                // subItems.
                return module.BuildItem(owner, BuildItems(element.ChildNodes, owner));
            }
            catch (TypeLoadException ex)
            {
                // CreateObject throws this when a class is missing; the element becomes null and
                // BuildItems leaves it out, so one absent command removes only its own menu item.
                LogManager.GetLogger("PlugIn_Logger").Error("Item {0} left out: {1}", module.Id, ex.Message);
                return null;
            }
        }

        private static Dictionary<string, Type> GetModuleTypes()
        {
            lock (typesLock)
            {
                if (moduleTypes == null)
                {
                    moduleTypes = new Dictionary<string, Type>(StringComparer.Ordinal);
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        // Only this assembly, and assemblies that reference it, can define
                        // AbstractModule subclasses, so other assemblies are skipped without
                        // loading their types.
                        if (assembly.IsDynamic || !CanHoldModules(assembly))
                        {
                            continue;
                        }
                        Type[] types;
                        try
                        {
                            types = assembly.GetTypes();
                        }
                        catch (ReflectionTypeLoadException ex)
                        {
                            // On partial load failure, Types holds null for each type that failed,
                            // which is why the loop checks for null.
                            types = ex.Types;
                        }
                        foreach (Type type in types)
                        {
                            if (type == null || !typeof(AbstractModule).IsAssignableFrom(type) || type.IsAbstract)
                            {
                                continue;
                            }
                            foreach (ModuleTypeAttribute attribute in type.GetCustomAttributes(typeof(ModuleTypeAttribute), false))
                            {
                                // The indexer overwrites, so when two classes claim the same
                                // element name, the one found later in the scan is used.
                                moduleTypes[attribute.Name] = type;
                            }
                        }
                    }
                }
                return moduleTypes;
            }
        }

        private static bool CanHoldModules(Assembly assembly)
        {
            // Assemblies are matched by simple name only, ignoring version and key.
            string ownName = typeof(PlugIn).Assembly.GetName().Name;
            if (assembly == typeof(PlugIn).Assembly)
            {
                return true;
            }
            foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
            {
                if (reference.Name == ownName)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
