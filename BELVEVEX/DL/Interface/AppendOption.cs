namespace BELVEVEX.DL.Interface
{
    /// <summary>How <see cref="IDLDocument.AppendLastValidHandler"/> queues a handler.</summary>
    public enum AppendOption
    {
        /// <summary>Replaces a handler of the same method already queued.</summary>
        Replace,
        /// <summary>Queues the handler again at the end.</summary>
        AppendToLast,
        /// <summary>Queues the handler only when the same method and node are not queued yet.</summary>
        ExecuteOnce
    }
}
