namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT21 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT21", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT22 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT22", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT23 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT23", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT24 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT24", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT25 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT25", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT26 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT26", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT27 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT27", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT28 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT28", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT29 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT29", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT30 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT30", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT31 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT31", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT32 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT32", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT33 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT33", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT34 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT34", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT35 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT35", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT36 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT36", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT37 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT37", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT38 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT38", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT39 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT39", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT40 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT40", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT41 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT41", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT42 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT42", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT43 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT43", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT44 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT44", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT45 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT45", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT46 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT46", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT47 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT47", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT48 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT48", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT49 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT49", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT00", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT01", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT02", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT03", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT04", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT05", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT06", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT07", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT08", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT09", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT10", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT11 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT11", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT12 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT12", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT13 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT13", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT14 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT14", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT15 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT15", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT16 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT16", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT17 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT17", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT18 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT18", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT19 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT19", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT20 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT20", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT21 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT21", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT22 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT22", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT23 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT23", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT24 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT24", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT25 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT25", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT26 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT26", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT27 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT27", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT28 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT28", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT29 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT29", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT30 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT30", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT31 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT31", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT32 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT32", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT33 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT33", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT34 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT34", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT35 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT35", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT36 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT36", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT37 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT37", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT38 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT38", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT39 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT39", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT40 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT40", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT41 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT41", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT42 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT42", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT43 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT43", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT44 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT44", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT45 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT45", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT46 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT46", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT47 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT47", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT48 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT48", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_DIVIDER_SELECT49 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DIVIDER_SELECT49", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY00", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY01", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY02", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY03", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY04", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY05", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY06", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY07", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY08", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY09", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY10", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY11 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY11", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY12 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY12", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY13 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY13", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY14 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY14", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY15 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY15", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY16 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY16", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY17 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY17", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY18 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY18", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY19 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY19", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY20 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY20", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY21 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY21", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY22 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY22", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY23 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY23", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY24 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY24", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY25 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY25", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY26 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY26", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY27 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY27", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY28 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY28", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY29 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY29", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY30 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY30", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY31 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY31", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY32 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY32", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY33 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY33", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY34 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY34", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY35 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY35", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY36 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY36", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY37 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY37", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY38 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY38", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY39 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY39", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY40 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY40", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY41 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY41", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY42 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY42", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY43 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY43", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY44 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY44", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY45 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY45", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY46 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY46", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY47 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY47", resourceCulture);
                return obj;
            }
        }
        
        public static object FLD_TUNING_TX_SPUR_HBLB_DELAY48 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_HBLB_DELAY48", resourceCulture);
                return obj;
            }
        }
    }
}
