/*
 * A grid column whose cells edit through the number box. Each time an edit starts,
 * DataGridViewNumberEditBoxCell copies NumberBaseType, CurrentMaxValue and CurrentEditDataType
 * into the editing control. The defaults are hex digits, a maximum of 0xFFFFFFFF and the unsigned
 * 32-bit type.
 */
using System;
using System.Windows.Forms;

namespace BELVEVEX.Controls
{
    public class DataGridViewNumberEditBoxColumn :DataGridViewColumn
    {
        DataGridViewCell cellTemplate = new DataGridViewNumberEditBoxCell();

        public DataGridViewNumberEditBoxColumn()
        {
            NumberBaseType = NumberBaseType.Hex;
            CurrentMaxValue = 4294967295;
            CurrentEditDataType = NumberDataType.UNSIGNED_INT32;
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return cellTemplate;
            }
        }
        public NumberBaseType NumberBaseType
        {
            get;
            set;
        }

        public Int64 CurrentMaxValue
        {
            get;
            set;
        }
        public NumberDataType CurrentEditDataType
        {
            get;
            set;
        }
    }

    public class DataGridViewHexEditBoxColumn : DataGridViewNumberEditBoxColumn
    {
        public DataGridViewHexEditBoxColumn()
            :base()
        {
            // Repeats the hex setting the base constructor already makes, so this column differs
            // from its base only in name.
            NumberBaseType = NumberBaseType.Hex;
        }
    }
}
