using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    //Shared address attributes
    //Emergency Priority Address[i]_Index Change address to 0
    //Emergency Priority Address[i]_CallType Change address to 2,if originlal address is 2
    //Emergency Priority Address[i]_Address Change to 4+8 ISSI,if original address is 2
    class AddressList : MigrationAction
    {
        #region IMigrationAction 成员

        /// <summary>
        /// Maps the old single emergency call and alarm address selectors into the two-entry
        /// priority list, then resets both selectors to their defaults. Here srcNode and destNode
        /// must not be null.
        /// </summary>
        public override void DoMigration(INode srcNode, INode destNode)
        {
            IDLDocument sourceDoc = srcNode.Document;
            IDLDocument destDoc = destNode.Document;
            if (sourceDoc == null || destDoc == null)
                return;
            IField sourceAlertAddrType = sourceDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address");
            IField sourceEmgcyCallType = sourceDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address");
            IField sourceCallType = sourceDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]");
            IField sourceGroupType = sourceDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]");
            IField sourcePriEntryNam = sourceDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/alias");
            IField sourcePriEntryISSI = sourceDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity");
            IField sourceCallType2 = sourceDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]");
            IField sourceGroupType2 = sourceDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]");
            IField sourcePriEntryNam2 = sourceDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/alias");
            IField sourcePriEntryISSI2 = sourceDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity");
            IField sourceemgcyservice = sourceDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services");
            IField destAlertAddrType = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address");
            IField destEmgcyCallType = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address");
            IField destCallType = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]");
            IField destGroupType = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]");
            IField destPriEntryNam = destDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/alias");
            IField destPriEntryISSI = destDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity");
            IField destCallType2 = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]");
            IField destGroupType2 = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]");
            IField destPriEntryNam2 = destDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/alias");
            IField destPriEntryISSI2 = destDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity");
            
            // Nothing changes unless the source has both selector fields. The destination and
            // entry fields are used without null checks.
            if (sourceEmgcyCallType != null && sourceAlertAddrType != null)
            {
                // A call selector of 1 sends source entry 1 to destination entry 0, and entry 1 is
                // then rebuilt from the alarm selector.
                if (Convert.ToInt32(sourceEmgcyCallType.CPValue) == 1)
                {
                //source:Emgcy alert = 1, destination:at index 0, set Emgcy group and ISSI values from source index 1.
                    if (sourceemgcyservice != null && Convert.ToInt32(sourceemgcyservice.CPValue) == 3)
                    {
                //source:Emgcy_M1 == 3, destination: at index 0 , set Emgcy group type a value of 2.
                        destCallType.CPValue = 2;
                    }
                    else
                    {
                //source:Emgcy_M1 is not 3, destination:at index 0 , set emgcy Call type of destination to source index 1.
                        destCallType.CPValue = sourceCallType2.CPValue;
                    }

                    // Only the call type depends on the emergency service mode; the group, alias
                    // and ISSI always come from source entry 1.
                    destGroupType.CPValue = sourceGroupType2.CPValue;
                    destPriEntryNam.CPValue = sourcePriEntryNam2.CPValue;
                    destPriEntryISSI.CPValue = sourcePriEntryISSI2.CPValue;

                    
                    if (Convert.ToInt32(sourceAlertAddrType.CPValue) == 1)
                    {
                //source: Alm address type = 1, destination:at index1 , set address type = 0
                //source: Alm address type = 1, destination:at index1 , set address group type = 2
                        destCallType2.CPValue = 0;
                        destGroupType2.CPValue = 2;
                    }
                    else
                    {
                //source: Alm address type = 0, destination:at index1 , set address type = 0
                //source: Alm address type = 0, destination:at index1 , set address group type, ISSI and Name from source index0
                        destCallType2.CPValue = 0;
                        destGroupType2.CPValue = sourceGroupType.CPValue;
                        destPriEntryISSI2.CPValue = sourcePriEntryISSI.CPValue;
                        destPriEntryNam2.CPValue = sourcePriEntryNam.CPValue;
                    }
                }
                else if (Convert.ToInt32(sourceEmgcyCallType.CPValue) == 0)
                {
                    if (Convert.ToInt32(sourceAlertAddrType.CPValue) == 1)
                    {
                //source: Emgcy Call = 0, Alm address type = 1, destination:at index1 , set address type = 0
                        destCallType2.CPValue = 0;

                    }
                    else
                    {
                //source: Emgcy Call = 0, Alm address zero, destination:at index1 , set address type = 0 ,set group type = 2
                //source: Emgcy Call = 0, Alm address zero, destination:at index1 , set ISSI and Name from source index0
                        destCallType2.CPValue = 0;
                        destGroupType2.CPValue = 2;

                        destPriEntryISSI2.CPValue = sourcePriEntryISSI.CPValue;
                        destPriEntryNam2.CPValue = sourcePriEntryNam.CPValue;
                    }
                }
                // The reset happens last, after the source selectors have already been read.
                if (destEmgcyCallType != null && destAlertAddrType != null)
                {
                    destEmgcyCallType.CPValue = destEmgcyCallType.DefaultCPValue;
                    destAlertAddrType.CPValue = destAlertAddrType.DefaultCPValue;
                }
            }
        }

        #endregion
    }
}
