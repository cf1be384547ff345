namespace Tetra
{
    /// <summary>CPU families of the radios (CPUTypeRecord.CPUType); they set byte order and flash start.</summary>
    public enum CPUType
    {
        Finland,
        Philippines,
        UKg35,
        MLG21,
        RccUcf,
    }
}
