using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.DL
{
    /// <summary>
    /// Finds the code methods a codeplug definition names (constraints, transforms, virtual handlers):
    /// public or non-public static methods of the loaded assemblies, by method name or "Class.Method".
    /// Method names are unique in the constraint, transform and virtual-value classes, so the name is
    /// enough; where a name has overloads the one whose first parameter accepts the node is taken.
    /// </summary>
    public static class MethodBinder
    {
        private static readonly ILog Log = LogManager.GetLogger("MethodBinder");
        private static readonly object SyncRoot = new object();
        private static Dictionary<string, List<MethodInfo>> byName;
        private static readonly Dictionary<string, MethodInfo> Cache = new Dictionary<string, MethodInfo>();

        /// <summary>
        /// The static method called <paramref name="name"/> whose first parameter accepts
        /// <paramref name="nodeType"/> and which takes <paramref name="parameterCount"/> parameters; null when none.
        /// </summary>
        public static MethodInfo Find(string name, Type nodeType, int parameterCount)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            string key = name + "|" + nodeType.FullName + "|" + parameterCount;
            lock (SyncRoot)
            {
                MethodInfo found;
                if (Cache.TryGetValue(key, out found))
                {
                    return found;
                }
                EnsureIndex();
                string className = null;
                string methodName = name;
                int dot = name.LastIndexOf('.');
                if (dot > 0)
                {
                    className = name.Substring(0, dot);
                    methodName = name.Substring(dot + 1);
                }
                List<MethodInfo> candidates;
                if (byName.TryGetValue(methodName, out candidates))
                {
                    found = candidates.FirstOrDefault(m => Fits(m, className, nodeType, parameterCount));
                }
                if (found == null)
                {
                    Log.Error("No method {0} for {1} with {2} parameter(s)", name, nodeType.Name, parameterCount);
                }
                Cache[key] = found;
                return found;
            }
        }

        private static bool Fits(MethodInfo m, string className, Type nodeType, int parameterCount)
        {
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length != parameterCount || ps.Length == 0 || !ps[0].ParameterType.IsAssignableFrom(nodeType))
            {
                return false;
            }
            return className == null || m.DeclaringType.Name == className || m.DeclaringType.FullName == className
                || m.DeclaringType.FullName.EndsWith("." + className, StringComparison.Ordinal);
        }

        /// <summary>Indexes the static methods of the loaded assemblies that take a data-layer node first.</summary>
        private static void EnsureIndex()
        {
            if (byName != null)
            {
                return;
            }
            byName = new Dictionary<string, List<MethodInfo>>(StringComparer.Ordinal);
            Assembly own = typeof(MethodBinder).Assembly;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && References(a, own)))
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (Type t in types)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        ParameterInfo[] ps = m.GetParameters();
                        if (ps.Length == 0 || !ps[0].ParameterType.IsInterface || ps[0].ParameterType.Namespace != "BELVEVEX.DL.Interface")
                        {
                            continue;
                        }
                        List<MethodInfo> list;
                        if (!byName.TryGetValue(m.Name, out list))
                        {
                            byName[m.Name] = list = new List<MethodInfo>();
                        }
                        list.Add(m);
                    }
                }
            }
        }

        private static bool References(Assembly asm, Assembly own)
        {
            if (asm == own)
            {
                return true;
            }
            string ownName = own.GetName().Name;
            return asm.GetReferencedAssemblies().Any(r => r.Name == ownName);
        }
    }
}
