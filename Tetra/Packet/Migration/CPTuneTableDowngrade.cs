#region Imports
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;
#endregion

namespace Tetra.Packet.Migration
{
    /// <summary>
    /// CPTune Table Migration
    /// </summary>
    [MigrationName("CPTuneTableDowngrade", MigrationType.Step)]
    internal class CPTuneTableDowngrade : MigrationAction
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

            // Equal counts mean the layout is unchanged, so nothing is copied.
            if (srcCol.Count == destCol.Count) return;

            //There are some differences between the number of the range entries then performing the validation

            if (destCol.Count == 4 && srcCol.Count >= 5)
            {
                // Going from 5 or more entries down to 4, source entries 1 through 4 move to
                // destination 0 through 3, and source entry 0 and anything past 4 are dropped.
                for (int iter = 1; iter < 5; iter++)
                {
                    StandardActions.DoCopy(srcCol[iter], destCol[iter - 1]);
                }
            }
        }
        #endregion
    }
}
