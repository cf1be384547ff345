namespace Pritatro.Common.Communication
{
    /// <summary>
    /// State shown by a radio panel: green when ready, orange while a task runs, red after a
    /// failed task.
    /// </summary>
    public enum PanelState
    {
        Ready = 0,
        Programing,
        Aborted,
    }
}
