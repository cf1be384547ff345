namespace BELVEVEX.Controller
{
    /// <summary>
    /// A node of the left view was selected.
    /// </summary>
    public delegate void NodeSelEventHandler(object sender, NodeSelEventArgs e);
}
