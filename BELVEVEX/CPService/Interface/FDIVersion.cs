namespace BELVEVEX.CPService.Interface
{
    /// <summary>The FDI (flash data integrator) layout a codeplug is packed in for the flash; the number is that of a signature's "v=" item.</summary>
    public enum FDIVersion
    {
        Ver2 = 2,
        Ver5 = 5
    }
}
