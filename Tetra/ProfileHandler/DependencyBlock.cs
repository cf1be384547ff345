using System.Collections.Generic;
using BELVEVEX.Utility.TrackedDocument;

namespace Tetra.ProfileHandler
{
    /// <summary>A field added to an SDS or custom profile (the root) and the fields that depend on it.</summary>
    internal class DependencyBlock : IDependencyBlock
    {
        public DependencyBlock(string rootFieldPath, IEnumerable<string> trackedFieldPaths)
        {
            RootFieldPath = rootFieldPath;
            TrackedFieldPaths = new List<string>(trackedFieldPaths);
        }

        public string RootFieldPath { get; private set; }
        public IList<string> TrackedFieldPaths { get; private set; }
    }
}
