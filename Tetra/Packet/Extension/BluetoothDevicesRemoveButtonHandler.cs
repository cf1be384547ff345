/*
 * Clears a row in one of several Bluetooth tables when its button is pressed. Each handler takes
 * the record that owns the button's first bound field and calls Reset on every non-null child, so
 * all columns of that row are reset together. Two handlers first check a condition and leave the
 * row alone when it holds. The device routing table skips when neither the device name nor the MAC
 * address is editable. The GATT routing table skips when Bluetooth.CheckGATTDeviceReferred returns
 * true for the bound field.
 */
using System;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using Tetra.Packet.Constraints;

namespace Tetra.Packet.Extension
{
    public static class BluetoothDevicesRemoveButtonHandler
    {
        #region Bluetooth_Paired_Devices_List_2
        public static void RemovePairedDevicesButtonHandler(Object sender, BtnEventArgs e)
        {
            IRecord record = (e.BindingFields[0].Parent as IRecord);
            foreach (IField fld in record.Children)
            {
                if (fld != null)
                {
                    fld.Reset();
                }
            }
        }
        #endregion

        #region Bluetooth_Pre_Approved_Devices_5
        public static void RemovePreApprovedDevicesButtonHandler(Object sender, BtnEventArgs e)
        {
            IRecord record = (e.BindingFields[0].Parent as IRecord);
            foreach (IField fld in record.Children)
            {
                if (fld != null)
                {
                    fld.Reset();
                }
            }
        }
        #endregion

        #region Bluetooth_Serial_Port_Profile_CustomizedUUIDmappingtable_6
        public static void RemoveSerialPortProfileCustomizedUUIDmappingtableButtonHandler(Object sender, BtnEventArgs e)
        {
            IRecord record = (e.BindingFields[0].Parent as IRecord);
            foreach (IField fld in record.Children)
            {
                if (fld != null)
                {
                    fld.Reset();
                }
            }
        }
        #endregion

        #region Bluetooth_Device_routing_table_8
        public static void RemoveDeviceroutingtableButtonHandler(Object sender, BtnEventArgs e)
        {
            IStrField fldName = e.BindingFields[0].GetSibling("device_name") as IStrField;
            IStrField fldMAC = e.BindingFields[0].GetSibling("mac_address") as IStrField;
            // The row is still cleared when either field is editable; only both being read-only
            // blocks the reset.
            if (fldName.Editable == false && fldMAC.Editable == false)
            {
                return;
            }

            IRecord record = (e.BindingFields[0].Parent as IRecord);
            foreach (IField fld in record.Children)
            {
                if (fld != null)
                {
                    fld.Reset();
                }
            }
        }
        #endregion

        #region Bluetooth_GATT_Routing_table_11
        public static void RemoveGATTRoutingtableButtonHandler(Object sender, BtnEventArgs e)
        {
            IField fldBluetoothGattRoutingTable = e.BindingFields[0];
            IRecord record = (fldBluetoothGattRoutingTable.Parent as IRecord);

            // The check receives the bound field itself, not the record, and runs before any Reset
            // so that a true result leaves every column unchanged.
            if (Bluetooth.CheckGATTDeviceReferred(fldBluetoothGattRoutingTable))
            {
                return;
            }
            
            foreach (IField fld in record.Children)
            {
                if (fld != null)
                {
                    fld.Reset();
                }
            }
        }
        #endregion
    }
}
