/*
 * Declares one enum of flash descriptor table entry kinds, whose numeric values come only from
 * declaration order.
 */
namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Entries of a radio's flash descriptor table (FDT).
    /// </summary>
    public enum FDTType
    {
        /// <summary>
        /// Only this member has an explicit value, and each later one counts up by one: FlashStrap
        /// is 3 and MOTOTRBO_SW_UNPACKED is 15. Inserting or reordering members renumbers those
        /// after them.
        /// </summary>
        FDT_TYPE_CODE = 0,
        FDT_TYPE_CODEPLUG,
        FDT_FLASH_PACK,
        FlashStrap,
        FlashstrapHwConf,
        SchFree,
        SwInFlashSw,
        ULTRA_LIGHT,
        LOGGING_DATA,
        PlatformFirmwareVersion,
        RadioCodeplugVersion,
        application_reset_log,
        MOTOTRBO_CODEPLUG,
        MOTOTRBO_FL,
        MOTOTRBO_SW,
        MOTOTRBO_SW_UNPACKED,
    }
}
