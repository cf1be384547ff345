using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.Communication.ServiceContract
{
    /// <summary>
    /// Discovery contract of the device service.
    /// </summary>
    public interface IDeviceDiscovery
    {
        /// <summary>Starts reporting devices of the family; the devices present are announced at once.</summary>
        void StartDiscovery(ProductFamily family, WorkMode mode);

        /// <summary>Devices attached now (family filter as in StartDiscovery, 1 = TETRA radios).</summary>
        List<DeviceInfo> ListConnectedDevices(int family);
    }
}
