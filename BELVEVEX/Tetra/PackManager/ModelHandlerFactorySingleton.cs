namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>Hands out the model database of the pack store.</summary>
    public static class ModelHandlerFactorySingleton
    {
        private static readonly object syncRoot = new object();
        private static ModelHandler instance;

        public static IModelHanlder GetInstance()
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new ModelHandler(PackStore.Instance);
                }
                return instance;
            }
        }

        /// <summary>Drops the loaded database, so the next call reads the packs again (after an import or removal).</summary>
        internal static void Reset()
        {
            lock (syncRoot)
            {
                instance = null;
            }
        }
    }
}
