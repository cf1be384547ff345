namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ09", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ10", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ11 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ11", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ12 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ12", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ13 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ13", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ14 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ14", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ15 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ15", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ16 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ16", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ17 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ17", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ18 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ18", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ19 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ19", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ20 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ20", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ21 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ21", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ22 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ22", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ23 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ23", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ24 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ24", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ25 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ25", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ26 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ26", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ27 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ27", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ28 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ28", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ29 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ29", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ30 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ30", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ31 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ31", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ03", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ04", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ09", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ10", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ11 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ11", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ12 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ12", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ13 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ13", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ14 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ14", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ15 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ15", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ16 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ16", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ17 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ17", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ18 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ18", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ19 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ19", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ20 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ20", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ21 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ21", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ22 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ22", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ23 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ23", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ24 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ24", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ25 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ25", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ26 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ26", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ27 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ27", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ28 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ28", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ29 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ29", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ30 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ30", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ31 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ31", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ00 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ03", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ04", resourceCulture);
                return obj;
            }
        }

        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ09", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ10", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ11 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ11", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ12 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ12", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ13 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ13", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ14 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ14", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ15 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ15", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ16 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ16", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ17 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ17", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ18 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ18", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ19 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ19", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ20 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ20", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ21 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ21", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ22 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ22", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ23 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ23", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ24 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ24", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ25 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ25", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ26 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ26", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ27 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ27", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ28 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ28", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ29 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ29", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ30 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ30", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ31 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ31", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG00 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG01 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG02 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG03 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG04 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG05 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG06 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG07 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG08 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG09 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG10 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG11 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG12 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG13 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG14 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG15 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG16 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG17 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG18 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG19 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG20 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG21 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG22 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG23 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG24 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG25 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG26 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG27 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG28 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG29 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG30 {
            get {
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG30", resourceCulture);
            }
        }
    }
}
