/*
 * Grid delete command for the GATT characteristic-in-service table. When the selection spans every
 * column, each selected record has all its non-null child fields reset. Run keeps the view and
 * grid arguments in fields for DeleteTable to use, and returns true when it acted and false
 * otherwise.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Gui;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
    public class DeleteGattCharacteristicInService:ICommandWithRet
    {
        IRightView _rightView;
        DataGridExtHandlerArgs _dataGridExtHandlerArgs;

        public bool Run(object sender, object param)
        {

            _rightView = sender as IRightView;
            _dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;
            if (param == null || _rightView == null)
                return false;

            if (_dataGridExtHandlerArgs.StartCol == 0 &&
                _dataGridExtHandlerArgs.EndCol + 1 == _dataGridExtHandlerArgs.ViewTotalCol)
            {
                DeleteTable();
                return true;
            }
            return false;
        }
        void DeleteTable()
        {
            IDLDocument DocumentPointer = _rightView.ParentView.GetDocument();
            IRecSet CPTable = (DocumentPointer.Root as INode).GetSet(@"/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/gatt_characteristic_in_service") as IRecSet;
            DocumentPointer.SetModifyFlag();
            // Rows are visited from StartRow to EndRow inclusive, and no record in this table is
            // skipped.
            for (int Index = _dataGridExtHandlerArgs.StartRow;
                Index <= _dataGridExtHandlerArgs.EndRow; Index++)
            {
                IRecord curEntry = CPTable[Index];
                DeleteRecord(curEntry);
            }

        }
        void DeleteRecord(IRecord record)
        {
            foreach (IField item in record.Children)
            {
                if (item != null)
                {
                    item.Reset();
                }
            }
        }
    }
}
