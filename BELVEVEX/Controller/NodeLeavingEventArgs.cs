using System.Collections.Generic;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// The nodes the selection is leaving; a handler may cancel the move.
    /// </summary>
    public class NodeLeavingEventArgs : NodeSelEventArgs
    {
        public NodeLeavingEventArgs(IList<ICPSTreeNode> cpsTreeNodes)
            : base(cpsTreeNodes)
        {
        }

        /// <summary>Set by a handler to keep the selection on the node.</summary>
        public bool Cancel { get; set; }
    }
}
