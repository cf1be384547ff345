namespace BELVEVEX.DL.Interface
{
    /// <summary>A structure that is not repeated: its fields are reached by name.</summary>
    public interface INoneRecSet : ISet
    {
        /// <summary>The child field by name (string) or by position (int).</summary>
        IField this[object key] { get; }
    }
}
