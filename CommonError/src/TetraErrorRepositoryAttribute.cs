using System;

namespace CommonError
{
    /// <summary>
    /// Declares, on a module, the error definition files of the error codes it raises, with the
    /// layer and service they belong to. Paths may hold variables such as "$(TETRA_DATA)".
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module, AllowMultiple = true)]
    public sealed class TetraErrorRepositoryAttribute : Attribute
    {
        public ErrorSourceType ErrorSource { get; set; }

        public ServiceNames ServiceName { get; set; }

        public string[] ErrorDefinitionFiles { get; set; }
    }
}
