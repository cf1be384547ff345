using System; 

namespace Tetra.MigrationFeatures 
{ 
    /// <summary>
    /// Decides which field paths take part in comparison by excluding checksum fields and a fixed
    /// set of listed paths.
    /// </summary>
    public static class TestNoUse 
    { 
        private static string[] NoUseFields =  
        { 
            "/cp_all_t/cp_root_block/root_data/last_modification", 
            "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[0]/dmo_communication_mode", 
            "/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/service_center", 
            "/cp_all_t/cp_call_block/fixed_struct/outbox_pool"
        }; 
 
        /// <summary>
        /// Returns false when the path ends in "checksum" (ordinal, case-sensitive) or equals a
        /// listed path exactly. Every other path returns true.
        /// </summary>
        public static bool IsValidField(string fieldPath) 
        { 
            if (fieldPath.EndsWith("checksum", StringComparison.Ordinal)) 
                return false; 
 
            foreach (var noUseField in NoUseFields) 
            { 
                if (noUseField.Equals(fieldPath)) 
                    return false; 
            } 
            return true; 
        } 
    } 

}
