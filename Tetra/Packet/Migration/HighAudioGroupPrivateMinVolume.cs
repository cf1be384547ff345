/*
 * Raises the destination value to a floor of -24, so -30 becomes -24 while -10 is kept; the source
 * field is ignored.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    class HighAudioGroupPrivateMinVolume : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(IField srcField, IField destField)
        {
            int minVolume;
            if (int.TryParse(destField.CPValue.ToString(), out minVolume) && minVolume < -24)
            {
                destField.CPValue = -24;
            }
        }
        #endregion
    }
}
