using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Manufacturing information read by AT command.
    /// </summary>
    [Serializable]
    public class RadioManuInfo
    {
        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public string Revision { get; set; }

        public string SerialNumber { get; set; }
    }
}
