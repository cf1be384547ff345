using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>A structure: a set of named children that is not repeated (the root cp_all_t, blocks, ...).</summary>
    public class DLSet : DLContainer, INoneRecSet
    {
        public DLSet(DLDocument document, NodeDef def, DLNode parent)
            : base(document, def, parent, -1)
        {
        }
    }
}
