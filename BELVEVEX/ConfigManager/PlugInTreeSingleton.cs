using System.IO;
using System.Reflection;

namespace BELVEVEX.ConfigManager
{
    /// <summary>
    /// The program's plug-in tree, read from "PlugInTree.xml" beside the program on first use.
    /// </summary>
    public static class PlugInTreeSingleton
    {
        /// <summary>File name of the plug-in tree.</summary>
        public const string PlugInTreeFileName = "PlugInTree.xml";

        private static readonly object treeLock = new object();
        private static IPlugInTree plugInTree;

        /// <summary>The plug-in tree, loaded on first use.</summary>
        public static IPlugInTree PlugInTree
        {
            get
            {
                lock (treeLock)
                {
                    if (plugInTree == null)
                    {
                        string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        plugInTree = new PlugInTree(Path.Combine(folder, PlugInTreeFileName));
                    }
                    return plugInTree;
                }
            }
            set
            {
                lock (treeLock)
                {
                    plugInTree = value;
                }
            }
        }
    }
}
