/*
 * Copies the source value to the destination, except that a source value of 130 resets the
 * destination to its default through StandardActions.DoSetDefault; nothing happens if either field
 * is missing.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    class Outgoing_PI : MigrationAction
    {
        #region IMigrationAction 成员

        const int DefaultValue = 130;

        public override void DoMigration(IField srcField, IField destField)
        {
            if (srcField == null || destField == null)
                return;
            if (Convert.ToInt32(srcField.CPValue) == DefaultValue)
            {
                Tetra.MigrationHandler.StandardActions.DoSetDefault(destField);
            }
            else
            {
                destField.CPValue = srcField.CPValue;
            }
        }

        #endregion
    }
}
