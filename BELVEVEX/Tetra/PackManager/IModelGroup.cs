namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>A group of models sharing one codeplug layout (FRODO, MILAN2E, ATEX, ...).</summary>
    public interface IModelGroup
    {
        string GroupName { get; }
        string Description { get; }
        string ProductLine { get; }
        /// <summary>Comma-separated model types of the group.</summary>
        string ModelList { get; }
    }
}
