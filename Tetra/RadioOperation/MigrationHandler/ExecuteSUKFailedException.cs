using System;

namespace Tetra.RadioOperation.MigrationHandler
{
    /// <summary>
    /// The SUK (secure update kernel) did not update the radio's boot loaders.
    /// </summary>
    [Serializable]
    public class ExecuteSUKFailedException : Exception
    {
        public ExecuteSUKFailedException()
            : base("Executing the SUK did not update the boot loaders.")
        {
        }
    }
}
