namespace BELVEVEX.Utility.Criteria
{
    /// <summary>
    /// A condition an item (radio, version…) matches or not.
    /// </summary>
    public interface ICriterion<in T>
    {
        bool IsMatched(T item);
    }
}
