using Pritatro.Common.LogUtility;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Loggers of the communication layer; the owner only documents who logs.
    /// </summary>
    public static class CommLoggerManager
    {
        public static ILog GetLogger(string name)
        {
            return LogManager.GetLogger(name);
        }

        public static ILog GetLogger(object owner, string name)
        {
            return LogManager.GetLogger(name);
        }
    }
}
