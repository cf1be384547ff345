namespace BELVEVEX.DL.Interface
{
    /// <summary>Compares two records of a set, given the priority function of the set's elements.</summary>
    public delegate int CompareElement(IRecord x, IRecord y, GetElementPriority priorityFunc);
}
