namespace BELVEVEX.Controls
{
    using System.Windows.Forms;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Check a TreeNode condition.
    /// </summary>
    /// <param name="pNode">The node you are propoused to check.</param>
    public delegate bool isListNodeHandler(TreeNode pNode);
}
