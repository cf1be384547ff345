namespace BELVEVEX.CPCore
{
    /// <summary>The elements of a layout by path ("/cp_all_t/a/b").</summary>
    public interface ICpElementTable : IKeyIdTable
    {
    }
}
