namespace cliext
{
    // internal class to store comparison object
    internal class ComparerHolder
    {
        /// <summary>
        /// Comparison object held for the list; it may be null when no comparer was given.
        /// </summary>
        internal System.Collections.IComparer _Mycomp;

        public ComparerHolder(System.Collections.IComparer _Comp)
        {
            _Mycomp = _Comp;
        }
    }
}
