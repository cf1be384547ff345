using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// A named section of a memory map with its address ranges: the form a MemMapRecord's
    /// MapDefinition entry takes in the communication configuration.
    /// </summary>
    [Serializable]
    public class MemMapSection
    {
        public MemMapSection()
        {
            Units = new List<MemMapUnit>();
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("MemMapUnit")]
        public List<MemMapUnit> Units { get; set; }
    }
}
