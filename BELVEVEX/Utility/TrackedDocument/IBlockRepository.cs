using System.Collections.Generic;

namespace BELVEVEX.Utility.TrackedDocument
{
    /// <summary>The dependency blocks a tracked document holds.</summary>
    public interface IBlockRepository
    {
        IEnumerable<IDependencyBlock> GetAll();
    }
}
