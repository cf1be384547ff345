using System.Collections;

namespace BELVEVEX.ConfigManager
{
    /// <summary>
    /// A path of the plug-in tree and the items (modules) registered under it.
    /// </summary>
    public interface IPlugInTreeNode
    {
        /// <summary>
        /// Builds every item of the node in order (commands, objects, menu items) for the owner;
        /// items whose class is not in the program are left out.
        /// </summary>
        ArrayList BuildChildItems(object owner);

        /// <summary>Builds the item of the given ID, or returns null when the node has none.</summary>
        object BuildChildItem(string childItemID, object owner);
    }
}
