/*
 * Describes one radio model and builds it from a Model element of a Models.xml, taking most
 * missing attributes from the enclosing Group element.
 */
using System.Globalization;
using System.Xml;

namespace BELVEVEX.Tetra.PackManager.Repo.Model
{
    /// <summary>A radio model read from a Model element of a pack's Models.xml.</summary>
    public class TetraRadioModelInfo : IModel
    {
        /// <summary>
        /// Together with Mcc, identifies a model when PackStore merges several Models.xml files.
        /// </summary>
        public int ModelType { get; set; }
        public string UniqueModelNumber { get; set; }
        public string ModelNumber { get; set; }
        public string MarketingName { get; set; }
        public string Description { get; set; }
        public string ProductLine { get; set; }
        public int Codepage { get; set; }
        public string PlatformIDList { get; set; }
        public string BandType { get; set; }
        public string RegionType { get; set; }
        public string FlashPackSupport { get; set; }
        public bool PictureSupport { get; set; }
        public string ToneFileSupport { get; set; }
        public string GroupName { get; set; }
        /// <summary>The home MCC the model is sold for, empty when any.</summary>
        public string Mcc { get; set; }

        /// <summary>Reads a Model element; group attributes fill what the element leaves out.</summary>
        public static TetraRadioModelInfo Read(XmlElement e, XmlElement group)
        {
            // The fallback checks HasAttribute, so an attribute that is present but empty on the
            // Model element still wins over the group's value.
            System.Func<string, string> a = n => e.HasAttribute(n) ? e.GetAttribute(n) : (group != null ? group.GetAttribute(n) : string.Empty);
            // type is required: a missing or non-numeric value makes int.Parse throw.
            int type = int.Parse(e.GetAttribute("type"), CultureInfo.InvariantCulture);
            int codepage;
            // An absent or unparsable codepage leaves Codepage at 0.
            int.TryParse(a("codepage"), NumberStyles.Integer, CultureInfo.InvariantCulture, out codepage);
            // UniqueModelNumber and ModelNumber fall back to the type, not to the group; Mcc comes
            // from the Model element alone; PictureSupport is set only for the exact text "true".
            return new TetraRadioModelInfo
            {
                ModelType = type,
                UniqueModelNumber = e.HasAttribute("uniqueModelNumber") ? e.GetAttribute("uniqueModelNumber") : type.ToString(CultureInfo.InvariantCulture),
                ModelNumber = e.HasAttribute("modelNumber") ? e.GetAttribute("modelNumber") : type.ToString(CultureInfo.InvariantCulture),
                MarketingName = a("marketingName"),
                Description = a("description"),
                ProductLine = a("productLine"),
                Codepage = codepage,
                PlatformIDList = a("platformIds"),
                BandType = a("band"),
                RegionType = a("region"),
                FlashPackSupport = a("flashPack"),
                PictureSupport = a("picture") == "true",
                ToneFileSupport = a("toneFile"),
                GroupName = group != null ? group.GetAttribute("name") : string.Empty,
                Mcc = e.GetAttribute("mcc")
            };
        }

        public override string ToString()
        {
            // For example, type 5 with marketing name X gives "5(X)".
            return string.Format(CultureInfo.InvariantCulture, "{0}({1})", ModelType, MarketingName);
        }
    }
}
