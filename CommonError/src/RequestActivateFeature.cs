using System;
using System.Collections.Generic;

namespace Pritatro.Common.CustomException
{
    /// <summary>
    /// Result of activating one feature: whether it was activated, the permanent count, and the
    /// counts of time-limited licences by expiry date.
    /// </summary>
    public class RequestActivateFeature
    {
        /// <summary>The iTM feature id.</summary>
        public int FeatureID { get; set; }

        public bool IsActivated { get; set; }

        /// <summary>True when a permanent licence was activated; its count is ActivatedCount.</summary>
        public bool IsPermanent { get; set; }

        /// <summary>Count of the permanent licence.</summary>
        public long ActivatedCount { get; set; }

        /// <summary>Count per expiry date of time-limited licences; null when there are none.</summary>
        public IDictionary<DateTime, long> TimeBasedLicense { get; set; }
    }
}
