/*
 * Sets the destination to 60 times the source integer, so 5 becomes 300; does nothing if either
 * field is missing.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    internal class KeypadAutolockTime : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(IField srcField, IField destField)
        {
            if (srcField == null || destField == null)
                return;
            destField.CPValue = 60 * Convert.ToInt32(srcField.CPValue);
        }
        #endregion
    }
}
