/*
 * Migrates a set of favorite talkgroup folders record by record into the dynamic favorite-element
 * layout. For each folder record it copies the capacity, count, status and alias fields under
 * their new names. It then copies the folder's entries, mapping mode to type and keeping index and
 * erasable. Records and entries are matched by position, and the outer loop can stop early.
 */
using System;
using Tetra.MigrationHandler;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constants;
namespace Tetra.Packet.Migration
{
    class FavoriteTGToDynamic : MigrationAction
    {
        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null || destNode == null)
            {
                return;
            }
            IDLDocument srcDoc = srcNode.Document;
            IDLDocument destDoc = destNode.Document;
            IRecSet srcSet = srcNode as IRecSet;
            IRecSet destSet = destNode as IRecSet;
            // Runs up to the source capacity, so the destination set is indexed at the same
            // positions and needs at least as many records.
            for (int i = 0; i < srcSet.MaxNum; i++)
            {
                IRecord srcRec = srcSet[i];
                IRecord destRec = destSet[i];
                IField srcField,destField;
                //maxNum
                srcField = ((INoneRecSet)srcRec)["max_num_of_favorite_TGs"];
                destField = ((INoneRecSet)destRec)["max_num_of_favorite_elements"];
                StandardActions.DoCopy(srcField, destField);
                //num
                srcField = ((INoneRecSet)srcRec)["num_of_favorite_TGs"];
                destField = ((INoneRecSet)destRec)["num_of_favorite_elements"];
                StandardActions.DoCopy(srcField, destField);
                //status
                srcField = ((INoneRecSet)srcRec)["status"];
                destField = ((INoneRecSet)destRec)["status"];
                StandardActions.DoCopy(srcField, destField);
                //alias
                srcField = ((INoneRecSet)srcRec)["my_group_alias"];
                // The group alias becomes the folder alias.
                destField = ((INoneRecSet)destRec)["folder_alias"];
                StandardActions.DoCopy(srcField, destField);
                //Record
                IRecSet srcFavList = srcRec.GetChild("favorite_TG_index_list") as IRecSet;
                IRecSet destFavList = destRec.GetChild("favorite_elements_list") as IRecSet;
                // Takes the smaller capacity so neither list is indexed past its size. For
                // example, a source capacity of 10 and a destination capacity of 20 copy 10
                // entries.
                int max = Math.Min(srcFavList.MaxNum, destFavList.MaxNum);

                for (int j = 0; j < max; j++)
                {
                    IRecord srcFavRec = srcFavList[j];
                    IRecord destFavRec = destFavList[j];
                    IField srcTmpField,destTmpField;
                    srcTmpField = ((INoneRecSet)srcFavRec)["mode"];
                    destTmpField = ((INoneRecSet)destFavRec)["type"];
                    StandardActions.DoCopy(srcTmpField, destTmpField);

                    srcTmpField = ((INoneRecSet)srcFavRec)["index"];
                    destTmpField = ((INoneRecSet)destFavRec)["index"];
                    StandardActions.DoCopy(srcTmpField, destTmpField);

                    srcTmpField = ((INoneRecSet)srcFavRec)["erasable"];
                    destTmpField = ((INoneRecSet)destFavRec)["erasable"];
                    StandardActions.DoCopy(srcTmpField, destTmpField);
                }

                // Stops at the first folder whose smaller list capacity is exactly 10, and records
                // after it are left untouched. For example, if record 0 gives max 10, only record
                // 0 is migrated.
                if (10 == max)
                {
                    break;
                }

            }
        }
    }
}
