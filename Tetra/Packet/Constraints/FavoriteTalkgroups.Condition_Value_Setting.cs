/*
 * Fills in a favorite-list record's talkgroup id and zone index from the record that its sibling
 * "index" reference currently selects. The sibling "mode" decides which field the zone index is
 * parsed from. When the index has no selection, both values are reset to 0. Both methods always
 * return true, so they only adjust values and never reject them.
 */
using System;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility;

namespace Tetra.Packet.Constraints
{
    public static partial class FavoriteTaklgroups
    {
        public static bool Valid_Constraint_favorite_TG_list_id(INode self)
        {
            IRangeField id = self as IRangeField;
            IRefField index = self.GetSibling("index") as IRefField;
            IListField mode = self.GetSibling("mode") as IListField;
            // An AbsIndex of 0 is treated as no selection, so the id is cleared instead of being
            // copied from a selected record.
            if (index.AbsIndex != 0)
            {
                // Both branches copy the selected record's "id". If neither mode test matches, the
                // id keeps its current value.
                if (mode.Value == 0)
                {
                    id.Value = ((index.SelRecord as INoneRecSet)["id"] as IRangeField).Value;
                }
                else if (mode.Index == 1)
                {
                    id.Value = ((index.SelRecord as INoneRecSet)["id"] as IRangeField).Value;
                }
            }
            else
            {
                id.Value = 0;
            }
            return true;
        }

        public static bool Valid_Constraint_favorite_TG_list_zone_index(INode self)
        {
            IRangeField zoneIndex = self as IRangeField;
            IRefField index = self.GetSibling("index") as IRefField;
            IListField mode = self.GetSibling("mode") as IListField;

            string[] aStr = null;
            if (index.AbsIndex != 0)
            {
                char[] chSplit = { ':' };
                if (mode.Value == 0)
                {
                    string groupListName = ((index.SelRecord as INoneRecSet)["Folders_List_Name"] as IStrField).StrValue;
                    // A null or empty name leaves the zone index unchanged.
                    if (!string.IsNullOrEmpty(groupListName))
                    {
                        // The zone index is the number before the first ':'; for example "3:North"
                        // gives 3. Convert.ToInt32 throws if that part is not numeric.
                        aStr = groupListName.Split(chSplit);
                        zoneIndex.Value = Convert.ToInt32(aStr[0]);
                    }
                }
                else if (mode.Index == 1)
                {
                    string groupRange = ((index.SelRecord as INoneRecSet)["range"] as IStrField).StrValue;
                    if (!string.IsNullOrEmpty(groupRange))
                    {
                        aStr = groupRange.Split(chSplit);
                        zoneIndex.Value = Convert.ToInt32(aStr[0]);
                    }
                }
            }
            else
                zoneIndex.Value = 0;

            return true;
        }
    }
}
