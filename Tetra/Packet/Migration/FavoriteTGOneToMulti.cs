/*
 * Copies the single favorite talkgroup list from the source document into the first range of the
 * multi-range layout. Both lists are located by fixed paths in their documents. The passed nodes
 * are only null-checked and used to reach those documents. Each entry's mode, index and erasable
 * values are copied by position. After that, the first range's alias is reset to its default if
 * another range in the destination holds the same alias.
 */
using System;
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;

namespace Tetra.Packet.Migration
{
    class FavoriteTGOneToMulti : MigrationAction
    {
        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null || destNode == null)
            {
                return;
            }
            IDLDocument srcDoc = srcNode.Document;
            IDLDocument destDoc = destNode.Document;
            IRecSet srcFavTGSet = srcDoc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/favorite_range_list/favorite_TG_index_list") as IRecSet;
            // The destination list always belongs to range_list[0], whatever destination node is
            // passed in.
            IRecSet destFavTGSet = destDoc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/favorite_range/range_list[0]/favorite_TG_index_list") as IRecSet;
            // Bounded by the source entry count, so the destination list needs at least that many
            // entries.
            for (int i = 0; i < srcFavTGSet.TotalNum; i++)
            {
                IRecord srcFavTGRec = srcFavTGSet[i];
                IRecord destFavTGRec = destFavTGSet[i];
                IField srcField;
                IField destField;
                srcField = ((INoneRecSet)srcFavTGRec)["mode"];
                destField = ((INoneRecSet)destFavTGRec)["mode"];
                StandardActions.DoCopy(srcField, destField);
                srcField = ((INoneRecSet)srcFavTGRec)["index"];
                destField = ((INoneRecSet)destFavTGRec)["index"];
                StandardActions.DoCopy(srcField, destField);
                srcField = ((INoneRecSet)srcFavTGRec)["erasable"];
                destField = ((INoneRecSet)destFavTGRec)["erasable"];
                StandardActions.DoCopy(srcField, destField);
            }
            // Despite the variable name, this alias belongs to the destination range record that
            // owns the list just filled.
            IField srcMyGroupAliasField = ((destFavTGSet.Parent as IRecord) as INoneRecSet)["my_group_alias"];
            // The grandparent of the list is the set of all ranges, so the alias can be compared
            // with the other ranges.
            IRecSet destGroupSet = destFavTGSet.Parent.Parent as IRecSet;
            // Starts at 1 because the owning range is range 0 per the path above. For example, if
            // ranges 0 and 2 share an alias, range 0's alias is set back to default.
            for (int i = 1; i < destGroupSet.TotalNum; i++)
            {
                IField tempDestMyGroupAliasField = destGroupSet[i, "my_group_alias"];
                if (string.CompareOrdinal(Convert.ToString(srcMyGroupAliasField.CPValue),
                                          Convert.ToString(tempDestMyGroupAliasField.CPValue)) == 0)
                {
                    StandardActions.DoSetDefault(srcMyGroupAliasField);
                }
            }
        }
    }
}
