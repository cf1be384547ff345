using System.Collections.Generic;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Per-software bundle: firmware facts that are cached separately, plus model-dependent maps
    /// that are rebuilt each time.
    /// </summary>
    public class FirmwareRelationshipInfo
    {
        // Firmware related
        public string CPVer { get; set; }
        public string ReleaseVer { get; set; }
        public List<LangFontPackInfo> LanguagePacksInfo { get; set; }
        public List<LangFontPackInfo> FontPacksInfo { get; set; }
        /// <summary>
        /// Language pack space left in the flash pack, in the same units as the pack header sizes.
        /// </summary>
        public uint LanPackAvailSize { get; set; }
        public uint OtherFPsize { get; set; }

        // Supported radio model related.
        public List<string> ModelList { get; set; }

        // Map: key=FlexeraSellableFeature, value= Supported radio model
        public Dictionary<string, List<string>> FeatureModelListMap { get; set; }

        // Map: key=iTM copy wizard group, value= Supported radio model list
        public Dictionary<string, List<string>> ITMGroupModelListMap { get; set; }
    }
}
