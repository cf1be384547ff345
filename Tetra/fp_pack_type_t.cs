/*
 * Gives each flash pack type a fixed unsigned number from 1 to 27, and several names share one
 * number. A pack type can therefore be read or matched by any of its names, and equal numbers mean
 * the same type.
 */
namespace Tetra
{
    /// <summary>
    /// Flash pack types (the pack_type byte of fp_header_t). The firmware generations name the same
    /// type differently; those names share one value.
    /// </summary>
    public enum fp_pack_type_t : uint
    {
        /// <summary>
        /// Every alias below has the value 1. When a value has several names, Enum.ToString or
        /// GetName may return any one of them, so compare values, not names.
        /// </summary>
        LANGUAGE_PACK = 1,
        FP_LANGUAGE_PACK = LANGUAGE_PACK,
        FP_PACK_TETRA_LANG = LANGUAGE_PACK,
        PF_PACK_LANGUAGE = LANGUAGE_PACK,
        FPPackLanguage = LANGUAGE_PACK,
        TYPE_LANGUAGE_PAGE = LANGUAGE_PACK,

        FONT_PACK = 2,
        FP_PACK_FONT = FONT_PACK,
        FP_PACK_TETRA_FONT = FONT_PACK,
        PF_PACK_FONT = FONT_PACK,

        /// <summary>The user-defined (local, "low") language pack.</summary>
        FLASH_IMAGE_LLS_PACK = 3,
        FP_PACK_LLS = FLASH_IMAGE_LLS_PACK,
        FPP_LOCAL_LANGUAGE = FLASH_IMAGE_LLS_PACK,
        FP_TYPE_LOCAL_LANGUAGE = FLASH_IMAGE_LLS_PACK,
        LOCAL_LANGUAGE = FLASH_IMAGE_LLS_PACK,
        FP_BUILD_LLP = FLASH_IMAGE_LLS_PACK,

        /// <summary>
        /// From 4 up, only the manifest, picture and firmware types have aliases.
        /// </summary>
        FPP_MANIFEST = 4,
        BACKUP_MANIFEST = FPP_MANIFEST,
        FPP_CODEPLUG = 5,
        FPP_PALETTE = 6,
        FPP_THEME = 7,
        FPP_PICTURE = 8,
        FP_PACK_BMP = FPP_PICTURE,
        FPP_ICONS = 9,
        FP_PACK_TETRA_KEYBOARD = 10,
        FP_PACK_TETRA_MENU = 11,
        FP_PACK_TETRA_FIRMWARE = 12,
        TYPE_FIRMWARE_IMAGE = FP_PACK_TETRA_FIRMWARE,
        FP_PACK_TETRA_MMI_RD = 13,
        FP_PACK_TETRA_HOMESCREEN = 14,
        FP_PACK_TETRA_MMI_MR = 15,
        FPGA_CODE = 16,
        FLASH_BOOT_CODE = 17,
        FLASH_IMAGE_FP_DATA = 18,
        FLASH_IMAGE_FP_CODE = 19,
        RADIO_PAYLOAD = 20,
        SYSTEM_PACK = 21,
        FP_PCKG_PACK = 22,
        PF_PACK_RTK_LANG_FONT = 23,
        TYPE_ACD_PAGE = 24,
        TYPE_VENDOR_IMAGE = 25,
        FPPackAppFPDRV = 26,
        /// <summary>
        /// No member is 0, so a default-initialized value of this type matches no named member.
        /// </summary>
        FPPackAppFPMNGR = 27,
    }
}
