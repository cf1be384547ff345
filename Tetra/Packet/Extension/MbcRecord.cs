/*
 * Pairs an MBC id with its row position in the MBC table; the position stays -1 unless the
 * two-argument constructor or the setter gives it.
 */
namespace Tetra.Packet.Extension
{
    public class MbcRecord
    {
        int _id;
        /// <summary>
        /// -1 means no table row is known; the one-argument constructor keeps this value.
        /// </summary>
        int _tableIndex = -1;

        public MbcRecord(int id, int tableIndex )
        {
            _id = id;
            _tableIndex = tableIndex;
        }

        public MbcRecord(int id)
        {
            _id = id;
        }

        public int TableIndex
        {
            get
            {
                return _tableIndex;
            }
            set
            {
                _tableIndex = value;
            }
        }

        public int Id
        {
            get 
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
    }
}
