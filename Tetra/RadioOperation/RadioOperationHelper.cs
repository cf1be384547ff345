/*
 * Measures how many parent links separate an element from its tree's root.
 */
using BELVEVEX.CPCore;


namespace Tetra.RadioOperation
{
    public static class RadioOperationHelper
    {
        /// <summary>
        /// Gets the node depth.
        /// </summary>
        public static int GetNodeDepth(ICpElement cpNode)
        {
            int depth = 0;
            ICpElement iterNode = cpNode;

            // A root returns 0; a grandchild of the root takes two steps and returns 2.
            while (iterNode.ParentTreeNode != null)
            {
                iterNode = iterNode.ParentTreeNode;
                depth++;
            }
            return depth;
        }
    }
}
