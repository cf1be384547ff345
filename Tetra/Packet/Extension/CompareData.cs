namespace Tetra.Packet.Extension
{
    /// <summary>
    /// The class is used to stores the data need to compare.
    /// </summary>
    public class CompareData
    {
        private string aliasValue;
        private int entryNumValue;
     
        /// <summary>
        /// Gets or sets the value of alias.
        /// </summary>
        public string Alias
        {
            get { return aliasValue; }
            set { aliasValue = value; }
        }
        /// <summary>
        /// Gets or sets the value of entry number.
        /// </summary>
        public int EntryNum
        {
            get { return entryNumValue; }
            set { entryNumValue = value; }
        }
        /// <summary>
        /// Constructs a new CompareData object, and its internal data set by the alias and entryNum.
        /// </summary>
        /// <param name="alias">The alias of the compare data</param>
        /// <param name="entryNum">The number of the compare data</param>
        public CompareData(string alias, int entryNum)
        {
            Alias = alias;
            this.EntryNum = entryNum; 
        }
        /// <summary>
        /// Constructs a new CompareData object.
        /// </summary>
        public CompareData()
        {
        }
    }
}
