using System.Collections.Generic;
using Stubs.Dongle;

namespace Tetra.Huts
{
    /// <summary>Opens the security dongle of a location.</summary>
    public static class HutCreator
    {
        /// <summary>
        /// The dongle at <paramref name="location"/> (<see cref="Hv.Localhost"/>). This build holds
        /// no driver for a dongle, so it throws a <see cref="HaspException"/>: "not found" when none is
        /// attached (the dongle stand-in attaches none), "not supported" otherwise.
        /// </summary>
        public static IHut GetHut(string location)
        {
            IList<string> dongles = DongleStandIn.FindDongles(location);
            throw new HaspException(dongles.Count == 0
                ? "No security dongle found at " + location
                : "The security dongle " + dongles[0] + " at " + location + " is not supported");
        }
    }
}
