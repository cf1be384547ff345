/*
 * Lazily finds and creates the single AccountManager subclass whose Export attribute names
 * AccountManager as its contract, searching this assembly and every "*Account*.dll" in its folder.
 * The getter composes on first read under a lock, and the setter replaces the cached instance
 * under the same lock; setting null makes the next read compose again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace BELVEVEX.ComFeature.Basic.Account
{
    /// <summary>
    /// Finds the edition's account manager the way it exports itself: the one class marked with
    /// MEF's [Export(typeof(AccountManager))], in the program or in an "*Account*.dll" beside it.
    /// </summary>
    public static class AccountManagerSingleton
    {
        #region Fields

        /// <summary>
        /// Attributes are matched by this full name, not by type.
        /// </summary>
        private const string ExportAttributeName = "System.ComponentModel.Composition.ExportAttribute";
        private static readonly object composeLock = new object();
        private static AccountManager accountManager;

        #endregion

        #region Properties

        /// <summary>The exported account manager, found and created on first use.</summary>
        public static AccountManager AccountManager
        {
            get
            {
                lock (composeLock)
                {
                    // If Compose throws, the field stays null and the next read tries again.
                    if (accountManager == null)
                    {
                        accountManager = Compose();
                    }
                    return accountManager;
                }
            }
            set
            {
                lock (composeLock)
                {
                    accountManager = value;
                }
            }
        }

        #endregion

        #region Methods

        private static AccountManager Compose()
        {
            List<Assembly> assemblies = new List<Assembly>();
            Assembly program = typeof(AccountManagerSingleton).Assembly;
            assemblies.Add(program);
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(program.Location), "*Account*.dll"))
            {
                // LoadFrom loads each matching file from its path; every file found adds its types
                // to the search.
                assemblies.Add(Assembly.LoadFrom(file));
            }
            List<Type> exports = new List<Type>();
            foreach (Assembly assembly in assemblies)
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if (!type.IsAbstract && typeof(AccountManager).IsAssignableFrom(type) && IsExportedAsAccountManager(type))
                    {
                        exports.Add(type);
                    }
                }
            }
            // Both zero and several matches throw; two editions' account DLLs side by side, for
            // example, give "found 2".
            if (exports.Count != 1)
            {
                throw new InvalidOperationException(string.Format("Expected one export of AccountManager, found {0}", exports.Count));
            }
            // The true argument allows a non-public parameterless constructor.
            return (AccountManager)Activator.CreateInstance(exports[0], true);
        }

        private static bool IsExportedAsAccountManager(Type type)
        {
            foreach (CustomAttributeData attribute in CustomAttributeData.GetCustomAttributes(type))
            {
                // Only the last constructor argument is compared, which covers both Export(Type)
                // and Export(string, Type), since the contract type comes last in each.
                if (attribute.Constructor.DeclaringType.FullName == ExportAttributeName
                    && attribute.ConstructorArguments.Count > 0
                    && Equals(attribute.ConstructorArguments[attribute.ConstructorArguments.Count - 1].Value, typeof(AccountManager)))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
