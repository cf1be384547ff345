// Stand-in for the USB security dongle (the depot edition's key, opened through 002's Tetra.Huts
// layer). None is present: no location has a dongle attached.
using System.Collections.Generic;

namespace Stubs.Dongle
{
    /// <summary>The security dongles attached to this machine: none.</summary>
    public static class DongleStandIn
    {
        /// <summary>The ids of the dongles reachable at a location (a host name): always empty.</summary>
        public static IList<string> FindDongles(string location)
        {
            return new List<string>();
        }
    }
}
