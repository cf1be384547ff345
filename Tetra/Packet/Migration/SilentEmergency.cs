/*
 * Rewrites emergency feature flags in the destination document from the source field's value. A
 * source of 0 or 3 sets the destination field to 1 and adjusts the call, alarm, status and
 * call-type flags as the inline comments state. Each flag is written only if its field is found.
 * Any other source value writes nothing.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    class SilentEmergency : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(IField srcNode, IField destNode)
        {
            if (srcNode == null || destNode == null)
                return;
            IDLDocument sourceDoc = srcNode.Document;
            IDLDocument destDoc = destNode.Document;
            if (sourceDoc == null || destDoc == null)
                return;

            IField mergencycall = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call");
            IField mergencyalrm = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm");
            IField mergencystatus = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status");
            // Both tests read the same source value, so at most one of the two branches runs.
            if (Convert.ToInt32(srcNode.CPValue) == 0)
            {
                //source:emgcy == 0, destination: emgcy = 1
                destNode.CPValue = 0x1;
                if (mergencycall != null)
                {
                    //destination: mergencycall==0
                    mergencycall.CPValue = 0x00;
                }
                if (mergencyalrm != null)
                {
                    //destination: mergencyalrm==0
                    mergencyalrm.CPValue = 0x00;
                }
                if (mergencystatus != null)
                {
                    //destination: mergencystatus==1
                    mergencystatus.CPValue = 0x01;
                }
            }
            // Looked up for every call but used only by the source-3 branch.
            IField emergencycalltype = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]");
            // Unlike the source-0 branch, this one leaves emgcy_status untouched and also sets the
            // call type.
            if (Convert.ToInt32(srcNode.CPValue) == 3)
            {
                //source:emgcy == 3, destination: emgcy = 1
                destNode.CPValue = 0x1;
                if (mergencycall != null)
                {
                    //destination: mergencycall==1
                    mergencycall.CPValue = 0x1;
                }
                if (mergencyalrm != null)
                {
                    //destination: mergencyalrm==0
                    mergencyalrm.CPValue = 0x00;
                }
                if (emergencycalltype != null)
                {
                    //destination: emergencycalltype==2
                    emergencycalltype.CPValue = 0x2;
                }
            }
        }    
        #endregion
    }
}
