/*
 * Rejects switching a record's "status" off when no other record in the same record set has status
 * on, so at least one record always stays enabled. The rejection sends a warning and returns
 * false. Switching status on is always accepted.
 */
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Constraints
{
    public static partial class FavoriteTaklgroups
    {
        public static bool PreCheck_Constraint_array_favorite_list_status(INode self, bool value)
        {
            IRecSet rs = self.Parent.Parent as IRecSet;
            int recNum = (self.Parent as IRecord).RecNum;
            bool bHasOneStatusIsON = false;
            for (int i = 0; i < rs.TotalNum; i++)
            {
                // The record being edited is skipped, so only the other records' current status
                // counts.
                if (i != recNum)
                {
                    if ((rs[i, "status"] as IBoolField).Value)
                        bHasOneStatusIsON = true;
                }
            }
            if (!value && !bHasOneStatusIsON)
            {
                self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_FavoriteTGStatusAtLeaseOneEnabled");
                return false;
            }
            else
                return true;
        }

    }
}
