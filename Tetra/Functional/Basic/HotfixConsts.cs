/*
 * Shared names for hotfix files: the two file suffixes, the element and attribute names of the
 * hotfix XML and its header, and an integer message constant. The CPFormat enum beside them names
 * two file formats.
 */
namespace Tetra.Functional.Basic
{
    public static class HotfixConsts
    {
        public const string HFX_Suffix = ".hfx";
        public const string XFH_Suffix = ".xfh";

        //root node in the xml file
        public const string Hotfix = "Hotfix";
        public const string Header = "Header";

        public const string Version = "version";
        public const string ModelVersion = "ModelVersion";
        public const string Description = "Description";
        public const string Cpv = "Cpv";
        public const string CreateDate = "CreateDate";
        public const string Creator = "Creator";

        public const int WM_HANDLEHFX = 1041;
    }
    public enum CPFormat
    {
        S2_FILE,
        DBF_FILE
    }
}
