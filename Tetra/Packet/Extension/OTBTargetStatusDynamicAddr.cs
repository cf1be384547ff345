/*
 * Zeroes the remote-controllable dynamic address fields for TMO and DMO, stored under the
 * dynamic_addr_rw node. Each single reset looks up one range field by an absolute path from the
 * document root. Only when that field exists does it mark the document modified and write 0. The
 * full resets chain the MCC, MNC and SSI resets, so each part is looked up and flagged on its own,
 * and a missing part does not stop the others. In each mode, the plain reset and the ssi reset
 * write the same field.
 */
using BELVEVEX.Gui;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
    public static class OTBTargetStatusDynamicAddr
    {
        #region Event handlers.

        #region tmo
        /// <summary>
        /// Uses the same path as the ssi reset below, so either button leaves the TMO address value
        /// at 0.
        /// </summary>
        public static void OTB_TargetStatus_DynamicAddr_tmo_Reset(object sender, BtnEventArgs e)
        {
            IRangeField fldTMOSSI = e.Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr") as IRangeField;
            if (fldTMOSSI != null)
            {
                // The document is flagged before the value changes and only when the field was
                // found, so a codeplug without this node is not marked modified.
                e.Document.SetModifyFlag();
                fldTMOSSI.Value = 0d;
            }
        }

        public static void OTB_TargetStatus_DynamicAddr_tmo_ssi_Reset(object sender, BtnEventArgs e)
        {
            IRangeField fldTMOSSI = e.Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr") as IRangeField;
            if (fldTMOSSI != null)
            {
                e.Document.SetModifyFlag();
                fldTMOSSI.Value = 0d;
            }
        }

        public static void OTB_TargetStatus_DynamicAddr_tmo_mnc_Reset(object sender, BtnEventArgs e)
        {
            // MNC and MCC sit under the separate _mni node, not beside the address value.
            IRangeField fldTmoMNC = e.Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr_mni/mnc") as IRangeField;
            if (fldTmoMNC != null)
            {
                e.Document.SetModifyFlag();
                fldTmoMNC.Value = 0d;
            }
        }

        public static void OTB_TargetStatus_DynamicAddr_tmo_mcc_Reset(object sender, BtnEventArgs e)
        {
            IRangeField fldTmoMCC = e.Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr_mni/mcc") as IRangeField;
            if (fldTmoMCC != null)
            {
                e.Document.SetModifyFlag();
                fldTmoMCC.Value = 0d;
            }
        }

        /// <summary>
        /// The order is MCC, MNC, then SSI; each call sets the modify flag again when its field
        /// exists.
        /// </summary>
        public static void OTB_TargetStatus_DynamicAddr_tmo_full_Reset(object sender, BtnEventArgs e)
        {
            OTB_TargetStatus_DynamicAddr_tmo_mcc_Reset(sender,e);
            OTB_TargetStatus_DynamicAddr_tmo_mnc_Reset(sender,e);
            OTB_TargetStatus_DynamicAddr_tmo_ssi_Reset(sender,e);
        }
        #endregion

        #region dmo
        /// <summary>
        /// DMO counterpart of the TMO reset; it writes the same path as the dmo ssi reset.
        /// </summary>
        public static void OTB_TargetStatus_DynamicAddr_dmo_Reset(object sender, BtnEventArgs e)
        {
            IRangeField fldDMOSSI = e.Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dmo_remote_controllable_dynamic_addr") as IRangeField;
            if (fldDMOSSI != null)
            {
                e.Document.SetModifyFlag();
                fldDMOSSI.Value = 0d;
            }
        }

        public static void OTB_TargetStatus_DynamicAddr_dmo_ssi_Reset(object sender, BtnEventArgs e)
        {
            IRangeField fldDMOSSI = e.Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dmo_remote_controllable_dynamic_addr") as IRangeField;
            if (fldDMOSSI != null)
            {
                e.Document.SetModifyFlag();
                fldDMOSSI.Value = 0d;
            }
        }

        public static void OTB_TargetStatus_DynamicAddr_dmo_mnc_Reset(object sender, BtnEventArgs e)
        {
            IRangeField fldDMOMNC = e.Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dmo_remote_controllable_dynamic_addr_mni/mnc") as IRangeField;
            if (fldDMOMNC != null)
            {
                e.Document.SetModifyFlag();
                fldDMOMNC.Value = 0d;
            }
        }

        public static void OTB_TargetStatus_DynamicAddr_dmo_mcc_Reset(object sender, BtnEventArgs e)
        {
            IRangeField fldDMOMCC = e.Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dmo_remote_controllable_dynamic_addr_mni/mcc") as IRangeField;
            if (fldDMOMCC != null)
            {
                e.Document.SetModifyFlag();
                fldDMOMCC.Value = 0d;
            }
        }

        /// <summary>
        /// Mirrors the TMO full reset for the DMO fields, in the same order.
        /// </summary>
        public static void OTB_TargetStatus_DynamicAddr_dmo_full_Reset(object sender, BtnEventArgs e)
        {
            OTB_TargetStatus_DynamicAddr_dmo_mcc_Reset(sender,e);
            OTB_TargetStatus_DynamicAddr_dmo_mnc_Reset(sender,e);
            OTB_TargetStatus_DynamicAddr_dmo_ssi_Reset(sender,e);
        }
        #endregion

        #endregion// Event handlers.
    }
}
