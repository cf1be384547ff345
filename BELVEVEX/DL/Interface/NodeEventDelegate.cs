namespace BELVEVEX.DL.Interface
{
    /// <summary>A handler that works on a node, e.g. one run after a validation cascade settles.</summary>
    public delegate void NodeEventDelegate(INode node);
}
