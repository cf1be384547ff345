namespace BELVEVEX.Utility
{
    /// <summary>
    /// The list of recently opened files of the program.
    /// </summary>
    public static class RecentOpenSingleton
    {
        private static readonly RecentOpenList recentOpen = new RecentOpenList();

        public static RecentOpenList RecentOpen
        {
            get { return recentOpen; }
        }
    }
}
