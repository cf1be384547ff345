 
/*
 * Holds one field's path together with its value and a base value to compare it against.
 */
namespace Tetra.MigrationFeatures 
{ 
    public class RelfieldInfo 
    { 
        #region --> Property 
 
        public string fieldName { get; set; } 
 
        public string value { get; set; } 
 
        public string baseValue { get; set; }    
        #endregion 
 
        #region --> Method 
 
        /// <summary>
        /// The path argument is stored as fieldName.
        /// </summary>
        public RelfieldInfo(string path, string value, string baseValue) 
        { 
            this.fieldName = path; 
            this.value = value; 
            this.baseValue = baseValue; 
        } 
        #endregion 
    } 
}
