using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Memory map of a radio: the address ranges of each named section (codeplug, firmware, keys...).
    /// </summary>
    [Serializable]
    public class MemMapRecord
    {
        public MemMapRecord()
        {
            MapDefinition = new Dictionary<string, List<MemMapUnit>>();
        }

        /// <summary>Identifier of the map in the memory-map configuration.</summary>
        public string MemMapID { get; set; }

        /// <summary>Section name -> its address ranges.</summary>
        [XmlIgnore]
        public Dictionary<string, List<MemMapUnit>> MapDefinition { get; set; }

        /// <summary>MapDefinition as a list of sections, the form the configuration file holds.</summary>
        [XmlElement("Section")]
        public MemMapSection[] Sections
        {
            get { return MapDefinition.Select(s => new MemMapSection { Name = s.Key, Units = s.Value }).ToArray(); }
            set { MapDefinition = (value ?? new MemMapSection[0]).ToDictionary(s => s.Name, s => s.Units); }
        }
    }
}
