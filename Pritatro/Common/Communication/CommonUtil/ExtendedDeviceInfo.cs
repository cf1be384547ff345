using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Device description as read back from a connected device; a TETRA radio answers with a
    /// TetraDeviceInfo.
    /// </summary>
    [Serializable]
    public class ExtendedDeviceInfo : DeviceInfo
    {
    }
}
