/*
 * Exposes four ARS profile values (name, status, server network address and server ISSI) as
 * get/set pairs on a node, each passing a record name to two private helpers. Each helper looks up
 * a field of that name on the node's parent and one under a fixed ars_profile path. The parent
 * field's first cursor value acts as a switch: at zero, reads and writes use the ars_profile
 * field; otherwise reads return the parent field's value and writes are dropped.
 */
using System;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constants;
using Tetra.Comm.Interfaces;
using BELVEVEX.Utility;

namespace Tetra.Packet.VirtualValues
{
    public static class ARSProfile
    {
        public static Object Get_ARSProfile_Name(INode self)
        {
            return Get_ARSProfile_Value(self, "name");
        }

        public static void Set_ARSProfile_Name(INode self, Object value)
        {
            Set_ARSProfile_Value(self, "name", value);
        }

        public static Object Get_ARSProfile_Status(INode self)
        {
            return Get_ARSProfile_Value(self, "status");
        }

        public static void Set_ARSProfile_Status(INode self, Object value)
        {
            Set_ARSProfile_Value(self, "status", value);
        }

        public static Object Get_ARSProfile_Address_Network(INode self)
        {
            return Get_ARSProfile_Value(self, "server_address_network");
        }

        public static void Set_ARSProfile_Address_Network(INode self, Object value)
        {
            Set_ARSProfile_Value(self, "server_address_network", value);
        }

        public static Object Get_ARSProfile_Address_ISSI(INode self)
        {
            return Get_ARSProfile_Value(self,  "server_address_issi" );
        }

        public static void Set_ARSProfile_Address_ISSI(INode self, Object value)
        {
            Set_ARSProfile_Value (self, "server_address_issi", value);
        }

        private static Object Get_ARSProfile_Value (INode self, String recordname)
        {
            IField eq = self.Parent.GetField(recordname);
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/ars/ars_profile/" + recordname);
	
            // For example, with both fields found and a cursor value of 0, the ars_profile value
            // is returned; a value of 3 returns the parent field's own value instead.
            return ((field != null) && (eq != null) && Convert.ToInt32(eq.Cursor.GetValue(0)) == 0) ? field.CPValue : eq.CPValue;
        }

        private static void Set_ARSProfile_Value (INode self, String recordname, Object value)
        {
            IField eq = self.Parent.GetField(recordname);
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/ars/ars_profile/" + recordname);

            // Writes use the same condition as the read, so a nonzero cursor value leaves both
            // fields unchanged.
            if ((field != null) && (eq != null) && Convert.ToInt32(eq.Cursor.GetValue(0)) == 0)
                field.CPValue = value;
        }
    }
}
