/*
 * Decides whether a favorite-list record is shown. A record is visible only while its 0-based
 * RecNum is below a maximum count; for example, a maximum of 8 shows records 0 to 7. The public
 * variants differ only in where that maximum is found. When the maximum field cannot be found,
 * every record stays visible.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static partial class FavoriteTaklgroups
    {
        private static bool Internal_Visible_Constraint_favorite_list_record(INode self, int maxNumberOfFavoriteTg)
        {
            IRecord r = self.Parent as IRecord;
            if (r.RecNum < maxNumberOfFavoriteTg)
                return true;
            else
                return false;
        }

        public static bool Visible_Constraint_favorite_list_record(INode self)
        {
            // The non-array layout reads its maximum from a fixed absolute path in the call list
            // header.
            IRangeField maxNumberOfFavoriteTg_5111 = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/max_tg_in_favorite_range") as IRangeField;
            if (maxNumberOfFavoriteTg_5111 == null)
                return true;
            int maxNumberOfFavoriteTg = Convert.ToInt32(maxNumberOfFavoriteTg_5111.Value);
            return Internal_Visible_Constraint_favorite_list_record(self, maxNumberOfFavoriteTg);
        }

        public static bool Visible_Constraint_favorite_list_record_MR513(INode self) //MR5.13
        {
            // For MR513, the maximum is a sibling of the list node (the record's grandparent).
            INode node_max_num_of_favorite_elements = self.Parent.Parent;
            IRangeField maxNumberOfFavoriteTg_max_num_of_favorite_elements = node_max_num_of_favorite_elements.GetSibling("max_num_of_favorite_elements") as IRangeField;
            if (maxNumberOfFavoriteTg_max_num_of_favorite_elements == null)
                return true;
            int maxNumberOfFavoriteTg = Convert.ToInt32(maxNumberOfFavoriteTg_max_num_of_favorite_elements.Value);
            return Internal_Visible_Constraint_favorite_list_record(self, maxNumberOfFavoriteTg);
        }

        public static bool Visible_Constraint_array_favorite_list_record(INode self)
        {
            // The array layout reads the maximum from the record three levels up. The
            // null-conditional FullName makes a missing field leave the record visible.
            INode node = self.Parent.Parent.Parent;
            
            string numberOfFavoriteTgs = ((node as IRecord)["max_num_of_favorite_TGs"] as IRangeField)?.FullName;
            IRangeField max_number_Favorites_TGs = numberOfFavoriteTgs == null ? null : self.GetField(numberOfFavoriteTgs) as IRangeField;
            if (max_number_Favorites_TGs == null)
                return true;
            int maxNumberOfFavoriteTg = Convert.ToInt32(max_number_Favorites_TGs.Value);
            return Internal_Visible_Constraint_favorite_list_record(self, maxNumberOfFavoriteTg);
        }
    }
}
