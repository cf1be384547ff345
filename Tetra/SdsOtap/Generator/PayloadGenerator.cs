using System;
using System.Collections.Generic;
using System.Text;

namespace Tetra.SdsOtap.Generator
{
    /// <summary>
    /// Builds SDS OTAP payloads: the message is one "field path=value" line per field, sent and
    /// stored (.otap files) as Base64 of its UTF-8 bytes.
    /// </summary>
    public class PayloadGenerator
    {
        private static readonly PayloadGenerator _instance = new PayloadGenerator();

        private PayloadGenerator()
        {
        }

        public static PayloadGenerator Instance
        {
            get { return _instance; }
        }

        /// <summary>The Base64 payload of the field values.</summary>
        public string GeneratePayload(IEnumerable<KeyValuePair<string, string>> fieldValues)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> field in fieldValues)
            {
                sb.Append(field.Key).Append('=').Append(field.Value).Append('\n');
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(sb.ToString()));
        }

        /// <summary>
        /// Bytes the payload takes on air: the decoded length of a Base64 payload, else the
        /// length of its UTF-8 text.
        /// </summary>
        public int CalculatePayloadSize(string payload)
        {
            if (string.IsNullOrEmpty(payload))
            {
                return 0;
            }
            try
            {
                return Convert.FromBase64String(payload.Trim()).Length;
            }
            catch (FormatException)
            {
                return Encoding.UTF8.GetByteCount(payload);
            }
        }
    }
}
