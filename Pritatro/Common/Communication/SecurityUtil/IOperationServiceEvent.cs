namespace Pritatro.Common.Communication.SecurityUtil
{
    /// <summary>
    /// Callbacks of the device service to the client of an operation.
    /// </summary>
    public interface IOperationServiceEvent
    {
        /// <summary>Progress of the running operation, 0..100.</summary>
        void OnProgress(int percentComplete, ProgressStatus status);
    }
}
