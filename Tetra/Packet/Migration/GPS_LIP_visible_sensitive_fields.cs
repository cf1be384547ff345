/*
 * Caps GPS LIP settings in the destination document at 127. This covers every visible or sensitive
 * field under each trigger node path listed in the constants, plus two global LIP timing fields.
 * Fields that are not found are skipped. The source node is only null-checked, and every value is
 * read and written in the destination document.
 */
using System;
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Migration
{
    /// <summary>
    /// If all GPS LIP visible sensitive fields value is larger than 127 then let the value to default.
    ///               
    /// </summary>
    class GPS_LIP_visible_sensitive_fields : MigrationAction
    {
        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null || destNode == null)
            {
                return;
            }
            IDLDocument destDoc = destNode.Document;
            for (int i = 0; i < TetraConstants.GPS_LIP_TRIGGER_NODES_ARRAY.Length; i++)
            {
                string triggerItemPath = TetraConstants.GPS_LIP_TRIGGER_NODES_ARRAY[i];
                for (int j = 0; j < TetraConstants.GPS_LIP_TRIGGER_VISIBLE.Length; j++)
                {
                    string visiblePath = TetraConstants.GPS_LIP_TRIGGER_VISIBLE[j];
                    string visibleFullPath = triggerItemPath + visiblePath;
                    IField fVisible = destDoc.Root.GetField(visibleFullPath);
                    // The value is converted to an integer before the check. For example, 200
                    // becomes 127, while 127 or less is left unchanged.
                    if (fVisible != null && Convert.ToInt32(fVisible.CPValue) > 127)
                    {
                        fVisible.CPValue = 127;
                    }
                }
            }
            // These two global fields are handled independently below with the same 127 cap, and
            // either one may be absent.
            IField fLipResponseTime = destDoc.Root.GetField("/cp_all_t/cp_gps_app_block/gps_app_data/lip_max_data_age");
            IField fLipMaxDataAge = destDoc.Root.GetField("/cp_all_t/cp_gps_app_block/gps_app_data/lip_max_resp_time");

            if (fLipResponseTime != null && Convert.ToInt32(fLipResponseTime.CPValue) > 127)
            {
                fLipResponseTime.CPValue = 127;
            }

            if (fLipMaxDataAge != null && Convert.ToInt32(fLipMaxDataAge.CPValue) > 127)
            {
                fLipMaxDataAge.CPValue = 127;
            }
        }
    }
}
