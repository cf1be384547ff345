using System;
using Pritatro.Common.Communication.ServiceContract;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// One section of a radio's hardware configuration (e.g. flash or LCD part).
    /// </summary>
    [Serializable]
    public class HwConfigSection
    {
        public HwConfigSection(HwConfigSectionType sectionType, string value)
        {
            SectionType = sectionType;
            Value = value;
        }

        public HwConfigSectionType SectionType { get; set; }

        public string Value { get; set; }
    }
}
