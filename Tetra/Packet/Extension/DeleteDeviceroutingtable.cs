/*
 * Grid delete command for the Bluetooth device routing table. When the selection covers whole
 * rows, it resets every field of each selected record, skipping records whose device name and MAC
 * address are both non-editable. Run stores the view and grid arguments in fields that DeleteTable
 * then reads, so it must run first.
 */
using System;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using System.Windows.Forms;

namespace Tetra.Packet.Extension
{
    public class DeleteDeviceroutingtable : ICommandWithRet
    {
        IRightView _rightView;
        DataGridExtHandlerArgs _dataGridExtHandlerArgs;
        public bool Run(object sender, object param)
        {
            _rightView = sender as IRightView;
            _dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;
            if (param == null || _rightView == null)
                return false;

            // Acts only when the selection spans every column; in a four-column view, columns 0 to
            // 3 give 3 + 1 == 4. Otherwise it returns false and the command is not handled.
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
            IRecSet CPTable = (DocumentPointer.Root as INode).GetSet(@"/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/device_routing_table") as IRecSet;
            DocumentPointer.SetModifyFlag();
            // StartRow and EndRow are both inclusive indexes into the table.
            for (int Index = _dataGridExtHandlerArgs.StartRow;
                Index <= _dataGridExtHandlerArgs.EndRow; Index++)
            {
                IRecord curEntry = CPTable[Index];
                DeleteRecord(curEntry);
            }

        }
        void DeleteRecord(IRecord record)
        {
            IStrField device_name = record[@"device_name"] as IStrField;
            IStrField mac_address = record[@"mac_address"] as IStrField;
            // A record is kept only when both fields are read-only; if either one is editable, all
            // its fields are reset.
            if (!device_name.Editable && !mac_address.Editable)
            {
                return;
            }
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
