using System.Globalization;
using System.Linq;
using System.Text;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// An SDS (OTAP) profile (.sprl): the tracked fields are sent to radios over the air; the
    /// payload carries those that changed since the last baseline.
    /// </summary>
    public class SdsProfileDocument : TrackableProfileDocument
    {
        public SdsProfileDocument()
        {
            Title = "SDS Profile";
        }

        /// <summary>One line "path=value" per tracked field changed since the baseline.</summary>
        public string Payload
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (string path in GetCpValueDiffs())
                {
                    BELVEVEX.DL.Interface.IField tracked = Root.GetField(path);
                    if (tracked != null)
                    {
                        sb.Append(path).Append('=').Append(tracked.StrValue).Append('\n');
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>The payload's size in bytes.</summary>
        public int PayloadSize
        {
            get { return Encoding.UTF8.GetByteCount(Payload); }
        }
    }
}
