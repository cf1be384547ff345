namespace Tetra.Functional.Basic.ITMClient
{
    /// <summary>
    /// One OTAP pack archive created from a firmware file, as listed in the import result.
    /// </summary>
    public class OtapPackFile
    {
        /// <summary>
        /// Path of the archive relative to the OTAP output folder.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Content type of the pack.
        /// </summary>
        public string FileType { get; set; }

        /// <summary>
        /// Tag of the pack (e.g. its region or language).
        /// </summary>
        public string FileTag { get; set; }
    }
}
