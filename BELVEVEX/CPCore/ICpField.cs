namespace BELVEVEX.CPCore
{
    /// <summary>A field of the layout.</summary>
    public interface ICpField : ICpElement
    {
        /// <summary>Bits one value takes.</summary>
        int BitLength { get; }
    }
}
