namespace BELVEVEX.DL.Interface
{
    /// <summary>An array of fields of the same kind (e.g. language_enabled[n]).</summary>
    public interface IFieldCollection : INode
    {
        int Count { get; }
        IField this[int index] { get; }
    }
}
