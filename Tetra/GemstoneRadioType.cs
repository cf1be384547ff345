namespace Tetra
{
    /// <summary>Product type of a hardware id (HwIDRecord.ProductType).</summary>
    public enum GemstoneRadioType
    {
        None = 0,
        Gemstone,
        GemstoneX,
        Vega,
        Whitetip,
    }
}
