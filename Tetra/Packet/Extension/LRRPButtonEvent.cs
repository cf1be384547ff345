/*
 * Button handler that asks for confirmation and, on Yes, marks the document modified and empties
 * the trg_requested string field.
 */
#region Using Directives
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
#endregion

namespace Tetra.Packet.Extension
{
    public static class LRRPButtonEvent
    {
        public static void LRRPConfiguration_DeleteAllOTALRRPReportRequests(object sender, BtnEventArgs e)
        {
            // The dialog is shown before the field is looked up, so the user is asked even when
            // the field is missing and nothing will change.
            DialogResult result = new CMsgDialog("__WarningMessage_GPSLRRPConfiguration_DeleteAllOTALRRPRequest").
            Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            IStrField trq = e.Document.Root.GetField("/cp_all_t/cp_gps_app_block/gps_app_data/trg_requested") as IStrField;
            // Both a Yes answer and an existing string field are needed. Otherwise the document is
            // neither flagged nor changed.
            if (result == DialogResult.Yes && trq != null)
            {
                e.Document.SetModifyFlag();
                trq.Value = string.Empty;
            }
        }
    }
}
