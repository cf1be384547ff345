namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Role a radio plays for CPS.
    /// </summary>
    public enum RadioRole
    {
        Normal = 0,
        /// <summary>Gateway of SDS over-the-air programming.</summary>
        Otap_Gw,
    }
}
