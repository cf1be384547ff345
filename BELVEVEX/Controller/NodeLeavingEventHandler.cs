namespace BELVEVEX.Controller
{
    /// <summary>
    /// The selection is about to leave a node of the left view.
    /// </summary>
    public delegate void NodeLeavingEventHandler(object sender, NodeLeavingEventArgs e);
}
