using System;

namespace BELVEVEX.DL
{
    /// <summary>
    /// Marks how a constraint method combines with the definition's own checks: "OverWrite" means the
    /// method replaces the built-in range and choice check (it calls ValidateConsInternal itself when it wants it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class ConstraintMethodAttribute : Attribute
    {
        public const string OverWrite = "OverWrite";

        public ConstraintMethodAttribute(string mode)
        {
            Mode = mode;
        }

        /// <summary>The combining mode, e.g. "OverWrite".</summary>
        public string Mode { get; private set; }
    }
}
