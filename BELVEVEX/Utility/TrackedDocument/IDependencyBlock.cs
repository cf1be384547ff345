using System.Collections.Generic;

namespace BELVEVEX.Utility.TrackedDocument
{
    /// <summary>A tracked field (the root) and the fields that depend on it.</summary>
    public interface IDependencyBlock
    {
        string RootFieldPath { get; }
        IList<string> TrackedFieldPaths { get; }
    }
}
