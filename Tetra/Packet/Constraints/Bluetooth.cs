using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Constraint helpers of the Bluetooth pages.
    /// </summary>
    public static class Bluetooth
    {
        private const string ONE_TOUCH_TABLE_PATH = "/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table";
        /// <summary>One-touch function "display GATT service data", whose index names a GATT routing row (1-based).</summary>
        private const int OTB_DISPLAY_GATT_SERVICE_DATA = 71;

        /// <summary>
        /// True when a one-touch button shows the data of the GATT routing row that holds
        /// <paramref name="field"/>, so the row must not be cleared.
        /// </summary>
        public static bool CheckGATTDeviceReferred(IField field)
        {
            IRecord row = field == null ? null : field.Parent as IRecord;
            IRecSet oneTouch = row == null ? null : field.GetNode(ONE_TOUCH_TABLE_PATH) as IRecSet;
            if (oneTouch == null)
            {
                return false;
            }
            foreach (IRecord button in oneTouch)
            {
                IListField function = button["function_ID"] as IListField;
                IField index = button["index"];
                if (function != null && index != null && function.Value == OTB_DISPLAY_GATT_SERVICE_DATA
                    && System.Convert.ToInt32(index.CPValue) == row.RecNum + 1)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
