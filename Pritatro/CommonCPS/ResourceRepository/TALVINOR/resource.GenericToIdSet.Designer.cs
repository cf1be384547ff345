namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        /// <summary>
        ///   Returns the string data for GENERIC <see cref="resource"/> resource.
        /// </summary>
        public static string GENERIC {
            get {
                return ResourceManager.GetString("GENERIC", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string data for GENERICFAILURE <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICFAILURE {
            get {
                return ResourceManager.GetString("GENERICFAILURE", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string data for GENERICINPUT1 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICINPUT1 {
            get {
                return ResourceManager.GetString("GENERICINPUT1", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string data for GENERICINPUT2 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICINPUT2 {
            get {
                return ResourceManager.GetString("GENERICINPUT2", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string data for GENERICINPUT3 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICINPUT3 {
            get {
                return ResourceManager.GetString("GENERICINPUT3", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string data for GENERICINPUT4 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICINPUT4 {
            get {
                return ResourceManager.GetString("GENERICINPUT4", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string data for GENERICINPUT5 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICINPUT5 {
            get {
                return ResourceManager.GetString("GENERICINPUT5", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string data for GENERICINPUT6 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICINPUT6 {
            get {
                return ResourceManager.GetString("GENERICINPUT6", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string data for GENERICOUTPUT1 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICOUTPUT1 {
            get {
                return ResourceManager.GetString("GENERICOUTPUT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GENERICOUTPUT2 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICOUTPUT2 {
            get {
                return ResourceManager.GetString("GENERICOUTPUT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GENERICOUTPUT3 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICOUTPUT3 {
            get {
                return ResourceManager.GetString("GENERICOUTPUT3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GENERICOUTPUT4 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICOUTPUT4 {
            get {
                return ResourceManager.GetString("GENERICOUTPUT4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GENERICOUTPUT5 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICOUTPUT5 {
            get {
                return ResourceManager.GetString("GENERICOUTPUT5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GENERICOUTPUT6 <see cref="resource"/> resource.
        /// </summary>
        public static string GENERICOUTPUT6 {
            get {
                return ResourceManager.GetString("GENERICOUTPUT6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GET_AVAIL_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GET_AVAIL_FAILED {
            get {
                return ResourceManager.GetString("GET_AVAIL_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GET_DOC_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GET_DOC_FAILED {
            get {
                return ResourceManager.GetString("GET_DOC_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GET_IMAGEREF_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GET_IMAGEREF_FAILED {
            get {
                return ResourceManager.GetString("GET_IMAGEREF_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GET_LANGPACK_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GET_LANGPACK_FAILED {
            get {
                return ResourceManager.GetString("GET_LANGPACK_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GET_PRODNAME_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GET_PRODNAME_FAILED {
            get {
                return ResourceManager.GetString("GET_PRODNAME_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GET_REGION_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GET_REGION_FAILED {
            get {
                return ResourceManager.GetString("GET_REGION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GET_UPDATEINFO_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GET_UPDATEINFO_FAILED {
            get {
                return ResourceManager.GetString("GET_UPDATEINFO_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GETAVAILPACKAGEFAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GETAVAILPACKAGEFAILED {
            get {
                return ResourceManager.GetString("GETAVAILPACKAGEFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GETMEMPERCENT_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string GETMEMPERCENT_FAILED {
            get {
                return ResourceManager.GetString("GETMEMPERCENT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GLOBALMARKERMISSING <see cref="resource"/> resource.
        /// </summary>
        public static string GLOBALMARKERMISSING {
            get {
                return ResourceManager.GetString("GLOBALMARKERMISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO1 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO1 {
            get {
                return ResourceManager.GetString("GPIO1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO10 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO10 {
            get {
                return ResourceManager.GetString("GPIO10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO10_BANDIT <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO10_BANDIT {
            get {
                return ResourceManager.GetString("GPIO10_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO2 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO2 {
            get {
                return ResourceManager.GetString("GPIO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO2_BANDIT <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO2_BANDIT {
            get {
                return ResourceManager.GetString("GPIO2_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO2_CYPHER <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO2_CYPHER {
            get {
                return ResourceManager.GetString("GPIO2_CYPHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO3 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO3 {
            get {
                return ResourceManager.GetString("GPIO3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO3_BANDIT <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO3_BANDIT {
            get {
                return ResourceManager.GetString("GPIO3_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO3_CYPHER <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO3_CYPHER {
            get {
                return ResourceManager.GetString("GPIO3_CYPHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO4 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO4 {
            get {
                return ResourceManager.GetString("GPIO4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO5 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO5 {
            get {
                return ResourceManager.GetString("GPIO5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO5_BANDIT <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO5_BANDIT {
            get {
                return ResourceManager.GetString("GPIO5_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO6 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO6 {
            get {
                return ResourceManager.GetString("GPIO6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO6_BANDIT <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO6_BANDIT {
            get {
                return ResourceManager.GetString("GPIO6_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO6_CYPHER <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO6_CYPHER {
            get {
                return ResourceManager.GetString("GPIO6_CYPHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO7 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO7 {
            get {
                return ResourceManager.GetString("GPIO7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO7_BANDIT <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO7_BANDIT {
            get {
                return ResourceManager.GetString("GPIO7_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO7_CYPHER <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO7_CYPHER {
            get {
                return ResourceManager.GetString("GPIO7_CYPHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO8 <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO8 {
            get {
                return ResourceManager.GetString("GPIO8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIO8_BANDIT <see cref="resource"/> resource.
        /// </summary>
        public static string GPIO8_BANDIT {
            get {
                return ResourceManager.GetString("GPIO8_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIOACTIVELEVEL <see cref="resource"/> resource.
        /// </summary>
        public static string GPIOACTIVELEVEL {
            get {
                return ResourceManager.GetString("GPIOACTIVELEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIODEBOUNCE <see cref="resource"/> resource.
        /// </summary>
        public static string GPIODEBOUNCE {
            get {
                return ResourceManager.GetString("GPIODEBOUNCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPIOFEATURE <see cref="resource"/> resource.
        /// </summary>
        public static string GPIOFEATURE {
            get {
                return ResourceManager.GetString("GPIOFEATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPS_FILE_VERSION <see cref="resource"/> resource.
        /// </summary>
        public static string GPS_FILE_VERSION {
            get {
                return ResourceManager.GetString("GPS_FILE_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPS_GPSEN <see cref="resource"/> resource.
        /// </summary>
        public static string GPS_GPSEN {
            get {
                return ResourceManager.GetString("GPS_GPSEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPS_LOCATIONREPEATERLATITUDE <see cref="resource"/> resource.
        /// </summary>
        public static string GPS_LOCATIONREPEATERLATITUDE {
            get {
                return ResourceManager.GetString("GPS_LOCATIONREPEATERLATITUDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPS_LOCATIONREPEATERLONGITUDE <see cref="resource"/> resource.
        /// </summary>
        public static string GPS_LOCATIONREPEATERLONGITUDE {
            get {
                return ResourceManager.GetString("GPS_LOCATIONREPEATERLONGITUDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPS_SUB <see cref="resource"/> resource.
        /// </summary>
        public static string GPS_SUB {
            get {
                return ResourceManager.GetString("GPS_SUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPS_UPDATE_SUCCSESFUL <see cref="resource"/> resource.
        /// </summary>
        public static string GPS_UPDATE_SUCCSESFUL {
            get {
                return ResourceManager.GetString("GPS_UPDATE_SUCCSESFUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GPSONOFF <see cref="resource"/> resource.
        /// </summary>
        public static string GPSONOFF {
            get {
                return ResourceManager.GetString("GPSONOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GRADUAL <see cref="resource"/> resource.
        /// </summary>
        public static string GRADUAL {
            get {
                return ResourceManager.GetString("GRADUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GRID_CONTROLS_NOT_FOUND <see cref="resource"/> resource.
        /// </summary>
        public static string GRID_CONTROLS_NOT_FOUND {
            get {
                return ResourceManager.GetString("GRID_CONTROLS_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GROUPTONE <see cref="resource"/> resource.
        /// </summary>
        public static string GROUPTONE {
            get {
                return ResourceManager.GetString("GROUPTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for GRPCALL <see cref="resource"/> resource.
        /// </summary>
        public static string GRPCALL {
            get {
                return ResourceManager.GetString("GRPCALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for GRPCALLIMG <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap GRPCALLIMG {
            get {
                object obj = ResourceManager.GetObject("GRPCALLIMG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string data for HANDOUT_HEADER <see cref="resource"/> resource.
        /// </summary>
        public static string HANDOUT_HEADER {
            get {
                return ResourceManager.GetString("HANDOUT_HEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HBOX_CONTROL_LAYOUT_FAILED <see cref="resource"/> resource.
        /// </summary>
        public static string HBOX_CONTROL_LAYOUT_FAILED {
            get {
                return ResourceManager.GetString("HBOX_CONTROL_LAYOUT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HCS_OFF <see cref="resource"/> resource.
        /// </summary>
        public static string HCS_OFF {
            get {
                return ResourceManager.GetString("HCS_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HCS_ON <see cref="resource"/> resource.
        /// </summary>
        public static string HCS_ON {
            get {
                return ResourceManager.GetString("HCS_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HEARCLEAR <see cref="resource"/> resource.
        /// </summary>
        public static string HEARCLEAR {
            get {
                return ResourceManager.GetString("HEARCLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_DEPENDENCIES <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_DEPENDENCIES {
            get {
                return ResourceManager.GetString("HELP_DEPENDENCIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_DESCRIPTION <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_DESCRIPTION {
            get {
                return ResourceManager.GetString("HELP_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_INCREMENT <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_INCREMENT {
            get {
                return ResourceManager.GetString("HELP_INCREMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_MAXIMUM <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_MAXIMUM {
            get {
                return ResourceManager.GetString("HELP_MAXIMUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_MINIMUM <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_MINIMUM {
            get {
                return ResourceManager.GetString("HELP_MINIMUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_NOTES <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_NOTES {
            get {
                return ResourceManager.GetString("HELP_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_NULL_DATA <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_NULL_DATA {
            get {
                return ResourceManager.GetString("HELP_NULL_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_OPTIONS <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_OPTIONS {
            get {
                return ResourceManager.GetString("HELP_OPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_RANGE <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_RANGE {
            get {
                return ResourceManager.GetString("HELP_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HELP_STEPS <see cref="resource"/> resource.
        /// </summary>
        public static string HELP_STEPS {
            get {
                return ResourceManager.GetString("HELP_STEPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HEXOUTOFRANGE <see cref="resource"/> resource.
        /// </summary>
        public static string HEXOUTOFRANGE {
            get {
                return ResourceManager.GetString("HEXOUTOFRANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HIDDEN_SYMB <see cref="resource"/> resource.
        /// </summary>
        public static string HIDDEN_SYMB {
            get {
                return ResourceManager.GetString("HIDDEN_SYMB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HIGH <see cref="resource"/> resource.
        /// </summary>
        public static string HIGH {
            get {
                return ResourceManager.GetString("HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HIGH_PWR <see cref="resource"/> resource.
        /// </summary>
        public static string HIGH_PWR {
            get {
                return ResourceManager.GetString("HIGH_PWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HIGH_TONE <see cref="resource"/> resource.
        /// </summary>
        public static string HIGH_TONE {
            get {
                return ResourceManager.GetString("HIGH_TONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HIGHIMPEDANCE <see cref="resource"/> resource.
        /// </summary>
        public static string HIGHIMPEDANCE {
            get {
                return ResourceManager.GetString("HIGHIMPEDANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HIGHPWR <see cref="resource"/> resource.
        /// </summary>
        public static string HIGHPWR {
            get {
                return ResourceManager.GetString("HIGHPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HOME_REVERT <see cref="resource"/> resource.
        /// </summary>
        public static string HOME_REVERT {
            get {
                return ResourceManager.GetString("HOME_REVERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HORNANDLIGHTS <see cref="resource"/> resource.
        /// </summary>
        public static string HORNANDLIGHTS {
            get {
                return ResourceManager.GetString("HORNANDLIGHTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HOTMICMODE <see cref="resource"/> resource.
        /// </summary>
        public static string HOTMICMODE {
            get {
                return ResourceManager.GetString("HOTMICMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HRNLGTTGL <see cref="resource"/> resource.
        /// </summary>
        public static string HRNLGTTGL {
            get {
                return ResourceManager.GetString("HRNLGTTGL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HRNLGTTGLOFF <see cref="resource"/> resource.
        /// </summary>
        public static string HRNLGTTGLOFF {
            get {
                return ResourceManager.GetString("HRNLGTTGLOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for HRNLGTTGLON <see cref="resource"/> resource.
        /// </summary>
        public static string HRNLGTTGLON {
            get {
                return ResourceManager.GetString("HRNLGTTGLON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for IATOG <see cref="resource"/> resource.
        /// </summary>
        public static string IATOG {
            get {
                return ResourceManager.GetString("IATOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_ABOUT <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_ABOUT {
            get {
                object obj = ResourceManager.GetObject("ICO_ABOUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_BT <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_BT {
            get {
                object obj = ResourceManager.GetObject("ICO_BT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_CLONE <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_CLONE {
            get {
                object obj = ResourceManager.GetObject("ICO_CLONE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_COPY <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_COPY {
            get {
                object obj = ResourceManager.GetObject("ICO_COPY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_CUT <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_CUT {
            get {
                object obj = ResourceManager.GetObject("ICO_CUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_DELETE <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_DELETE {
            get {
                object obj = ResourceManager.GetObject("ICO_DELETE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_FILE_OPEN <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_FILE_OPEN {
            get {
                object obj = ResourceManager.GetObject("ICO_FILE_OPEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_FILESAVE <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_FILESAVE {
            get {
                object obj = ResourceManager.GetObject("ICO_FILESAVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_PASTE <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_PASTE {
            get {
                object obj = ResourceManager.GetObject("ICO_PASTE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_READ <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_READ {
            get {
                object obj = ResourceManager.GetObject("ICO_READ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_REPORT <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_REPORT {
            get {
                object obj = ResourceManager.GetObject("ICO_REPORT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_RMC <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_RMC {
            get {
                object obj = ResourceManager.GetObject("ICO_RMC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_SEARCH <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_SEARCH {
            get {
                object obj = ResourceManager.GetObject("ICO_SEARCH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICO_WRITE <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICO_WRITE {
            get {
                object obj = ResourceManager.GetObject("ICO_WRITE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICON_BULB <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICON_BULB {
            get {
                object obj = ResourceManager.GetObject("ICON_BULB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICON_ERROR <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICON_ERROR {
            get {
                object obj = ResourceManager.GetObject("ICON_ERROR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICON_INFO <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICON_INFO {
            get {
                object obj = ResourceManager.GetObject("ICON_INFO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICON_QUESTION <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICON_QUESTION {
            get {
                object obj = ResourceManager.GetObject("ICON_QUESTION", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICON_WARNING <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICON_WARNING {
            get {
                object obj = ResourceManager.GetObject("ICON_WARNING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the Bitmap data for ICON_WARNING_24 <see cref="resource"/> resource.
        /// </summary>
        public static System.Drawing.Bitmap ICON_WARNING_24 {
            get {
                object obj = ResourceManager.GetObject("ICON_WARNING_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID <see cref="resource"/> resource.
        /// </summary>
        public static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_1000 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_1000 {
            get {
                return ResourceManager.GetString("ID_1000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_1250 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_1250 {
            get {
                return ResourceManager.GetString("ID_1250", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_1500 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_1500 {
            get {
                return ResourceManager.GetString("ID_1500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_1875 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_1875 {
            get {
                return ResourceManager.GetString("ID_1875", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_2000 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_2000 {
            get {
                return ResourceManager.GetString("ID_2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_2500 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_2500 {
            get {
                return ResourceManager.GetString("ID_2500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_3000 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_3000 {
            get {
                return ResourceManager.GetString("ID_3000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_3125 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_3125 {
            get {
                return ResourceManager.GetString("ID_3125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_3500 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_3500 {
            get {
                return ResourceManager.GetString("ID_3500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_3750 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_3750 {
            get {
                return ResourceManager.GetString("ID_3750", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_4000 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_4000 {
            get {
                return ResourceManager.GetString("ID_4000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_4375 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_4375 {
            get {
                return ResourceManager.GetString("ID_4375", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_4500 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_4500 {
            get {
                return ResourceManager.GetString("ID_4500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_500 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_500 {
            get {
                return ResourceManager.GetString("ID_500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_5000 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_5000 {
            get {
                return ResourceManager.GetString("ID_5000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_625 <see cref="resource"/> resource.
        /// </summary>
        public static string ID_625 {
            get {
                return ResourceManager.GetString("ID_625", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_BLANK <see cref="resource"/> resource.
        /// </summary>
        public static string ID_BLANK {
            get {
                return ResourceManager.GetString("ID_BLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_GENERAL <see cref="resource"/> resource.
        /// </summary>
        public static string ID_GENERAL {
            get {
                return ResourceManager.GetString("ID_GENERAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_LABEL <see cref="resource"/> resource.
        /// </summary>
        public static string ID_LABEL {
            get {
                return ResourceManager.GetString("ID_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_Accessories <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_Accessories {
            get {
                return ResourceManager.GetString("ID_Set_Accessories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_LinkEstablishment <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_LinkEstablishment {
            get {
                return ResourceManager.GetString("ID_Set_LinkEstablishment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_ActionListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_ActionListItems {
            get {
                return ResourceManager.GetString("ID_Set_ActionListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AESKeys <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AESKeys {
            get {
                return ResourceManager.GetString("ID_Set_AESKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AnalogCalls <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AnalogCalls {
            get {
                return ResourceManager.GetString("ID_Set_AnalogCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AnalogUcl <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AnalogUcl {
            get {
                return ResourceManager.GetString("ID_Set_AnalogUcl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AstroTg <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AstroTg {
            get {
                return ResourceManager.GetString("ID_Set_AstroTg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AstroTgAlsTxt <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AstroTgAlsTxt {
            get {
                return ResourceManager.GetString("ID_Set_AstroTgAlsTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AstroTgAlsTxtItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AstroTgAlsTxtItems {
            get {
                return ResourceManager.GetString("ID_Set_AstroTgAlsTxtItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AstroTgItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AstroTgItems {
            get {
                return ResourceManager.GetString("ID_Set_AstroTgItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AstroTgLstAlsTxt <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AstroTgLstAlsTxt {
            get {
                return ResourceManager.GetString("ID_Set_AstroTgLstAlsTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AstroTgLstAlsTxtItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AstroTgLstAlsTxtItems {
            get {
                return ResourceManager.GetString("ID_Set_AstroTgLstAlsTxtItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_AutoAcknowledges <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_AutoAcknowledges {
            get {
                return ResourceManager.GetString("ID_Set_AutoAcknowledges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CallList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CallList {
            get {
                return ResourceManager.GetString("ID_Set_CallList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CallListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CallListItems {
            get {
                return ResourceManager.GetString("ID_Set_CallListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusCalls <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusCalls {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusDataList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusDataList {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusDataList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusDataListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusDataListItems {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusDataListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusEmergencySystems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusEmergencySystems {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusEmergencySystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusRXGroupList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusRXGroupList {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusRXGroupList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusRXGroupListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusRXGroupListItems {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusRXGroupListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusSiteList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusSiteList {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusSiteList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusSiteListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusSiteListItems {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusSiteListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusUcl <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusUcl {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusUcl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusVoiceList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusVoiceList {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusVoiceList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_CapacityPlusVoiceListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_CapacityPlusVoiceListItems {
            get {
                return ResourceManager.GetString("ID_Set_CapacityPlusVoiceListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_ControlButtons <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_ControlButtons {
            get {
                return ResourceManager.GetString("ID_Set_ControlButtons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_ConventionalPersonality <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_ConventionalPersonality {
            get {
                return ResourceManager.GetString("ID_Set_ConventionalPersonality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_Decoder <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_Decoder {
            get {
                return ResourceManager.GetString("ID_Set_Decoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_DecoderDefinitions <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_DecoderDefinitions {
            get {
                return ResourceManager.GetString("ID_Set_DecoderDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_DecoderDefinitionSelections <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_DecoderDefinitionSelections {
            get {
                return ResourceManager.GetString("ID_Set_DecoderDefinitionSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_DecoderStatusListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_DecoderStatusListItems {
            get {
                return ResourceManager.GetString("ID_Set_DecoderStatusListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_DigitalCalls <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_DigitalCalls {
            get {
                return ResourceManager.GetString("ID_Set_DigitalCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_DigitalEmergencySystems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_DigitalEmergencySystems {
            get {
                return ResourceManager.GetString("ID_Set_DigitalEmergencySystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_DigitalRXGroupList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_DigitalRXGroupList {
            get {
                return ResourceManager.GetString("ID_Set_DigitalRXGroupList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_DigitalRXGroupListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_DigitalRXGroupListItems {
            get {
                return ResourceManager.GetString("ID_Set_DigitalRXGroupListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_DigitalUcl <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_DigitalUcl {
            get {
                return ResourceManager.GetString("ID_Set_DigitalUcl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_Encoder <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_Encoder {
            get {
                return ResourceManager.GetString("ID_Set_Encoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_EncoderSequences <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_EncoderSequences {
            get {
                return ResourceManager.GetString("ID_Set_EncoderSequences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_EncoderStatus <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_EncoderStatus {
            get {
                return ResourceManager.GetString("ID_Set_EncoderStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_EncoderStatusListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_EncoderStatusListItems {
            get {
                return ResourceManager.GetString("ID_Set_EncoderStatusListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_EnhancedPrivacyKeys <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_EnhancedPrivacyKeys {
            get {
                return ResourceManager.GetString("ID_Set_EnhancedPrivacyKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_FiveToneCalls <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_FiveToneCalls {
            get {
                return ResourceManager.GetString("ID_Set_FiveToneCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_FiveToneSystems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_FiveToneSystems {
            get {
                return ResourceManager.GetString("ID_Set_FiveToneSystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_FlexibleCapacityPlusRXGroupList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_FlexibleCapacityPlusRXGroupList {
            get {
                return ResourceManager.GetString("ID_Set_FlexibleCapacityPlusRXGroupList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_FlexibleCapacityPlusRXGroupListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_FlexibleCapacityPlusRXGroupListItems {
            get {
                return ResourceManager.GetString("ID_Set_FlexibleCapacityPlusRXGroupListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_GeneralSettings <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_GeneralSettings {
            get {
                return ResourceManager.GetString("ID_Set_GeneralSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_JobTickets <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_JobTickets {
            get {
                return ResourceManager.GetString("ID_Set_JobTickets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_JobTicketsListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_JobTicketsListItems {
            get {
                return ResourceManager.GetString("ID_Set_JobTicketsListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_LinkEstablimentProfiles <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_LinkEstablimentProfiles {
            get {
                return ResourceManager.GetString("ID_Set_LinkEstablimentProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_Mandown <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_Mandown {
            get {
                return ResourceManager.GetString("ID_Set_Mandown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_MandownProfiles <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_MandownProfiles {
            get {
                return ResourceManager.GetString("ID_Set_MandownProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_MDCCalls <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_MDCCalls {
            get {
                return ResourceManager.GetString("ID_Set_MDCCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_MDCMessageListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_MDCMessageListItems {
            get {
                return ResourceManager.GetString("ID_Set_MDCMessageListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_MDCStatusListItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_MDCStatusListItems {
            get {
                return ResourceManager.GetString("ID_Set_MDCStatusListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_MDCSystems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_MDCSystems {
            get {
                return ResourceManager.GetString("ID_Set_MDCSystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_Menu <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_Menu {
            get {
                return ResourceManager.GetString("ID_Set_Menu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_Network <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_Network {
            get {
                return ResourceManager.GetString("ID_Set_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_NetworkItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_NetworkItems {
            get {
                return ResourceManager.GetString("ID_Set_NetworkItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_NumberKeyQuickContactAccessItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_NumberKeyQuickContactAccessItems {
            get {
                return ResourceManager.GetString("ID_Set_NumberKeyQuickContactAccessItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_OneTouchAccessItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_OneTouchAccessItems {
            get {
                return ResourceManager.GetString("ID_Set_OneTouchAccessItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_OTAPAuthenticationKey <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_OTAPAuthenticationKey {
            get {
                return ResourceManager.GetString("ID_Set_OTAPAuthenticationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_TALVINORContacts <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_TALVINORContacts {
            get {
                return ResourceManager.GetString("ID_Set_TALVINORContacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_TALVINORLanguage <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_TALVINORLanguage {
            get {
                return ResourceManager.GetString("ID_Set_TALVINORLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_TALVINORLanguageList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_TALVINORLanguageList {
            get {
                return ResourceManager.GetString("ID_Set_TALVINORLanguageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_PheonixRadioWide <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_PheonixRadioWide {
            get {
                return ResourceManager.GetString("ID_Set_PheonixRadioWide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_Phone <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_Phone {
            get {
                return ResourceManager.GetString("ID_Set_Phone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_PhoneCalls <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_PhoneCalls {
            get {
                return ResourceManager.GetString("ID_Set_PhoneCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_PhoneSystem <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_PhoneSystem {
            get {
                return ResourceManager.GetString("ID_Set_PhoneSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_PhoneSystems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_PhoneSystems {
            get {
                return ResourceManager.GetString("ID_Set_PhoneSystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_QciiUcl <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_QciiUcl {
            get {
                return ResourceManager.GetString("ID_Set_QciiUcl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_QuikCallIICalls <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_QuikCallIICalls {
            get {
                return ResourceManager.GetString("ID_Set_QuikCallIICalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_QuikCallIISystems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_QuikCallIISystems {
            get {
                return ResourceManager.GetString("ID_Set_QuikCallIISystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_RadioIDRangeItems <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_RadioIDRangeItems {
            get {
                return ResourceManager.GetString("ID_Set_RadioIDRangeItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_RASKeys <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_RASKeys {
            get {
                return ResourceManager.GetString("ID_Set_RASKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_Roam <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_Roam {
            get {
                return ResourceManager.GetString("ID_Set_Roam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string data for ID_Set_RoamList <see cref="resource"/> resource.
        /// </summary>
        public static string ID_Set_RoamList {
            get {
                return ResourceManager.GetString("ID_Set_RoamList", resourceCulture);
            }
        }
    }
}
