using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.PackManager.Repo.Model
{
    /// <summary>One data file of a pack: its kind, file name, codeplug version and the import it came with.</summary>
    public class CPSMetadata
    {
        public MetadataType DataType { get; set; }
        public string FileName { get; set; }
        public string CPVersion { get; set; }
        /// <summary>The product (or model list) the file is for, empty for all.</summary>
        public string Product { get; set; }
        /// <summary>The import history entry the file belongs to (0 for the packs shipped with the program).</summary>
        public int HisID { get; set; }
        /// <summary>The full path of the file in the pack store.</summary>
        public string LinkPath { get; set; }
    }
}
