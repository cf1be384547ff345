using System;
using System.Collections.Generic;
using Pritatro.Common.CustomException;

namespace Tetra.FeatureRepository
{
    /// <summary>
    /// Outcome of one activation request (the CPS itself, or the features of one device), keyed
    /// by feature id.
    /// </summary>
    public class ActivationResult
    {
        public ActivationResult()
        {
            FeatureActivationTable = new Dictionary<int, bool>();
            FeatureActivationExceptionTable = new Dictionary<int, Exception>();
            RequestActivateFeature = new Dictionary<int, RequestActivateFeature>();
        }

        /// <summary>Whether each requested feature was activated.</summary>
        public Dictionary<int, bool> FeatureActivationTable { get; private set; }

        /// <summary>Why each failed feature was refused.</summary>
        public Dictionary<int, Exception> FeatureActivationExceptionTable { get; private set; }

        /// <summary>The details of each requested feature.</summary>
        public Dictionary<int, RequestActivateFeature> RequestActivateFeature { get; private set; }

        /// <summary>The licence issued for the device; null when none was issued.</summary>
        public byte[] LicenseBinary { get; set; }
    }
}
