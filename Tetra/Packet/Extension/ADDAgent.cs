/*
 * Holds the identifying data for one accessory device descriptor entry: a model number, a version
 * byte, and row indexes into an ADD table and an MBC table. Every member is a plain property over
 * a private field, and ToString reports only the model number.
 */
namespace Tetra.Packet.Extension
{
    public class ADDAgent
    {
        public ADDAgent()
        {
        }

        public override string ToString()
        {
            return "Model Number:   " + ModelNumber;
        }

        public int ADDTableIndex
        {
            get { return _add_table_index; }
            set { _add_table_index = value; }
        }

        public int MBCTableIndex
        {
            get { return _mbc_table_index; }
            set { _mbc_table_index = value; }
        }

        public string ModelNumber
        {
            get
            {
                return _model_number;
            }
            set
            {
                _model_number = value;
            }
        }

        public byte VersionNumber
        {
            get
            {
                return _version_number;
            }
            set
            {
                _version_number = value;
            }
        }

        /// <summary>
        /// Both indexes start at -1 and change only when a caller assigns them; nothing here checks
        /// them against a table size.
        /// </summary>
        private int _add_table_index = -1;
        private int _mbc_table_index = -1;
        private string _model_number;
        private byte _version_number;
    }
}
