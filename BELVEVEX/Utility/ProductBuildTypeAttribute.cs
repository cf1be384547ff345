using System;

namespace BELVEVEX.Utility
{
    /// <summary>
    /// Build type of the product assembly (e.g. "Release", "Engineering"), shown with the version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class ProductBuildTypeAttribute : Attribute
    {
        public ProductBuildTypeAttribute(string buildType)
        {
            BuildType = buildType;
        }

        public string BuildType { get; private set; }
    }
}
