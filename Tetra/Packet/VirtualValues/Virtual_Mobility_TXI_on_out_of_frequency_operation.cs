/*
 * Exposes one virtual boolean over six lock-detect settings held in two entries of the hardware
 * constant table. Get reports true only when all six hold the enabled pattern. Set writes either
 * that pattern or a disabled one. Both methods read and write the same six paths.
 */
using System;

using BELVEVEX.DL.Interface;

namespace Tetra.Packet.VirtualValues
{
    public static class Virtual_Mobility_TXI_on_out_of_frequency_operation
    {
        /// <summary>
        /// The six fields are looked up again on each call; nothing is cached.
        /// </summary>
        public static Object Get_TXI_On_Out_Of_Frequency_Operation( IBoolField self ) 
        {
            IField lockDetectCaptureMode0 ;
            IField ldMeterState00 ;
            IField ldMeterState01 ;
            IField lockDetectCaptureMode1 ;
            IField ldMeterState10 ;
            IField ldMeterState11 ;

            lockDetectCaptureMode0  = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[0]/ld_capture_mode") ;
            ldMeterState00          = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[0]/ld_meter_settings_tbl[0]/ld_meter_state") ;
            ldMeterState01          = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[0]/ld_meter_settings_tbl[1]/ld_meter_state") ;

            lockDetectCaptureMode1  = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[1]/ld_capture_mode") ;
            ldMeterState10          = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[1]/ld_meter_settings_tbl[0]/ld_meter_state") ;
            ldMeterState11          = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[1]/ld_meter_settings_tbl[1]/ld_meter_state") ;

            // True needs capture mode 2 with both meter states 2 in entry 0, and capture mode 1
            // with both meter states 1 in entry 1. Any other combination, including ones Set never
            // writes, reads as false.
            if ( (Convert.ToInt32(lockDetectCaptureMode0.CPValue) == 2) &&
                 (Convert.ToInt32(ldMeterState00.CPValue) == 2) &&
                 (Convert.ToInt32(ldMeterState01.CPValue) == 2) &&
                 (Convert.ToInt32(lockDetectCaptureMode1.CPValue) == 1) &&
                 (Convert.ToInt32(ldMeterState10.CPValue) == 1) &&
                 (Convert.ToInt32(ldMeterState11.CPValue) == 1) )
            {
                return true;
            }
            else
            {
                return false ;
            }
        }

        public static void Set_TXI_On_Out_Of_Frequency_Operation( IBoolField self, Object val )
        {
            IField lockDetectCaptureMode0 ;
            IField ldMeterState00 ;
            IField ldMeterState01 ;
            IField lockDetectCaptureMode1 ;
            IField ldMeterState10 ;
            IField ldMeterState11 ;

            lockDetectCaptureMode0  = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[0]/ld_capture_mode") ;
            ldMeterState00          = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[0]/ld_meter_settings_tbl[0]/ld_meter_state") ;
            ldMeterState01          = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[0]/ld_meter_settings_tbl[1]/ld_meter_state") ;

            lockDetectCaptureMode1  = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[1]/ld_capture_mode") ;
            ldMeterState10          = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[1]/ld_meter_settings_tbl[0]/ld_meter_state") ;
            ldMeterState11          = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/lock_detect_settings_tbl[1]/ld_meter_settings_tbl[1]/ld_meter_state") ;

            // Convert.ToInt32 turns a boolean true into 1 and false into 0, so a bool or a number
            // is accepted. A value other than 0 or 1 leaves all six fields unchanged.
            if ( Convert.ToInt32(val) == 1)
            {
                lockDetectCaptureMode0.CPValue = 2 ;
                ldMeterState00.CPValue = 2 ;
                ldMeterState01.CPValue = 2 ;
                lockDetectCaptureMode1.CPValue = 1 ;
                ldMeterState10.CPValue = 1 ;
                ldMeterState11.CPValue = 1 ;
            }
            else if ( Convert.ToInt32(val) == 0 )
            {
                // The disabled pattern keeps capture mode 1 in both entries and clears all four
                // meter states, so a following Get returns false.
                lockDetectCaptureMode0.CPValue = 1 ;
                ldMeterState00.CPValue = 0 ;
                ldMeterState01.CPValue = 0 ;
                lockDetectCaptureMode1.CPValue = 1 ;
                ldMeterState10.CPValue = 0 ;
                ldMeterState11.CPValue = 0 ;
            }

        }
    }
}
