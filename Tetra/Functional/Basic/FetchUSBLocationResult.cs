/*
 * Carries the outcome of fetching USB locations: a return code and the location strings found for
 * normal mode and programming mode.
 */
using Tetra.RadioOperation;

namespace Tetra.Functional.Basic
{
    public class FetchUSBLocationResult
    {
        public FetchUSBLocationReturnCode ReturnCode
        {
            get;
            set;
        }

        public string NormalModeLocation
        {
            get;
            set;
        }

        public string ProgModeLocation
        {
            get;
            set;
        }
    }
}
