// "public interface ICpElementTable : IKeyIdTable { }" (its GetRecord moves here).
namespace BELVEVEX.CPCore
{
    /// <summary>A table of layout elements keyed by their path ("/cp_all_t/a/b").</summary>
    public interface IKeyIdTable
    {
        /// <summary>The element at <paramref name="path"/> (record indexes are dropped); null when none.</summary>
        ICpElement GetRecord(string path);
    }
}
