using System;

namespace Tetra.Huts
{
    /// <summary>The security dongle is missing, wrong, locked or not supported.</summary>
    public class HaspException : Exception
    {
        public HaspException(string message)
            : base(message)
        {
        }
    }
}
