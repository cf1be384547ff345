namespace BELVEVEX.Constant
{
    /// <summary>
    /// An item (e.g. a menu item) that refreshes its enabled, visible and checked state on request.
    /// </summary>
    public interface IStatusUpdate
    {
        /// <summary>Refreshes the state from the item's command.</summary>
        void UpdateStatus();
    }
}
