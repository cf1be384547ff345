using System.Linq;
using BELVEVEX.Tetra.PackManager.Util;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.Tetra.PackManager.Helper
{
    /// <summary>Starts the pack store at program start.</summary>
    public static class PackHelper
    {
        /// <summary>
        /// Loads the packs shipped with the program and those imported, and the model database; throws
        /// when no pack holds a model database or a codeplug definition.
        /// </summary>
        public static void Init()
        {
            PackStore.Reset();
            PackStore store = PackStore.Instance;
            LogManager.GetLogger("PackHelper").Debug("Packs loaded: {0} ({1} models, {2} codeplug definitions)",
                store.Packs.Count, store.Models.Count, store.AllMetadata.Count(m => m.DataType == MetadataType.Codeplug));
            if (store.Models.Count == 0 || !store.AllMetadata.Any(m => m.DataType == MetadataType.Codeplug))
            {
                throw new CCustomException(PMErrorCode.RPK_NO_CONTENT.ToString(), "No pack with a model database and a codeplug definition in " + PackStore.ShippedFolder);
            }
        }
    }
}
