/*
 * Reads every SukConfiguration*.xml file that the pack manager lists as ConfigInfo metadata and
 * turns each Item element into a SukConfigurationItem, file by file and item by item in document
 * order. Each item gets a radio criterion, taken from the first radio list attribute that is
 * present, plus a source and a target boot loader version range. Parsing failures are not caught:
 * a bad file, an unparsable number or an item without any list ends the whole Parse call with the
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility.Criteria;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util.Version;
using Tetra.RadioOperation.Criteria;

namespace Tetra.RadioOperation.MigrationHandler
{
    /// <summary>
    /// Reads the SUK configuration imported with the release packs (RPK): the ConfigInfo data
    /// files named SukConfiguration*.xml, each
    /// &lt;SukConfiguration&gt;&lt;Item SukFile="..." HwIdList="1316,..." UniqueModelNumberList="..."
    /// ModelTypeList="..." RadioGroupList="..." SourceFrom="1.0.0" SourceTo="1.9.9"
    /// TargetFrom="2.0.0" TargetTo="2.9.9"/&gt;...&lt;/SukConfiguration&gt;. The radios of an item
    /// are given by the first of the four lists that is present.
    /// </summary>
    internal class RpkSukConfigurationParser : ISukConfigurationParser
    {
        public const string ConfigFilePattern = "SukConfiguration*.xml";

        private readonly PackManagerSingleton _packManager;

        /// <summary>
        /// The pack manager is required up front, so a null one fails here rather than later in
        /// Parse.
        /// </summary>
        public RpkSukConfigurationParser(PackManagerSingleton packManager)
        {
            if (packManager == null)
            {
                throw new ArgumentNullException("packManager");
            }
            _packManager = packManager;
        }

        public SukConfigurationItem[] Parse()
        {
            List<SukConfigurationItem> items = new List<SukConfigurationItem>();
            // Each returned entry is loaded as an XML document path; only the direct Item children
            // of the root are read.
            foreach (string file in _packManager.GetMetadata(MetadataType.ConfigInfo, null, ConfigFilePattern, null, null, null))
            {
                foreach (XElement item in XDocument.Load(file).Root.Elements("Item"))
                {
                    items.Add(new SukConfigurationItem(
                        RadioCriterion(item),
                        Range(item, "SourceFrom", "SourceTo"),
                        Range(item, "TargetFrom", "TargetTo"),
                        (string)item.Attribute("SukFile")));
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// Returns null only when the attribute is absent. An attribute that is present but empty
        /// gives an empty sequence, which still counts as present. Empty entries are dropped before
        /// trimming, so "1316, 1320" yields "1316" and "1320".
        /// </summary>
        private static IEnumerable<string> List(XElement item, string name)
        {
            string value = (string)item.Attribute(name);
            return value == null ? null : value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
        }

        private static ICriterion<IRadio> RadioCriterion(XElement item)
        {
            IEnumerable<string> list;
            // The lists are tried in a fixed order, so an item with both HwIdList and
            // ModelTypeList matches by hardware id only.
            if ((list = List(item, "HwIdList")) != null)
            {
                // Entries are parsed with the invariant culture; an entry that is not a uint
                // throws, as does a ushort-overflowing entry for ModelTypeList below.
                return new HwIdListCriterion(list.Select(s => uint.Parse(s, CultureInfo.InvariantCulture)).ToList());
            }
            if ((list = List(item, "UniqueModelNumberList")) != null)
            {
                return new UniqueModelNumberListCriterion(list.ToList());
            }
            if ((list = List(item, "ModelTypeList")) != null)
            {
                return new ModelTypeListCriterion(list.Select(s => ushort.Parse(s, CultureInfo.InvariantCulture)).ToList());
            }
            if ((list = List(item, "RadioGroupList")) != null)
            {
                return new RadioGroupListCriterion(list.ToList());
            }
            throw new FormatException("SUK configuration item without a radio list");
        }

        private static ICriterion<BootLoaderVersion> Range(XElement item, string from, string to)
        {
            return new BootLoaderVersionRangeCriterion(
                new BootLoaderVersion((string)item.Attribute(from)),
                new BootLoaderVersion((string)item.Attribute(to)));
        }
    }
}
