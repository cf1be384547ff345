/*
 * Serializable flash pack header that adds the pack type, identifiers, release numbering, size and
 * two flags to the ID and file paths of LanguagePackBase.
 */
using System;
using Tetra;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// A TETRA flash pack (language, font or resource pack) header.
    /// </summary>
    [Serializable]
    public class TetraLanguagePackInfo : LanguagePackBase
    {
        public fp_pack_type_t PackType { get; set; }
        public uint CompareID { get; set; }
        public int LanguageFontID { get; set; }
        public int ProductPlatform { get; set; }
        public int ReleaseNumber { get; set; }
        public int Revision { get; set; }
        public int SubRevision { get; set; }
        public uint Size { get; set; }
        /// <summary>
        /// Enable and Selected both start false, as the class sets no defaults.
        /// </summary>
        public bool Enable { get; set; }
        public bool Selected { get; set; }
    }
}
