using System.Collections.Generic;

namespace BELVEVEX.DL.Interface
{
    /// <summary>A numeric field with a range, a step and excluded sections.</summary>
    public interface IRangeField : IField
    {
        double Value { get; set; }
        double Default { get; }
        double Min { get; }
        double Max { get; }
        double Step { get; }
        /// <summary>Excluded [low, high] intervals.</summary>
        double[][] Exclude { get; }
        /// <summary>The allowed [low, high] sections of the range (the range less the excluded intervals).</summary>
        double[][] RagneSection { get; }
        ConstraintLogic<double> ConDefault { get; }
        ConstraintLogic<double> ConMinVal { get; }
        ConstraintLogic<double> ConMaxVal { get; }
        ConstraintLogic<double> ConStep { get; }
        ConstraintLogic<double[][]> ConExclude { get; }
    }
}
