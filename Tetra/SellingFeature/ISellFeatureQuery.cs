/*
 * Declares read-only queries over selling features: feature ID lists, per-feature dependencies and
 * mutual exclusions, and a codeplug path per feature.
 */
namespace Tetra.SellingFeature
{
    /// <summary>
    /// Contains queries to selling feature
    /// </summary>
    public interface ISellFeatureQuery
    {
        string[] FeatureList { get; }
        string[] HWNoSupportFeatureList { get; }
        string[] GetDependsOnFeature(string featureID);
        string[] GetMutexFeature(string featureID);
        string GetCodeplugFullPath(string featureID);
    }
}
