using BELVEVEX.DL.Interface;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// The plain migration actions that the rules and the migration actions use: copy a value,
    /// set a default.
    /// </summary>
    public static class StandardActions
    {
        /// <summary>
        /// Copies the device values of <paramref name="src"/> into <paramref name="dest"/>: a field's
        /// value, or the values of every child (matched by name) of a set, record or collection.
        /// Does nothing when either side is missing.
        /// </summary>
        public static void DoCopy(INode src, INode dest)
        {
            if (src == null || dest == null)
            {
                return;
            }
            dest.CopyValueFrom(src);
        }

        /// <summary>Sets <paramref name="node"/> to its default: a field, or every field below a set.</summary>
        public static void DoSetDefault(INode node)
        {
            if (node == null)
            {
                return;
            }
            IField field = node as IField;
            if (field != null)
            {
                field.Reset();
                return;
            }
            foreach (INode child in node.Children)
            {
                DoSetDefault(child);
            }
        }
    }
}
