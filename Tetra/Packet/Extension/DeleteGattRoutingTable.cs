/*
 * Grid delete command for the GATT routing table. When the selection spans every column, each
 * selected record is reset field by field unless Bluetooth.CheckGATTDeviceReferred returns true
 * for its device_name field. Run stores the view and arguments for DeleteTable and reports with
 * its return value whether it acted.
 */
using System;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using System.Windows.Forms;

namespace Tetra.Packet.Extension
{
    public class DeleteGattRoutingTable : ICommandWithRet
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
            IRecSet CPTable = (DocumentPointer.Root as INode).GetSet(@"/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/gatt_routing_table") as IRecSet;
            // The document is marked modified even if every selected record is then skipped.
            DocumentPointer.SetModifyFlag();
            for (int Index = _dataGridExtHandlerArgs.StartRow;
                Index <= _dataGridExtHandlerArgs.EndRow; Index++)
            {
                IRecord curEntry = CPTable[Index];
                DeleteRecord(curEntry);
            }

        }
        void DeleteRecord(IRecord record)
        {
            // A true result leaves the whole record unchanged, and no message is shown, so the row
            // simply stays as it was.
            if (Tetra.Packet.Constraints.Bluetooth.CheckGATTDeviceReferred(record[@"device_name"]))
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
