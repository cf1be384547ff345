#region Imports
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;
#endregion

namespace Tetra.Packet.Migration
{
    /// <summary>
    /// CPTune Table Migration
    /// </summary>
    [MigrationName("CPTuneTable", MigrationType.Step)]
    internal class CPTuneTable : MigrationAction
    {
        #region Public Methods
        /// <summary>
        ///  Do Migration
        /// </summary>
        /// <param name="srcNode">Source Node</param>
        /// <param name="destNode">Destination Node</param>
        public override void DoMigration(INode srcNode, INode destNode)
        {
            //Get the count of items to know the number of range entries
            IFieldCollection srcCol = srcNode as IFieldCollection;
            IFieldCollection destCol = destNode as IFieldCollection;

            // Equal counts mean the table layout is unchanged, so the destination keeps its
            // values.
            if (srcCol.Count == destCol.Count) return;

            //There are some differences between the number of the range entries then performing the validation

            if (srcCol.Count == 4 && destCol.Count >= 5)
            {
                // Going from 4 entries to 5 or more, entry 0 is reset to its default and the four
                // source entries move up one slot to 1 through 4. Entries past index 4 are not
                // touched.
                StandardActions.DoSetDefault(destCol[0]);
                for (int iter = 0; iter < 4; iter++)
                {
                    StandardActions.DoCopy(srcCol[iter], destCol[iter + 1]);
                }
            }
        }
        #endregion
    }
}
