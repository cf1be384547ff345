using System.Collections.Generic;
using BELVEVEX.Tetra.PackManager.Repo.Model;

namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>A pack in the store: its folder, its history entry and its data files.</summary>
    internal sealed class PackInfo
    {
        public string Folder { get; set; }
        public History History { get; set; }
        public bool Shipped { get; set; }
        public List<CPSMetadata> Metadata { get; set; }
    }
}
