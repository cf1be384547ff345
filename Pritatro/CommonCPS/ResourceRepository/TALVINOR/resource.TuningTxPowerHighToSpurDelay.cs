#pragma warning disable 1591

namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    
    
    public partial class resource {
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_PWMSPUR_TAG31 {
            // The key literal is matched case-sensitively and is independent of the property name.
            // Renaming the property leaves the lookup unchanged, while editing the literal points
            // it at a different entry. resourceCulture is read on every access, so assigning it
            // changes all later lookups; when it is null, the current UI culture is used.
            get {
                // GetString returns null when the key is absent from the requested culture and
                // from every fallback culture, so callers must handle null. It throws
                // InvalidOperationException when the stored value is not a string, so this entry
                // must stay a string resource.
                return ResourceManager.GetString("FLD_TUNING_TX_PWMSPUR_TAG31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT00 {
            // The PWRHI softpot keys run from 00 to 10, eleven entries with two-digit zero-padded
            // suffixes. A name composed from an index needs the padding: index 7 is SOFTPOT07, not
            // SOFTPOT7.
            get {
                // GetObject returns the stored value as object with no type check, so each caller
                // casts to the type it expects, and a changed resource type only shows up at that
                // cast. A missing key yields null. If no resource set can be found for the neutral
                // culture at all, MissingManifestResourceException is thrown instead.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT09", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_SOFTPOT10 {
            get {
                // This closes the PWRHI softpot run at index 10, so valid indexes for this set are
                // 0 to 10.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_SOFTPOT10", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ00 {
            get {
                // The PWRHI tuning-frequency keys also run from 00 to 10, the same eleven slots as
                // the PWRHI softpot keys. A loop over one set therefore stays within the index
                // range of the other.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ09", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRHI_TUNINGFREQ10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRHI_TUNINGFREQ10", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT00 {
            get {
                // The PWRLOW softpot keys mirror the PWRHI layout: eleven entries, 00 to 10, with
                // the same two-digit suffixes.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT09", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_SOFTPOT10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_SOFTPOT10", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ00 {
            get {
                // The PWRLOW tuning-frequency keys run from 00 to 10, eleven entries, matching the
                // PWRLOW softpot count.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ09", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_PWRLOW_TUNINGFREQ10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_PWRLOW_TUNINGFREQ10", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR00 {
            get {
                // The RDAC P1PWR keys run from 00 to 08, nine entries. The PWRHI and PWRLOW sets
                // run to 10, so an index shared with those sets fits here only from 0 to 8.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P1PWR08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P1PWR08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR00 {
            get {
                // The P2PWR keys repeat the P1PWR layout with nine entries, 00 to 08.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P2PWR08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P2PWR08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR00 {
            get {
                // The P3PWR keys have nine entries, 00 to 08, the same as P1PWR and P2PWR.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P3PWR08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P3PWR08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR00 {
            get {
                // P4PWR is the last of the four power groups. Four groups of nine give 36 keys,
                // from P1PWR00 to P4PWR08.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_P4PWR08 {
            get {
                // This closes the RDAC power keys at P4PWR08; the group digit 1 to 4 and the index
                // 00 to 08 together select one of the 36 entries.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_P4PWR08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ00 {
            get {
                // The RDAC tuning-frequency keys run from 00 to 08, nine entries, the same count
                // as each P1 to P4 power group.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_RDAC_TUNINGFREQ08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_RDAC_TUNINGFREQ08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_REFOSC_MEASURED_FREQ {
            get {
                // This entry is read with GetString, unlike the numbered tuning entries. A
                // non-string value here throws on access instead of reaching the caller as an
                // object.
                return ResourceManager.GetString("FLD_TUNING_TX_REFOSC_MEASURED_FREQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT00 {
            get {
                // The reference-oscillator softpot keys run from 00 to 08, nine entries, the same
                // count as the RDAC sets rather than the eleven of the PWRHI and PWRLOW sets.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_SOFTPOT08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_SOFTPOT08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_REFOSC_TUNINGFREQ {
            get {
                // This key has no numeric suffix and is read with GetString. It is a separate
                // entry from FLD_TUNING_TX_REFOSC_TUNINGFREQ00 through 08 below, which are read
                // with GetObject. Adding or dropping the suffix changes both the entry looked up
                // and the return type.
                return ResourceManager.GetString("FLD_TUNING_TX_REFOSC_TUNINGFREQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ00 {
            get {
                // The reference-oscillator tuning-frequency keys run from 00 to 08, nine entries,
                // matching the reference-oscillator softpot count.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_REFOSC_TUNINGFREQ08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_REFOSC_TUNINGFREQ08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string FLD_TUNING_TX_SINADTEST_TUNINGFREQ {
            get {
                // This is the only SINADTEST key in this part of the class, and it is read as a
                // string, so a null result means the key is absent for the culture and all its
                // fallbacks.
                return ResourceManager.GetString("FLD_TUNING_TX_SINADTEST_TUNINGFREQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT00 {
            get {
                // The spur-delay keys run from 00 to 20, twenty-one entries, the longest numbered
                // set here. An index of 11 to 20 is valid for this set but exceeds every other
                // numbered set.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT00", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT01 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT01", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT02 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT02", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT03 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT03", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT04 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT04", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT05 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT05", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT06 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT06", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT07 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT07", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT08 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT08", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT09 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT09", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT10 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT10", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT11 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT11", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT12 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT12", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT13 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT13", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT14 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT14", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT15 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT15", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT16 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT16", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT17 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT17", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT18 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT18", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT19 {
            get {
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT19", resourceCulture);
                return obj;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource.
        /// </summary>
        public static object FLD_TUNING_TX_SPUR_DELAY_SELECT20 {
            get {
                // This closes the spur-delay run at index 20, so valid indexes for this set are 0
                // to 20.
                object obj = ResourceManager.GetObject("FLD_TUNING_TX_SPUR_DELAY_SELECT20", resourceCulture);
                return obj;
            }
        }
    }
}

#pragma warning restore 1591
