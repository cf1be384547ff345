/*
 * Resets the GPS LIP trigger and report settings while keeping chosen values for trigger entries
 * whose status is 1 or 2. ResetFields first records those statuses as 2, along with the node's
 * visible fields and battery level. It then resets every field under the trigger nodes and the
 * lip_blp node through a visitor, and finally writes the recorded values back. The button handler
 * asks for confirmation and runs ResetFields only on Yes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Gui;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Extension
{
    public static class LIPButtonEvent
    {
        //Delete all OTA LIP report requests
        public static void LipConfiguration_DeleteAllOTALIPReportRequests(object sender, BtnEventArgs e)
        {
            // The dialog is owned by the workbench; answering No leaves the document untouched.
            DialogResult msgResult = new CMsgDialog("__WarningMessage_GPSLIPConfiguration_DeleteAllOTALIPRequest", null).Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            IDLDocument Doc = e.Document;
            if (msgResult == DialogResult.Yes)
            {
                ResetFields(Doc);
            }

        }
        public static void ResetFields(IDLDocument doc){
            // Captured values are kept by type: list fields are restored as ints, range fields as
            // doubles.
            List<KeyValuePair<string, int>> keyListInt = new List<KeyValuePair<string, int>>();
            List<KeyValuePair<string, double>> keyListDouble = new List<KeyValuePair<string, double>>();
            // Every trigger node is combined with every status suffix; a path whose field is
            // missing or is not a list field is skipped.
            for (int i = 0; i < TetraConstants.GPS_LIP_TRIGGER_NODES_ARRAY.Length; i++)
            {
                string triggerNode = TetraConstants.GPS_LIP_TRIGGER_NODES_ARRAY[i];
                for (int j = 0; j < TetraConstants.GPS_LIP_TRIGGER_STATUS.Length; j++)
                {
                    string status = TetraConstants.GPS_LIP_TRIGGER_STATUS[j];
                    IListField statusField = (doc.Root as INode).GetField(triggerNode + status) as IListField;
                    if (statusField != null)
                    {
                        int statusfieldvalue = statusField.Value;

                        // Statuses 1 and 2 are both stored as 2, while any other status is not
                        // captured and ends at its reset value. Example: a status of 1 is set to 2
                        // now and written back as 2 after the reset.
                        if (statusfieldvalue == 1 || statusfieldvalue == 2)
                        {
                            statusField.Value = 2;
                            KeyValuePair<string, int> keyvalueStatus = new KeyValuePair<string, int>(triggerNode + status, statusField.Value);
                            keyListInt.Add(keyvalueStatus);
                            // Visible values are captured as they stand before the reset. If
                            // several statuses of one node match, the same paths are captured
                            // again, and restoring them twice writes the same value.
                            for (int x = 0; x < TetraConstants.GPS_LIP_TRIGGER_VISIBLE.Length; x++)
                            {
                                string visible = TetraConstants.GPS_LIP_TRIGGER_VISIBLE[x];
                                string visibleNode = triggerNode + visible;
                                IListField visibleField = (doc.Root as INode).GetField(visibleNode) as IListField;
                                if (visibleField != null)
                                {
                                    KeyValuePair<string, int> keyvalueVisible = new KeyValuePair<string, int>(visibleNode, visibleField.Value);
                                    keyListInt.Add(keyvalueVisible);
                                }
                            }
                            string batterylevel = @"/battery_level";
                            IField batteryLevel = (doc.Root as INode).GetField(triggerNode + batterylevel);
                            // Battery level may be a range field or a list field, so it goes into
                            // the double list or the int list according to its type.
                            IRangeField batteryLevel_deceptor = batteryLevel as IRangeField;
                            IListField batteryLevel_list = batteryLevel as IListField;
                            if (batteryLevel != null)
                            {
                                if (batteryLevel_deceptor != null)
                                {
                                    KeyValuePair<string, double> keyDouble = new KeyValuePair<string, double>(triggerNode + batterylevel, batteryLevel_deceptor.Value);
                                    keyListDouble.Add(keyDouble);
                                }
                                else if (batteryLevel_list != null)
                                {
                                    KeyValuePair<string, int> keylistvalue = new KeyValuePair<string, int>(triggerNode + batterylevel, batteryLevel_list.Value);
                                    keyListInt.Add(keylistvalue);

                                   
                                }
                            }                            
                        }
                    }
                }
            }
            // Order matters: the values above are captured before the reset wipes them and are
            // written back below after it.
            doc.SetModifyFlag();
            ResetAllLipTriggerFieldAndBLPValue(doc);
            // Each int entry came from a list field, so the cast back to IListField matches.
            for (int i = 0; i < keyListInt.Count; i++)
            {
                IListField resetFields = (doc.Root as INode).GetField(keyListInt[i].Key) as IListField;
                resetFields.Value = keyListInt[i].Value;
            }
            // Every captured range battery value is restored.
            for (int i = 0; i < keyListDouble.Count; i++)
            {
                IRangeField resetRangeFields = (doc.Root as INode).GetField(keyListDouble[i].Key) as IRangeField;
                resetRangeFields.Value = keyListDouble[i].Value;
            }

        }
        //To Reset Node
        private static void ResetAllLipTriggerFieldAndBLPValue(IDLDocument Doc)
        {
            // Each trigger node that exists, and then the lip_blp report node, is walked with a
            // fresh ResetVisitor.
            foreach (string nodeValue in TetraConstants.GPS_LIP_TRIGGER_NODES_ARRAY)
            {
                INode Node = (Doc.Root as INode).GetNode(nodeValue);
                if (Node != null)
                {
                    using (ResetVisitor v = new ResetVisitor())
                        Node.Accept(v);
                }
            }
            INode reportNode = (Doc.Root as INode).GetNode(@"/cp_all_t/cp_gps_app_block/gps_app_data/lip_blp");
            if (reportNode != null)
            {
                using (ResetVisitor v = new ResetVisitor())
                    reportNode.Accept(v);
            }
        }
        /// <summary>
        /// Visitor that returns each visited field to its default through Reset; it is disposed
        /// after each walk.
        /// </summary>
        private class ResetVisitor : Visitor
        {
            public override void VisitField(IField a)
            {
                a.Reset();
            }
        }
    }
}
