namespace BELVEVEX.CPCore
{
    /// <summary>The binary layout of a codeplug version for a model (what the Lab view shows).</summary>
    public interface ICodeplug
    {
        ICpTreeNode CpTreeRoot { get; }
        ICpElementTable CpElementTable { get; }
        /// <summary>The element at a path ("/cp_all_t/a/b", record indexes dropped); null when none.</summary>
        ICpElement GetCpElement(string path);
    }
}
