using System;
using System.Collections.Generic;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// The nodes of the left view that were selected (the first is the current node).
    /// </summary>
    public class NodeSelEventArgs : EventArgs
    {
        public NodeSelEventArgs(IList<ICPSTreeNode> cpsTreeNodes)
        {
            CpsTreeNodes = cpsTreeNodes;
        }

        public IList<ICPSTreeNode> CpsTreeNodes { get; private set; }
    }
}
