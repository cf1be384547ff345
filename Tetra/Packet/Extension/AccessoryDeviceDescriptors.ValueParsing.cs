using BELVEVEX.Tetra.CP;

namespace Tetra.Packet.Extension
{
    public partial class AccessoryDeviceDescriptors
    {
        /// <summary>
        /// The device value of a descriptor line's value text; the same rules as the current
        /// descriptor class.
        /// </summary>
        private static object GetUnknowmnValue(TetraCodeplug tetraCodeplug, string fieldPath, string fieldValue, object defaultValue)
        {
            return AccessoryDeviceDescriptor.GetUnknowmnValue(tetraCodeplug, fieldPath, fieldValue, defaultValue);
        }
    }
}
