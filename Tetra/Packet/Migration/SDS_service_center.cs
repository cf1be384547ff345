/*
 * Resets the destination to its own default only when the two fields' defaults differ and the
 * source still holds its default value. In every other case, including a missing field, nothing is
 * written here.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    class SDS_service_center : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(IField srcField, IField destField)
        {
            if (srcField == null || destField == null)
                return;

            // Defaults and values are compared as ordinal strings, so 5 and "5" count as equal but
            // "05" does not.
            if (String.CompareOrdinal(Convert.ToString(srcField.DefaultCPValue),
                                                                            Convert.ToString(destField.DefaultCPValue)) != 0)
            {
                if (String.CompareOrdinal(Convert.ToString(srcField.CPValue),
                                                                                Convert.ToString(srcField.DefaultCPValue)) == 0)
                {
                    Tetra.MigrationHandler.StandardActions.DoSetDefault(destField);
                }
            }
        }

        #endregion
    }
}
