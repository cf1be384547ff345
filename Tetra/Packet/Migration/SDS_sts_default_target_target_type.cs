/*
 * Sets the destination target type to 0 when the source document's sts default target ISSI is 0,
 * and to 1 otherwise, so an ISSI of 1234 gives 1. Both ISSI fields must be found by absolute path,
 * or nothing is written.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    class SDS_sts_default_target_target_type : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(IField srcField, IField destField)
        {
            if (srcField == null || destField == null)
                return;
            IField srcID = srcField.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_id/short_subscriber_identity");
            IField destID = destField.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_id/short_subscriber_identity");
            if (srcID != null && destID != null)
            {
                if (Convert.ToInt32(srcID.CPValue) == 0)
                {
                    destField.CPValue = 0;
                }
                else
                {
                    destField.CPValue = 1;
                }
            }
        }

        #endregion
    }
}
