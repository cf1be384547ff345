using System;
using System.Globalization;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// A radio row of the hardware configuration dialog: hardware id, flash id, LCD id and the
    /// hardware configuration sections, from the device information.
    /// </summary>
    public class HwCfgRadioInfo : RadioInfoBase
    {
        public string hardWareId { get; private set; }

        public string flashId { get; private set; }

        public string lcdID { get; private set; }

        public string hardwareConfigSet { get; private set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            CpsDeviceInfoEventArgs info = DeviceManagerSingleton.Instance.GetDeviceInfo(CPUID);
            hardWareId = info.HwID.ToString(CultureInfo.InvariantCulture);
            flashId = "0x" + info.FlashID.ToString("X", CultureInfo.InvariantCulture);
            lcdID = info.LcdID;
            hardwareConfigSet = info.HwConfigSections == null ? string.Empty
                : string.Join("; ", info.HwConfigSections.ConvertAll(section => section.SectionType + "=" + section.Value).ToArray());
        }
    }
}
