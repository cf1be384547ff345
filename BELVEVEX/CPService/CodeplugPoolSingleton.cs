/*
 * Caches one TetraCodeplug per codeplug definition and hands it out as ICodeplug. Both overloads
 * look the definition up in PackStore by model and version, then build or reuse the pooled layout
 * under a lock on the pool, which the single instance shares process-wide.
 */
using System.Collections.Generic;
using BELVEVEX.CPCore;
using BELVEVEX.DL;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Util;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.CPService
{
    /// <summary>Keeps the binary layouts (ICodeplug) of the codeplug versions in use, one per definition.</summary>
    public sealed class CodeplugPoolSingleton
    {
        private static readonly CodeplugPoolSingleton instance = new CodeplugPoolSingleton();
        /// <summary>
        /// Keyed by the definition PackStore returns; entries are only added or replaced, never
        /// removed here.
        /// </summary>
        private readonly Dictionary<CodeplugDefinition, TetraCodeplug> pool = new Dictionary<CodeplugDefinition, TetraCodeplug>();

        private CodeplugPoolSingleton()
        {
        }

        public static CodeplugPoolSingleton Instance { get { return instance; } }

        public ICodeplug GetCodeplug(string cpVersion, string model)
        {
            return GetCodeplug(cpVersion, model, false);
        }

        /// <summary>The layout of the definition for <paramref name="cpVersion"/> and <paramref name="model"/>; <paramref name="reload"/> builds it again.</summary>
        public ICodeplug GetCodeplug(string cpVersion, string model, bool reload)
        {
            CodeplugDefinition definition = PackStore.Instance.GetDefinition(model, cpVersion);
            if (definition == null)
            {
                // An unknown model and version pair fails with code PM0625 before the pool is
                // touched.
                throw new CCustomException(PMErrorCode.PM0625_Definition_Not_Found.ToString(), "No codeplug definition for model " + model + ", version " + cpVersion);
            }
            lock (pool)
            {
                TetraCodeplug cp;
                // With reload, a fresh layout replaces the pooled one; references already handed
                // out keep pointing at the old object.
                if (reload || !pool.TryGetValue(definition, out cp))
                {
                    pool[definition] = cp = new TetraCodeplug(definition);
                }
                return cp;
            }
        }
    }
}
