namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class resource {

        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT15 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT15", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT16 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT16", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT17 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT17", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT18 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT18", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT19 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT19", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT20 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT20", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT21 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT21", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT22 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT22", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT23 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT23", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT24 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT24", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT25 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT25", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT26 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT26", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT27 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT27", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT28 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT28", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT29 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT29", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT30 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT30", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT31 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT31", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT32 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT32", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT33 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT33", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT34 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT34", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT35 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT35", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT36 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT36", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT37 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT37", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT38 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT38", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT39 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT39", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT40 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT40", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT41 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT41", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT42 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT42", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT43 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT43", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT44 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT44", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT45 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT45", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT46 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT46", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT47 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT47", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT48 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT48", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT49 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT49", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_SQUELCHLEVEL_SOFTPOT00 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_SQUELCHLEVEL_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_VCBPWRHI_SOFTPOT00 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_VCBPWRHI_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_VCBPWRHI_SOFTPOT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_VCBPWRHI_SOFTPOT01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_PREVPROGSFT_TUNING_TX_WLLEVEL_SOFTPOT00 {
            get {
                object obj = ResourceManager.GetObject("FLD_PREVPROGSFT_TUNING_TX_WLLEVEL_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_ACCBERCOUNT {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_ACCBERCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_ACCBERPERCENTAGE {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_ACCBERPERCENTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_ACCFRAMEFAILURECOUNT {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_ACCFRAMEFAILURECOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_ACCFRAMEFAILUREPERCENTAGE {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_ACCFRAMEFAILUREPERCENTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_BER_INTEGRATIONTIME {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_BER_INTEGRATIONTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_BER_NOOFSAMPLES {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_BER_NOOFSAMPLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_BER_NOOFSUPERFRAMES {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_BER_NOOFSUPERFRAMES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_BER_TUNINGFREQ {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_BER_TUNINGFREQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_BERSYNCSTATUS {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_BERSYNCSTATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_BERTAG {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_BERTAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_CROSS_DCA_800_SOFTPOT {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_CROSS_DCA_800_SOFTPOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_CROSS_DCA_900_SOFTPOT {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_CROSS_DCA_900_SOFTPOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_CROSS_DCA_SOFTPOT {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_CROSS_DCA_SOFTPOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_CURRENTSAMPLECOUNT {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_CURRENTSAMPLECOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_RX_DA_TUNINGFREQ {
            get {
                return ResourceManager.GetString("FLD_TUNING_RX_DA_TUNINGFREQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_AMPLITUDE_ERROR00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_AMPLITUDE_ERROR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_AMPLITUDE_ERROR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_AMPLITUDE_ERROR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_AMPLITUDE_ERROR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_AMPLITUDE_ERROR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_COMPENSATED_SBS00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_COMPENSATED_SBS00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_COMPENSATED_SBS01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_COMPENSATED_SBS01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_COMPENSATED_SBS02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_COMPENSATED_SBS02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_PHASE_ERROR00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_PHASE_ERROR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_PHASE_ERROR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_PHASE_ERROR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_PHASE_ERROR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_PHASE_ERROR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_SBS00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_SBS00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_SBS01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_SBS01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_SBS02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_SBS02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_SOFTPOT00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_SOFTPOT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_SOFTPOT01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_SOFTPOT02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_SOFTPOT02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_TUNINGFREQ00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_800_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_800_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_AMPLITUDE_ERROR00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_AMPLITUDE_ERROR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_AMPLITUDE_ERROR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_AMPLITUDE_ERROR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_AMPLITUDE_ERROR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_AMPLITUDE_ERROR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_COMPENSATED_SBS00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_COMPENSATED_SBS00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_COMPENSATED_SBS01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_COMPENSATED_SBS01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_COMPENSATED_SBS02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_COMPENSATED_SBS02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_PHASE_ERROR00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_PHASE_ERROR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_PHASE_ERROR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_PHASE_ERROR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_PHASE_ERROR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_PHASE_ERROR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_SBS00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_SBS00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_SBS01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_SBS01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_SBS02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_SBS02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_SOFTPOT00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_SOFTPOT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_SOFTPOT01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_SOFTPOT02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_SOFTPOT02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_TUNINGFREQ00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_900_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_900_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_AMPLITUDE_ERROR00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_AMPLITUDE_ERROR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_AMPLITUDE_ERROR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_AMPLITUDE_ERROR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_AMPLITUDE_ERROR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_AMPLITUDE_ERROR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_AMPLITUDE_ERROR03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_AMPLITUDE_ERROR03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_AMPLITUDE_ERROR04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_AMPLITUDE_ERROR04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_AMPLITUDE_ERROR05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_AMPLITUDE_ERROR05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_COMPENSATED_SBS00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_COMPENSATED_SBS00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_COMPENSATED_SBS01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_COMPENSATED_SBS01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_COMPENSATED_SBS02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_COMPENSATED_SBS02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_COMPENSATED_SBS03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_COMPENSATED_SBS03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_COMPENSATED_SBS04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_COMPENSATED_SBS04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_COMPENSATED_SBS05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_COMPENSATED_SBS05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_PHASE_ERROR00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_PHASE_ERROR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_PHASE_ERROR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_PHASE_ERROR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_PHASE_ERROR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_PHASE_ERROR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_PHASE_ERROR03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_PHASE_ERROR03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_PHASE_ERROR04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_PHASE_ERROR04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_PHASE_ERROR05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_PHASE_ERROR05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SBS00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SBS00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SBS01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SBS01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SBS02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SBS02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SBS03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SBS03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SBS04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SBS04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SBS05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SBS05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SOFTPOT00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SOFTPOT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SOFTPOT01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SOFTPOT02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SOFTPOT02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SOFTPOT03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SOFTPOT03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SOFTPOT04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SOFTPOT04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_SOFTPOT05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_SOFTPOT05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_TUNINGFREQ00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_TUNINGFREQ03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_TUNINGFREQ03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Object.
        /// </summary>
        public static object FLD_TUNING_RX_DCA_TUNINGFREQ04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_RX_DCA_TUNINGFREQ04", resourceCulture);
                return obj;
            }
        }
    }
}
