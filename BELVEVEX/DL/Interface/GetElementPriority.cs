namespace BELVEVEX.DL.Interface
{
    /// <summary>The sort priority of a record of a set.</summary>
    public delegate int GetElementPriority(IRecord record);
}
