/*
 * Three uint-backed enums for AIS images name the CRC check mode, the boot host interface and the
 * machine type, each numbered from 0.
 */
namespace TI.AISLib
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32")]
    public enum AisCRCCheckType : uint
    {
        NO_CRC = 0,
        SECTION_CRC = 1,
        SINGLE_CRC = 2
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32")]
    public enum AisHostType : uint
    {
        I2C = 0,
        SPI = 1,
        UART = 2
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32")]
    public enum AisMachineType : uint
    {
        NONE = 0,
        ARM = 1,
        DSP = 2
    }
}
