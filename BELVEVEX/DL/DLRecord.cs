using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>One record of a record set; its fields are reached by name.</summary>
    public class DLRecord : DLContainer, IRecord, INoneRecSet
    {
        public DLRecord(DLDocument document, NodeDef def, DLRecSet parent, int index)
            : base(document, def, parent, index)
        {
        }

        public int RecNum { get { return Index; } }

        public IField this[string fieldName]
        {
            get { return this[(object)fieldName]; }
        }
    }
}
