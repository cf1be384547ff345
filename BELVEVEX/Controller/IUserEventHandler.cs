namespace BELVEVEX.Controller
{
    /// <summary>
    /// A handler that a document window lets subscribe to its views' events when it opens.
    /// </summary>
    public interface IUserEventHandler
    {
        /// <summary>Subscribes to the window's views (called with null when there is no window).</summary>
        void Initialize(IChildWindow childWindow);
    }
}
