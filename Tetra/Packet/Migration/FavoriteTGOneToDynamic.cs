/*
 * Moves a single favorite talkgroup list into the dynamic favorite layout. The source list is
 * always read from a fixed path in the source document, whatever source node is passed. Each
 * entry's mode, index and erasable values are copied into record 0 of the destination set, with
 * mode becoming type. Afterwards the folder alias of record 0 is reset to its default if any other
 * destination record carries the same alias.
 */
using System;
using Tetra.MigrationHandler;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constants;
using BELVEVEX.DL;
namespace Tetra.Packet.Migration
{
    class FavoriteTGOneToDynamic : MigrationAction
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
            IRecSet destFavTGSet = destNode as IRecSet;

            // All copied entries go into the element list of the first destination record.
            IRecord destRec = destFavTGSet[0];
            IRecSet destFavList = destRec.GetChild("favorite_elements_list") as IRecSet;
            // Bounded by the source entry count, so the destination element list is indexed at the
            // same positions and needs at least that many entries.
            for (int i = 0; i < srcFavTGSet.TotalNum; i++)
            {
                IRecord srcFavTGRec = srcFavTGSet[i];
                IRecord destFavTGRec = destFavList[i];
                IField srcField;
                IField destField;
                srcField = ((INoneRecSet)srcFavTGRec)["mode"];
                destField = ((INoneRecSet)destFavTGRec)["type"];
                StandardActions.DoCopy(srcField, destField);
                srcField = ((INoneRecSet)srcFavTGRec)["index"];
                destField = ((INoneRecSet)destFavTGRec)["index"];
                StandardActions.DoCopy(srcField, destField);
                srcField = ((INoneRecSet)srcFavTGRec)["erasable"];
                destField = ((INoneRecSet)destFavTGRec)["erasable"];
                StandardActions.DoCopy(srcField, destField);
            }

            IField destMyGroupAliasField = destFavTGSet[0, "folder_alias"];
            // Starts at 1 so record 0 is never compared with itself. For example, if records 0 and
            // 3 both hold the same alias text, record 0's alias is reset.
            for (int i = 1; i < destFavTGSet.MaxNum; i++)
            {
                IField tempDestMyGroupAliasField = destFavTGSet[i, "folder_alias"];
                // Compares the text forms of the values ordinally, so the match is case-sensitive.
                if (string.CompareOrdinal(Convert.ToString(destMyGroupAliasField.CPValue),
                                          Convert.ToString(tempDestMyGroupAliasField.CPValue)) == 0)
                {
                    StandardActions.DoSetDefault(destMyGroupAliasField);
                }
            }
        }
    }
}
