namespace BELVEVEX.DL.Interface
{
    /// <summary>Walks a document tree; <see cref="INode.Accept"/> calls the method for each node below.
    /// A visitor is used for one walk and disposed after it.</summary>
    public abstract class Visitor : System.IDisposable
    {
        /// <summary>True once the walk is over (the visitor was disposed).</summary>
        public bool IsDisposed { get; private set; }

        /// <summary>Called for each field.</summary>
        public virtual void VisitField(IField field)
        {
        }

        /// <summary>Called for each field collection, before its items.</summary>
        public virtual void VisitFieldCollection(IFieldCollection fieldCol)
        {
        }

        /// <summary>Called for each set, record or other inner node, before its children.</summary>
        public virtual void VisitNode(INode node)
        {
        }

        /// <summary>Ends the walk.</summary>
        public virtual void Dispose()
        {
            IsDisposed = true;
        }
    }
}
