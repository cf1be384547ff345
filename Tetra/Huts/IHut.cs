using System;

namespace Tetra.Huts
{
    /// <summary>
    /// An opened security dongle of the depot edition: the dates, password hash and retry count
    /// it stores, and its lock. The member names are those its callers use.
    /// </summary>
    public interface IHut
    {
        /// <summary>The access level (DepotACL value) the dongle grants.</summary>
        int AccessLevel { get; }

        void Kad(DateTime date);

        DateTime Xad();

        void Ree();

        bool Ieea();

        void Keed(DateTime date);

        DateTime Xeed();

        void Kap(byte[] hash);

        byte[] Xap();

        void Krt(byte count);

        byte Xrt();

        void E();
    }
}
