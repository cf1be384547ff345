/*
 * Rewrites a destination value of 2 to 1 and leaves any other value, including non-integer text,
 * as it is; the source is not read.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    class GCAIHandle : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(IField destField)
        {
            int gcaiValue;
            if (int.TryParse(destField.CPValue.ToString(), out gcaiValue) && gcaiValue == 2)
            {
                destField.CPValue = 1;
            }
        }
        #endregion
    }
}
