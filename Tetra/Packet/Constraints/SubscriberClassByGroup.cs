/*
 * Constrains the SDS control list field of each record in a subscriber-class set, keyed by the
 * parent record's number. Editability excludes a fixed set of record numbers. The offered choices
 * drop one entry for the record matching the rc_pid field. Validation sets the value to 0 when no
 * index is selected.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class SubscriberClassByGroup
    {
        public static bool Editable_Constraint_SDS_Control(INode self)
        {
            IRecord rec = self.Parent as IRecord;
            // Records 0, 1, 7, 8, 10 through 127, 220, 222 and 230 are read-only; any other
            // number, such as 9 or 128, stays editable.
            if (rec.RecNum == 0 || rec.RecNum == 1 || rec.RecNum == 7 || rec.RecNum == 8 || (rec.RecNum >= 10 && rec.RecNum <= 127) || rec.RecNum == 220 || rec.RecNum == 222 || rec.RecNum == 230)
            {
                return false;
            }
            return true;
        }

        public static string[] Choices_Constraint_SDS_Control(INode self)
        {
            IRangeField rc_pid = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sds_remote_control/rc_pid") as IRangeField;
            IListField lf = self as IListField;
            string[] choices = lf.AllChoices;
            if (lf != null && rc_pid != null)
            {
                IRecord rec = self.Parent as IRecord;
                if (rec != null)
                {
                    // For the record matching rc_pid, the entry at index 1 is removed from a
                    // copied list, so choices A, B, C become A, C while AllChoices keeps all
                    // three.
                    if (rc_pid.Value == rec.RecNum)
                    {
                        List<string> list = new List<string>(choices);
                        list.RemoveAt(1);
                        return list.ToArray();
                    }
                    else
                    {
                        return choices;
                    }
                }
            }
            return choices;
        }

        public static bool Valid_Constraint_SDS_Control(INode self)
        {
            IListField rc_group = self as IListField;
            object selChoice = rc_group.SelChoice;
            // An Index of -1 resets the value to 0, and the method accepts in every case.
            if (rc_group.Index == -1)
                rc_group.Value = 0;
            return true;
        }
    }
}
