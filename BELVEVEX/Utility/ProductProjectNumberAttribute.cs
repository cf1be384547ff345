using System;

namespace BELVEVEX.Utility
{
    /// <summary>
    /// Project number of the product release, shown with the version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class ProductProjectNumberAttribute : Attribute
    {
        public ProductProjectNumberAttribute(string productProjectNumber)
        {
            ProductProjectNumber = productProjectNumber;
        }

        public string ProductProjectNumber { get; private set; }
    }
}
