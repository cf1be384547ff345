using System;
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Migration
{
    /// <summary>
    /// If GPS LIP trigger item instance status is disable then
    /// default all visible/sensitive fields in this instance item.
    /// If GPS LRRP profile is disabled then default its upgrade focus fields.
    /// </summary>
    class GPS_LIP_Trigger_LRRP_Profile_fields_convert : MigrationAction
    {
        /// <summary>
        /// Only the destination document is read and changed; the source node just has to be
        /// non-null for the pass to run.
        /// </summary>
        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null || destNode == null)
            {
                return;
            }
            IDLDocument destDoc = destNode.Document;
            // Every trigger item path is joined with every status suffix, so one disabled status
            // in an item resets that whole item.
            for (int i = 0; i < TetraConstants.GPS_LIP_TRIGGER_NODES_ARRAY.Length; i++)
            {
                string triggerItemPath = TetraConstants.GPS_LIP_TRIGGER_NODES_ARRAY[i];
                for (int j = 0; j < TetraConstants.GPS_LIP_TRIGGER_STATUS.Length; j++)
                {
                    string triggerStatus = TetraConstants.GPS_LIP_TRIGGER_STATUS[j];
                    IField fStatus = destDoc.Root.GetField(triggerItemPath + triggerStatus);
                    //trigger status is disable then default all visible/sensitive fields in this instance
                    if (fStatus != null && Convert.ToInt32(fStatus.CPValue) == 0)
                    {
                        int m = 0;
                        string visiblePath;
                        string visibleFullPath;
                        IField fVisible;
                        //default common parameters, the same code as default all visible/sensitive
                        for (m = 0; m < TetraConstants.GPS_LIP_TRIGGER_VISIBLE.Length; m++)
                        {
                            visiblePath = TetraConstants.GPS_LIP_TRIGGER_VISIBLE[m];
                            visibleFullPath = triggerItemPath + visiblePath;
                            fVisible = destDoc.Root.GetField(visibleFullPath);
                            if (fVisible != null)
                            {
                                StandardActions.DoSetDefault(fVisible);
                            }
                        }
                        //default battery level for unit
                        IField unitBattery = destDoc.Root.GetField(triggerItemPath + "/battery_level");
                        if (unitBattery != null)
                        {
                            StandardActions.DoSetDefault(unitBattery);
                        }
                    }
                }
            }
            // LRRP profiles are handled apart from LIP triggers, and only their upgrade focus
            // fields are reset, not every field.
            for (int i = 0; i < TetraConstants.GPS_LRRP_PROFILE_NODES_ARRAY.Length; i++)
            {
                string profileItemPath = TetraConstants.GPS_LRRP_PROFILE_NODES_ARRAY[i];
                string profileEnable = "/profile/enable";
                IField fEnable = destDoc.Root.GetField(profileItemPath + profileEnable);
                //profile is disabled then default all upgrade focus fields in this instance
                if (fEnable != null && Convert.ToInt32(fEnable.CPValue) == 0)
                {
                    for (int j = 0; j < TetraConstants.GPS_LRRP_PROFILE_UPGRADE_FOCUS.Length; j++)
                    {
                        string focusPath = TetraConstants.GPS_LRRP_PROFILE_UPGRADE_FOCUS[j];
                        string focusFullPath = profileItemPath + focusPath;
                        IField fFocus = destDoc.Root.GetField(focusFullPath);
                        if (fFocus != null)
                        {
                            StandardActions.DoSetDefault(fFocus);
                        }
                    }
                }
            }
        }
    }
}
