namespace BELVEVEX.DL.Interface
{
    /// <summary>Marks a field that the definition of this model does not hold (it stands in with defaults).</summary>
    public interface IDummyField : IField
    {
    }
}
