using Pritatro.Common.LogUtility;

namespace Pritatro.Common.Communication.SequenceManager
{
    /// <summary>
    /// Entry to the loggers of the communication sequence layer.
    /// </summary>
    public static class SequenceManager
    {
        /// <summary>
        /// Loggers of the communication layer (same as Tetra.Comm.Interfaces.CommLoggerManager).
        /// </summary>
        public static class CommLoggerManager
        {
            public static ILog GetLogger(object owner, string name)
            {
                return Tetra.Comm.Interfaces.CommLoggerManager.GetLogger(owner, name);
            }
        }
    }
}
