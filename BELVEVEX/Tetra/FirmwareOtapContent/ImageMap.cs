/*
 * Plain holder for one package's name, target version, type and tag, with a dictionary of its
 * images.
 */
using System.Collections.Generic;

namespace BELVEVEX.Tetra.FirmwareOtapContent
{
    /// <summary>An OTAP package built by a crawler.</summary>
    public class ImageMap : IImageMap
    {
        public ImageMap(string name, string targetFwName, string type, string tag)
        {
            Name = name;
            TargetFwName = targetFwName;
            Type = type;
            Tag = tag;
            // The map starts empty; crawlers add the images after construction, each under the key
            // its archive entry is named by.
            Map = new Dictionary<string, byte[]>();
        }

        public string Name { get; private set; }
        public string TargetFwName { get; private set; }
        public string Type { get; private set; }
        public string Tag { get; private set; }
        public IDictionary<string, byte[]> Map { get; private set; }
    }
}
