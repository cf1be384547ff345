namespace Tetra.Comm.Utility
{
    /// <summary>
    /// Layout of a firmware's release ID block. The names of both firmware generations share the
    /// values: a block with a flash pack area (ReleaseIDData.GetInfowithFPfromRaw) is
    /// LINUX_LITTLE_EN/BMPWithInformation or WinCE_LITTLE_EN/VEGA_BMPWithInformation.
    /// </summary>
    public enum ReleaseIDType
    {
        /// <summary>No release ID can be read.</summary>
        LEGACY = 0,
        Invalid = LEGACY,
        LINUX_LITTLE_EN = 1,
        BMPWithInformation = LINUX_LITTLE_EN,
        WinCE_LITTLE_EN = 2,
        VEGA_BMPWithInformation = WinCE_LITTLE_EN,
        /// <summary>The short block without a flash pack area (ReleaseIDData.GetInfowithoutFPfromRaw).</summary>
        WithoutFPInformation = 3,
    }
}
