namespace Tetra.MigrationHandler
{
    /// <summary>How a migration action is applied by the migration rules.</summary>
    public enum MigrationType
    {
        /// <summary>Runs on the rule's node while the document is copied: after the plain copy of a field, in place of the copy of a set.</summary>
        Field,
        /// <summary>A named step: runs once on the rule's node after the plain copy of the whole document.</summary>
        Step
    }
}
