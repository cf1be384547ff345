namespace BELVEVEX.DL.Interface
{
    /// <summary>One record of a record set.</summary>
    public interface IRecord : INode
    {
        /// <summary>Zero-based index of the record in its set.</summary>
        int RecNum { get; }
        IField this[string fieldName] { get; }
    }
}
