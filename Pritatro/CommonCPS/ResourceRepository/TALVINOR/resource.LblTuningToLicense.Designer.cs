namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {

        public static string LBL_TUNING_RX_DCA_800_AMPLITUDE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_AMPLITUDE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_BUTTON {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_BUTTON", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_COMPENSATED_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_COMPENSATED_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_PHASE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_PHASE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_AMPLITUDE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_AMPLITUDE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_BUTTON {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_BUTTON", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_COMPENSATED_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_COMPENSATED_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_PHASE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_PHASE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_AMPLITUDE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_AMPLITUDE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_BUTTON {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_BUTTON", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_COMPENSATED_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_COMPENSATED_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_PHASE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_PHASE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_TUNINGFREQ", resourceCulture);
            }
        }

        public static string LBL_TUNING_RX_FEF_BUTTON {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_FEF_BUTTON", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_FEF_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_FEF_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_FEF_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_FEF_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_RATVOL_MINIMUM_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_RATVOL_MINIMUM_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_RATVOL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_RATVOL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_RATVOL_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_RATVOL_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_RATVOL_TUNINGFREQ_BANDIT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_RATVOL_TUNINGFREQ_BANDIT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_REFOSC_FREQERR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_REFOSC_FREQERR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_REFOSC_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_REFOSC_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_REFOSC_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_REFOSC_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLEQUATION2800HZ_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLEQUATION2800HZ_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLEQUATION2800HZ_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLEQUATION2800HZ_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLEQUATION400HZ_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLEQUATION400HZ_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLEQUATION400HZ_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLEQUATION400HZ_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLLEVEL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLLEVEL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLLEVEL_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLLEVEL_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MOBILEPWR_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MOBILEPWR_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MODBAL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MODBAL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MODBAL_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MODBAL_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MODLIMIT_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MODLIMIT_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MODLIMIT_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MODLIMIT_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PABIAS1_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PABIAS1_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PABIAS1_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PABIAS1_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PABIAS2_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PABIAS2_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PABIAS2_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PABIAS2_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWMSPUR_TAG {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWMSPUR_TAG", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRHI_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRHI_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRHI_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRHI_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRLOW_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRLOW_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRLOW_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRLOW_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRLOW_WARNING {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRLOW_WARNING", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_RDAC_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_RDAC_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_REFOSC_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_REFOSC_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_REFOSC_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_REFOSC_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SPUR_DELAY_SELECT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_DELAY_SELECT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SPUR_DIVIDER_SELECT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_DIVIDER_SELECT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SPUR_HBLB_DELAY {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_HBLB_DELAY", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SPUR_JITTER_EN {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_JITTER_EN", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SPUR_POLARITY_SELECT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_POLARITY_SELECT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SPUR_REF_CLK_DIV_EN {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_REF_CLK_DIV_EN", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SPUR_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SPUR_TOGGLE {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_TOGGLE", resourceCulture);
            }
        }

        public static string LBL_TUNING_TX_SPUR_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SPUR_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SQUELCHLEVEL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SQUELCHLEVEL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_SQUELCHLEVEL_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_SQUELCHLEVEL_TUNINGFREQ", resourceCulture);
            }
        }

        public static string LBL_TUNING_TX_VCBPWRHI_OPERATION {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_VCBPWRHI_OPERATION", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_VCBPWRHI_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_VCBPWRHI_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_VCBPWRHI_VOLTAGEPOINT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_VCBPWRHI_VOLTAGEPOINT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_WLLEVEL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_WLLEVEL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_WLLEVEL_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_WLLEVEL_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TXBOARD {
            get {
                return ResourceManager.GetString("LBL_TXBOARD", resourceCulture);
            }
        }
        
        public static string LBL_UCL_GLB_PHONE_NUMBER_DLL_TYPE {
            get {
                return ResourceManager.GetString("LBL_UCL_GLB_PHONE_NUMBER_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_UDPPORTSTOPIC {
            get {
                return ResourceManager.GetString("LBL_UDPPORTSTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_UPDATE_IN_ACTIVATION_COMPLETE {
            get {
                return ResourceManager.GetString("LBL_UPDATE_IN_ACTIVATION_COMPLETE", resourceCulture);
            }
        }
        
        public static string LBL_USBDTROUTETOPIC {
            get {
                return ResourceManager.GetString("LBL_USBDTROUTETOPIC", resourceCulture);
            }
        }
        
        public static string LBL_USERID {
            get {
                return ResourceManager.GetString("LBL_USERID", resourceCulture);
            }
        }
        
        public static string LBL_UTILITYTOPIC {
            get {
                return ResourceManager.GetString("LBL_UTILITYTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_VA_FEATURES_TOPIC {
            get {
                return ResourceManager.GetString("LBL_VA_FEATURES_TOPIC", resourceCulture);
            }
        }
        
        public static string LBL_VA_FILES_TOPIC {
            get {
                return ResourceManager.GetString("LBL_VA_FILES_TOPIC", resourceCulture);
            }
        }
        
        public static string LBL_VERIFY_UPDATE {
            get {
                return ResourceManager.GetString("LBL_VERIFY_UPDATE", resourceCulture);
            }
        }
        
        public static string LBL_VERSION_NUM {
            get {
                return ResourceManager.GetString("LBL_VERSION_NUM", resourceCulture);
            }
        }
        
        public static string LBL_VERSION_NUM_AIRTRACER {
            get {
                return ResourceManager.GetString("LBL_VERSION_NUM_AIRTRACER", resourceCulture);
            }
        }
        
        public static string LBL_VERSION_NUM_DEPOTTOOL {
            get {
                return ResourceManager.GetString("LBL_VERSION_NUM_DEPOTTOOL", resourceCulture);
            }
        }
        
        public static string LBL_VERSION_NUM_RDAC {
            get {
                return ResourceManager.GetString("LBL_VERSION_NUM_RDAC", resourceCulture);
            }
        }
        
        public static string LBL_VERSION_NUM_TUNER {
            get {
                return ResourceManager.GetString("LBL_VERSION_NUM_TUNER", resourceCulture);
            }
        }
        
        public static string LBL_VOTINGTOPIC {
            get {
                return ResourceManager.GetString("LBL_VOTINGTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_WARNING {
            get {
                return ResourceManager.GetString("LBL_WARNING", resourceCulture);
            }
        }
        
        public static string LBL_WARNING_RDAC {
            get {
                return ResourceManager.GetString("LBL_WARNING_RDAC", resourceCulture);
            }
        }
        
        public static string LBL_WARNING_TUNER {
            get {
                return ResourceManager.GetString("LBL_WARNING_TUNER", resourceCulture);
            }
        }
        
        public static string LBL_WIRELINETOPIC {
            get {
                return ResourceManager.GetString("LBL_WIRELINETOPIC", resourceCulture);
            }
        }
        
        public static string LBL_ZN_PER_ASGN_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_ZN_PER_ASGN_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string LCP_BANDIT {
            get {
                return ResourceManager.GetString("LCP_BANDIT", resourceCulture);
            }
        }
        
        public static string LCP_FROM_CAPPLUS_BANDIT {
            get {
                return ResourceManager.GetString("LCP_FROM_CAPPLUS_BANDIT", resourceCulture);
            }
        }
        
        public static string LCP_FROM_CAPPLUS_REP {
            get {
                return ResourceManager.GetString("LCP_FROM_CAPPLUS_REP", resourceCulture);
            }
        }
        
        public static string LCP_FROM_CAPPLUS_SUB {
            get {
                return ResourceManager.GetString("LCP_FROM_CAPPLUS_SUB", resourceCulture);
            }
        }
        
        public static string LCP_FROM_CAPPLUS_SUB_PA {
            get {
                return ResourceManager.GetString("LCP_FROM_CAPPLUS_SUB_PA", resourceCulture);
            }
        }
        
        public static string LCP_FROM_IPSITE_BANDIT {
            get {
                return ResourceManager.GetString("LCP_FROM_IPSITE_BANDIT", resourceCulture);
            }
        }
        
        public static string LCP_FROM_IPSITE_REP {
            get {
                return ResourceManager.GetString("LCP_FROM_IPSITE_REP", resourceCulture);
            }
        }
        
        public static string LCP_FROM_IPSITE_SUB {
            get {
                return ResourceManager.GetString("LCP_FROM_IPSITE_SUB", resourceCulture);
            }
        }
        
        public static string LCP_FROM_IPSITE_SUB_PA {
            get {
                return ResourceManager.GetString("LCP_FROM_IPSITE_SUB_PA", resourceCulture);
            }
        }
        
        public static string LCP_REP {
            get {
                return ResourceManager.GetString("LCP_REP", resourceCulture);
            }
        }
        
        public static string LCP_RPTR_NBST_CMP_TYPE {
            get {
                return ResourceManager.GetString("LCP_RPTR_NBST_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string LCP_RPTR_NBST_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("LCP_RPTR_NBST_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        
        public static string LCP_RPTR_WATG_CMP_TYPE {
            get {
                return ResourceManager.GetString("LCP_RPTR_WATG_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string LCP_RPTR_WATG_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("LCP_RPTR_WATG_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        
        public static string LCP_STLST_DLH_TYPE {
            get {
                return ResourceManager.GetString("LCP_STLST_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string LCP_STLST_DLL_TYPE {
            get {
                return ResourceManager.GetString("LCP_STLST_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string LCP_STLST_DLT_TYPE {
            get {
                return ResourceManager.GetString("LCP_STLST_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string LCP_SUB {
            get {
                return ResourceManager.GetString("LCP_SUB", resourceCulture);
            }
        }
        
        public static string LCP_SUB_PA {
            get {
                return ResourceManager.GetString("LCP_SUB_PA", resourceCulture);
            }
        }
        
        public static string LCPSITE_LISTS {
            get {
                return ResourceManager.GetString("LCPSITE_LISTS", resourceCulture);
            }
        }
        
        public static string LCPSTLST_DTLSTIT {
            get {
                return ResourceManager.GetString("LCPSTLST_DTLSTIT", resourceCulture);
            }
        }
        
        public static string LCPSTLST_GDSRRITHSHD {
            get {
                return ResourceManager.GetString("LCPSTLST_GDSRRITHSHD", resourceCulture);
            }
        }
        
        public static string LCPSTLST_HEADER {
            get {
                return ResourceManager.GetString("LCPSTLST_HEADER", resourceCulture);
            }
        }
        
        public static string LCPSTLST_RXGRPLSTIT {
            get {
                return ResourceManager.GetString("LCPSTLST_RXGRPLSTIT", resourceCulture);
            }
        }
        
        public static string LCPSTLST_SITEALIAS {
            get {
                return ResourceManager.GetString("LCPSTLST_SITEALIAS", resourceCulture);
            }
        }
        
        public static string LCPSTLST_SITEID {
            get {
                return ResourceManager.GetString("LCPSTLST_SITEID", resourceCulture);
            }
        }
        
        public static string LCPSTLST_VAFLIT {
            get {
                return ResourceManager.GetString("LCPSTLST_VAFLIT", resourceCulture);
            }
        }
        
        public static string LCPSTLST_VCLSTIT {
            get {
                return ResourceManager.GetString("LCPSTLST_VCLSTIT", resourceCulture);
            }
        }
        
        public static string LE_CAPACITY_PLUS {
            get {
                return ResourceManager.GetString("LE_CAPACITY_PLUS", resourceCulture);
            }
        }
        
        public static string LE_FIELDS_CHANGED_REMOTE_WRITE {
            get {
                return ResourceManager.GetString("LE_FIELDS_CHANGED_REMOTE_WRITE", resourceCulture);
            }
        }
        
        public static string LE_IP_SITE_CONNECT {
            get {
                return ResourceManager.GetString("LE_IP_SITE_CONNECT", resourceCulture);
            }
        }
        
        public static string LE_LCP_CONNECT {
            get {
                return ResourceManager.GetString("LE_LCP_CONNECT", resourceCulture);
            }
        }
        
        public static string LEAST_PREFERRED_SITE {
            get {
                return ResourceManager.GetString("LEAST_PREFERRED_SITE", resourceCulture);
            }
        }
        
        public static string LED {
            get {
                return ResourceManager.GetString("LED", resourceCulture);
            }
        }
        
        public static string LED_ANALOG {
            get {
                return ResourceManager.GetString("LED_ANALOG", resourceCulture);
            }
        }
        
        public static string LED_BOTTOM {
            get {
                return ResourceManager.GetString("LED_BOTTOM", resourceCulture);
            }
        }
        
        public static string LED_DESCRIPTION {
            get {
                return ResourceManager.GetString("LED_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LED_DIGITAL {
            get {
                return ResourceManager.GetString("LED_DIGITAL", resourceCulture);
            }
        }
        
        public static string LED_DISABLED {
            get {
                return ResourceManager.GetString("LED_DISABLED", resourceCulture);
            }
        }
        
        public static string LED_DISPLAY {
            get {
                return ResourceManager.GetString("LED_DISPLAY", resourceCulture);
            }
        }
        
        public static string LED_ETHERNET {
            get {
                return ResourceManager.GetString("LED_ETHERNET", resourceCulture);
            }
        }
        
        public static string LED_MIDDLE {
            get {
                return ResourceManager.GetString("LED_MIDDLE", resourceCulture);
            }
        }
        
        public static string LED_MIXED_MODE {
            get {
                return ResourceManager.GetString("LED_MIXED_MODE", resourceCulture);
            }
        }
        
        public static string LED_MODE {
            get {
                return ResourceManager.GetString("LED_MODE", resourceCulture);
            }
        }
        
        public static string LED_OFF {
            get {
                return ResourceManager.GetString("LED_OFF", resourceCulture);
            }
        }
        
        public static string LED_OPERATION {
            get {
                return ResourceManager.GetString("LED_OPERATION", resourceCulture);
            }
        }
        
        public static string LED_POWER {
            get {
                return ResourceManager.GetString("LED_POWER", resourceCulture);
            }
        }
        
        public static string LED_POWERSTATUS {
            get {
                return ResourceManager.GetString("LED_POWERSTATUS", resourceCulture);
            }
        }
        
        public static string LED_REFERENCE {
            get {
                return ResourceManager.GetString("LED_REFERENCE", resourceCulture);
            }
        }
        
        public static string LED_RX1_2 {
            get {
                return ResourceManager.GetString("LED_RX1_2", resourceCulture);
            }
        }
        
        public static string LED_RXA {
            get {
                return ResourceManager.GetString("LED_RXA", resourceCulture);
            }
        }
        
        public static string LED_RXB {
            get {
                return ResourceManager.GetString("LED_RXB", resourceCulture);
            }
        }
        
        public static string LED_TOP {
            get {
                return ResourceManager.GetString("LED_TOP", resourceCulture);
            }
        }
        
        public static string LED_TX1_2 {
            get {
                return ResourceManager.GetString("LED_TX1_2", resourceCulture);
            }
        }
        
        public static string LED_TXA {
            get {
                return ResourceManager.GetString("LED_TXA", resourceCulture);
            }
        }
        
        public static string LED_TXB {
            get {
                return ResourceManager.GetString("LED_TXB", resourceCulture);
            }
        }
        
        public static string LEGEND {
            get {
                return ResourceManager.GetString("LEGEND", resourceCulture);
            }
        }
        
        public static string LIC_CONTACT {
            get {
                return ResourceManager.GetString("LIC_CONTACT", resourceCulture);
            }
        }
        
        public static string LIC_FAILED_COPY {
            get {
                return ResourceManager.GetString("LIC_FAILED_COPY", resourceCulture);
            }
        }
        
        public static string LIC_FAILED_CREATE_DIALOG {
            get {
                return ResourceManager.GetString("LIC_FAILED_CREATE_DIALOG", resourceCulture);
            }
        }
        
        public static string LIC_FAILED_GEN_AUTH {
            get {
                return ResourceManager.GetString("LIC_FAILED_GEN_AUTH", resourceCulture);
            }
        }
        
        public static string LIC_FAILED_VALIDATE {
            get {
                return ResourceManager.GetString("LIC_FAILED_VALIDATE", resourceCulture);
            }
        }
        
        public static string LIC_FEATURE_NOT_FOUND {
            get {
                return ResourceManager.GetString("LIC_FEATURE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string LIC_FLEX_AUTH_NOT_FOUND {
            get {
                return ResourceManager.GetString("LIC_FLEX_AUTH_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string LIC_FLEX_INVALID_PARAM {
            get {
                return ResourceManager.GetString("LIC_FLEX_INVALID_PARAM", resourceCulture);
            }
        }
        
        public static string LIC_FLEX_NOFEATURE {
            get {
                return ResourceManager.GetString("LIC_FLEX_NOFEATURE", resourceCulture);
            }
        }
        
        public static string LIC_INVALID_GENERAL {
            get {
                return ResourceManager.GetString("LIC_INVALID_GENERAL", resourceCulture);
            }
        }
        
        public static string LIC_INVALID_GENERAL_INFO {
            get {
                return ResourceManager.GetString("LIC_INVALID_GENERAL_INFO", resourceCulture);
            }
        }
        
        public static string LIC_INVALID_PARAM {
            get {
                return ResourceManager.GetString("LIC_INVALID_PARAM", resourceCulture);
            }
        }
        
        public static string LIC_LM_BADSYSDATE {
            get {
                return ResourceManager.GetString("LIC_LM_BADSYSDATE", resourceCulture);
            }
        }
        
        public static string LIC_LM_BADSYSDATE_INFO {
            get {
                return ResourceManager.GetString("LIC_LM_BADSYSDATE_INFO", resourceCulture);
            }
        }
        
        public static string LIC_LONGGONE {
            get {
                return ResourceManager.GetString("LIC_LONGGONE", resourceCulture);
            }
        }
        
        public static string LIC_LONGGONE_INFO {
            get {
                return ResourceManager.GetString("LIC_LONGGONE_INFO", resourceCulture);
            }
        }
        
        public static string LIC_MENU_COPY {
            get {
                return ResourceManager.GetString("LIC_MENU_COPY", resourceCulture);
            }
        }
        
        public static string LICENSE_DIALOG {
            get {
                return ResourceManager.GetString("LICENSE_DIALOG", resourceCulture);
            }
        }
    }
}
