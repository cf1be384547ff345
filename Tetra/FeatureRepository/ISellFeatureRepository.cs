using System.Collections.Generic;
using CommonError;

namespace Tetra.FeatureRepository
{
    /// <summary>The selling features this CPS knows.</summary>
    public interface ISellFeatureRepository
    {
        /// <summary>Every selling feature, by id and display name.</summary>
        IList<SellFeatureItem> Items { get; }
    }
}
