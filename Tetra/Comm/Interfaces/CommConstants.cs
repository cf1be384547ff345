using System;
using System.IO;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Constants of the communication layer: logger names, the firmware folder, memory-map
    /// section and region names, and the layout of release IDs and flash pack areas.
    /// </summary>
    public static class CommConstants
    {
        #region Loggers
        public const string COMM_LOGGER_NAME = "Comm";
        public const string RADIO_OPERATION_NAME = "RadioOperation";
        #endregion

        #region Files
        /// <summary>
        /// Folder of the firmware files (*.z19): "Firmware" beside the program, with a trailing
        /// separator, since callers join file names to it by concatenation.
        /// </summary>
        public static string CommFirmwareDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Firmware") + Path.DirectorySeparatorChar; }
        }

        /// <summary>Prefix of the iTM names of firmware-related files.</summary>
        public const string ITMPrefix = "ITM_";
        #endregion

        #region Memory map
        public const string MEM_MAP_CP_SECTION = "Codeplug";
        public const string MEM_MAP_FW_SECTION = "Firmware";
        public const string MEM_MAP_KEY_SECTION = "Key";
        public const string MEM_REGION_ENTIRE = "Entire";
        public const string MEM_REGION_CODEPLUG = "Codeplug";
        public const string MEM_REGION_SOFTWARE = "Software";
        public const string MEM_REGION_FLASH_RANGE = "FlashRange";
        public const string MEM_REGION_NAND_RAW_DATA = "NandRawData";

        /// <summary>FDI block ids of the codeplug root block and of the Gemstone codeplug block.</summary>
        public const ushort FDI_ROOT_BLOCK_ID = 0;
        public const ushort GEMSTONE_BLOCK_ID = 0xFFFE;
        /// <summary>Load address of a codeplug exported as S19 when the definition gives none.</summary>
        public const uint CP_STATIC_ADDRESS = 0x00F00000;
        /// <summary>Byte order numbers written in reports (the firmware signature's "o=" values).</summary>
        public const int EBO_INTEL = (int)Pritatro.Common.Communication.TetraUtility.ByteOrder.INTEL;
        public const int EBO_PRITATRO = (int)Pritatro.Common.Communication.TetraUtility.ByteOrder.PRITATRO;
        #endregion

        #region Flash packs
        public const string RADIO_DEFAULT_LANGUAGE = "English";
        /// <summary>Size a user-defined language pack is padded to.</summary>
        public const uint LocalLanguagePackSize = 0x10000;
        /// <summary>Release ID with a flash pack area: 128 bytes of text, then fp_info_t.</summary>
        public const uint RELEASE_ID_SIZE_WITH_FP = 128 + fp_info_t.SIZE;
        public const uint RELEASE_ID_SIZE_WITHOUT_FP = 112;
        /// <summary>Kernel header before the release ID of Gemstone firmware.</summary>
        public const uint GEMSTONE_KERNEL_HEADER = 64;
        public const uint SIZEOF_DWORD = 4;

        /// <summary>Slot layout of Gemstone/BMP radios: each used slot starts with a 32-byte image header.</summary>
        public const int FLASHPACK_SLOTS_NUMBER = 128;
        public const uint FLASHPACK_SLOT_SIZE = 0x20000;
        public const uint FLASHPACK_START_ADDRESS = 0x02000000;
        public const uint FLASHPACK_END_ADDRESS = FLASHPACK_START_ADDRESS + (uint)FLASHPACK_SLOTS_NUMBER * FLASHPACK_SLOT_SIZE;
        public const uint FLASHPACK_IMAGE_HEADER_SIZE = 32;
        public const uint FLASHPACK_IMAGE_ID = 0x4650494D;
        public const uint SECTION_ID_OFFSET = 0;
        public const uint FLASHPACK_IMAGE_SIZE_OFFSET = 4;
        #endregion

        #region Radios
        /// <summary>Seconds during which a radio just turned off is not offered again.</summary>
        public const int RadioTurnoffTimeSpan = 30;
        #endregion

        #region Errors
        /// <summary>Error codes of the radio layer; each has the value of its CommRC, whose name is the error ID.</summary>
        public static class COMMError
        {
            public enum ErrorID
            {
                ByteOrderIncorrect = Pritatro.Common.Communication.CommonUtil.CommRC.UNKNOWN_ENDIEN,
            }
        }
        #endregion
    }
}
