namespace Tetra.MigrationHandler
{
    /// <summary>
    /// Hands out the migration handler.
    /// </summary>
    public static class MigrationHandlerFactory
    {
        public static IMigrationHandler CreateHandler()
        {
            return new ModelMigrationHandler();
        }
    }
}
