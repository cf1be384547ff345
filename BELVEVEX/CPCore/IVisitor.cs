namespace BELVEVEX.CPCore
{
    /// <summary>Walks a codeplug layout (see <see cref="ICpElement.Accept"/>).</summary>
    public interface IVisitor
    {
        void VisitCpField(ICpField cpField, object context);
        void VisitCpTreeNode(ICpTreeNode cpTreeNode, object context);
    }
}
