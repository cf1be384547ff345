namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A radio that can serve as the SDS over-the-air gateway.
    /// </summary>
    public interface IRadioWithRole
    {
    }
}
