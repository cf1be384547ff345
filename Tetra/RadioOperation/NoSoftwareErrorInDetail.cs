namespace Tetra.RadioOperation
{
    /// <summary>
    /// Why a backup codeplug has no usable firmware file.
    /// </summary>
    public enum NoSoftwareErrorInDetail
    {
        /// <summary>The codeplug names no software.</summary>
        Software_Name_Is_Empty,
        /// <summary>The named software is not a valid software name.</summary>
        Software_Name_Is_Invalid,
        /// <summary>The software name is valid but its firmware file is missing.</summary>
        Software_Name_Is_Valid,
        /// <summary>The firmware file holds no boot loader.</summary>
        Software_File_No_Bootloader,
    }
}
