using System;
using Tetra.Comm.Utility;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// What a pack list shows of one flash pack: its header values, image name ("FL...", "FF...",
    /// "FU...", "FM..."), pack id ("L12", "F7", "M5"), the language or font id it is compared by,
    /// and the selection state in a pack list.
    /// </summary>
    [Serializable]
    public class PackHeader : ICloneable
    {
        public fp_pack_type_t type;
        public uint size;
        public uint productPlatform;
        public uint releaseNumber;
        public uint revision;
        public uint subRevision;
        public uint compareID;
        public uint languageFontID;
        public string imageName;
        public string packid;
        public bool select;
        public bool enable = true;

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>Resource packs that come with the firmware: every type but language, font and user-defined language.</summary>
        public bool IsMandatoryPack()
        {
            return type != fp_pack_type_t.LANGUAGE_PACK && type != fp_pack_type_t.FONT_PACK && type != fp_pack_type_t.FLASH_IMAGE_LLS_PACK;
        }

        /// <summary>
        /// Two packs of one radio conflict when they have the same type and, for language and font
        /// packs, the same language or font id; only one pack of any other type fits. A missing
        /// pack always conflicts.
        /// </summary>
        public bool IsConflict(PackHeader pack)
        {
            if (pack == null) return true;
            if (type != pack.type) return false;
            if (type == fp_pack_type_t.LANGUAGE_PACK || type == fp_pack_type_t.FONT_PACK) return compareID == pack.compareID;
            return true;
        }

        /// <summary>
        /// On slot-based (Gemstone/BMP) radios packs of one type can sit side by side: packs
        /// conflict only when they are the same pack (type, id and language/font id), or both are
        /// user-defined language packs.
        /// </summary>
        public bool IsGemstoneBMPFPConflict(PackHeader pack)
        {
            if (pack == null) return true;
            if (type != pack.type) return false;
            if (type == fp_pack_type_t.FLASH_IMAGE_LLS_PACK) return true;
            return compareID == pack.compareID && languageFontID == pack.languageFontID;
        }

        /// <summary>
        /// A language pack carries the font packs of its language/font id: selecting it selects
        /// them and locks them, deselecting it frees them again.
        /// </summary>
        public FP_DEPENDENCE_E GetDependence(PackHeader pack, bool selected)
        {
            if (pack == null || pack == this || type != fp_pack_type_t.LANGUAGE_PACK
                || pack.type != fp_pack_type_t.FONT_PACK || pack.languageFontID != languageFontID)
            {
                return FP_DEPENDENCE_E.FP_DEPENDENCE_ACTION_NONE;
            }
            return selected ? FP_DEPENDENCE_E.FP_DEPENDENCE_ACTION_SELECT_AND_DISABLE
                            : FP_DEPENDENCE_E.FP_DEPENDENCE_ACTION_DESELECT_AND_ENABLE;
        }
    }
}
