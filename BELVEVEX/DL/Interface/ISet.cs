namespace BELVEVEX.DL.Interface
{
    /// <summary>A set of the document: a record set (<see cref="IRecSet"/>) or a single structure (<see cref="INoneRecSet"/>).</summary>
    public interface ISet : INode
    {
    }
}
