using System.Reflection;

namespace BELVEVEX.Tetra.PackManager.Util
{
    /// <summary>Facts about the pack manager itself.</summary>
    public static class PackMgrUtil
    {
        /// <summary>The platform version packs are checked against (the program's version, "major.minor.build.revision").</summary>
        public static string PlatFormVersion
        {
            get { return typeof(PackMgrUtil).Assembly.GetName().Version.ToString(); }
        }
    }
}
