namespace BELVEVEX.ConfigManager
{
    /// <summary>
    /// The plug-in tree: paths under which the program's commands and extensions are registered.
    /// </summary>
    public interface IPlugInTree
    {
        /// <summary>The node of the path, or null when the tree has no such path.</summary>
        IPlugInTreeNode GetTreeNode(string path);
    }
}
