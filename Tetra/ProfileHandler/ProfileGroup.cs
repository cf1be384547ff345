using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// One group of the profile group definition (ProfileGroups.xml): an id, a display name, the
    /// radios and profile kinds that offer it, the nodes it covers, the groups it needs and the
    /// sale-feature flags that go with it.
    /// </summary>
    internal class ProfileGroup
    {
        public string Id { get; private set; }
        public string Name { get; private set; }
        /// <summary>Model types and model group names (comma separated); empty: every model.</summary>
        public string Models { get; private set; }
        /// <summary>Codeplug version ranges ("low-high", ',' or ';' separated); empty: every version.</summary>
        public string Versions { get; private set; }
        /// <summary>True: only Zeon codeplugs; false: never Zeon codeplugs; null: both.</summary>
        public bool? Zeon { get; private set; }
        /// <summary>The profile kinds that offer the group; empty: every kind.</summary>
        public IList<ProfileType> Kinds { get; private set; }
        public IList<string> Destinations { get; private set; }
        public IList<string> Dependencies { get; private set; }
        public IList<CopySellField> CopySellFields { get; private set; }

        /// <summary>Reads a Group element.</summary>
        public static ProfileGroup Read(XmlElement e)
        {
            string zeon = e.GetAttribute("zeon");
            return new ProfileGroup
            {
                Id = e.GetAttribute("id"),
                Name = e.HasAttribute("name") ? e.GetAttribute("name") : e.GetAttribute("id"),
                Models = e.GetAttribute("models"),
                Versions = e.GetAttribute("versions"),
                Zeon = string.IsNullOrEmpty(zeon) ? (bool?)null : XmlConvert.ToBoolean(zeon),
                Kinds = e.GetAttribute("types").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(t => (ProfileType)Enum.Parse(typeof(ProfileType), t, true)).ToList(),
                Destinations = Values(e, "Destination", "path"),
                Dependencies = Values(e, "Dependency", "id"),
                CopySellFields = Values(e, "CopySell", "featureFlag").Select(f => new CopySellField(f)).ToList()
            };
        }

        private static IList<string> Values(XmlElement e, string element, string attribute)
        {
            return e.SelectNodes(element).Cast<XmlElement>().Select(c => c.GetAttribute(attribute)).Where(v => v.Length > 0).ToList();
        }
    }
}
