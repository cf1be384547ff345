using System;

namespace BELVEVEX.Utility
{
    /// <summary>
    /// Marks an error code that needs no language string of its own (its message is given where
    /// it is raised).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ErrorStringNoRequiredAttribute : Attribute
    {
    }
}
