namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// The state of a task changed.
    /// </summary>
    public delegate void StateChangedEventHandler(StateChangedEventArgs e);
}
