namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Kind of the called party identity an SDS OTAP message is addressed to.
    /// </summary>
    public enum AddressIdentityType
    {
        /// <summary>Short subscriber identity (SSI) only.</summary>
        Ssi = 0,
        /// <summary>TETRA subscriber identity: MCC, MNC and SSI.</summary>
        Tsi = 1,
        /// <summary>Extended TSI, for a party in another network.</summary>
        ExtendedTsi = 2,
    }
}
