/*
 * Decides whether a connected radio's address and class may be edited, using the same boolean flag
 * fetched from the node by absolute path.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class ConnectedRadio
    {
        public static Boolean Editable_Constraint_address(BELVEVEX.DL.Interface.INode self)
        {
            bool result = false;
            // A missing or non-boolean field casts to null and leaves the initial false; only a
            // flag that is present and true returns true.
            IBoolField available0 = self.GetField("/cp_all_t/cp_ngch_t/ngch_data/ch/connected_radio/available[0]") as IBoolField;
            if (available0 != null)
                if (!available0.Value)
                {
                    result = false;
                    return result;
                }
                else
                    result = true;
            return result;
        }


        public static Boolean Editable_Constraint_class(BELVEVEX.DL.Interface.INode self)
        {
            bool result = false;
            // Same test as for address, so both values unlock together.
            IBoolField available0 = self.GetField("/cp_all_t/cp_ngch_t/ngch_data/ch/connected_radio/available[0]") as IBoolField;
            if (available0 != null)
                if (!available0.Value)
                {
                    result = false;
                    return result;
                }
                else
                    result = true;
            return result;
        }
    }
}
