/*
 * Copies each field of a source field collection, by position, into the home_la field of the
 * destination record at the same position.
 */
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;

namespace Tetra.Packet.Migration
{
    class Home_Location_Area : MigrationAction
    {
        public override void DoMigration(INode srcField, INode destField)
        {
            if (srcField == null || destField == null) return;
            IFieldCollection srcCollection = srcField as IFieldCollection;
            IRecSet destRecSet = destField as IRecSet;
            int collectionCount = srcCollection.Count;
            int recordSetCount = destRecSet.MaxNum;
            // Driven by the source count, so the destination set needs at least that many records.
            for (int i = 0; i < collectionCount; i++)
            {
                IField srcTmp = srcCollection[i];
                IField dstTmp = destRecSet[i, "home_la"];
                StandardActions.DoCopy(srcTmp, dstTmp);
            }
        }
    }
}
