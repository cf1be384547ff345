using System;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// How a view changes all its (boolean) fields at once; tested as flags.
    /// </summary>
    [Flags]
    public enum ChangeOptions
    {
        /// <summary>Clear every field.</summary>
        False = 0,

        /// <summary>Set every field.</summary>
        True = 1
    }
}
