/*
 * Base crawler of the main firmware. ConfigurePackages replaces any earlier result with one
 * "firmware" package, named and keyed "firmware" and tagged with the region. Its target version
 * comes from the region facade.
 */
using System.Collections.Generic;
using BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Facades;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Z19Crawlers
{
    /// <summary>The base crawler of the main firmware: one package with the firmware image.</summary>
    public class FreonZ19Crawler : IZ19Crawler
    {
        private readonly Z19File _z19;
        private readonly FreonRegionFacade _region;
        private readonly List<IImageMap> _maps = new List<IImageMap>();

        public FreonZ19Crawler(Z19File z19, FreonRegionFacade region)
        {
            _z19 = z19;
            _region = region;
        }

        public void ConfigurePackages()
        {
            _maps.Clear();
            ImageMap map = new ImageMap("firmware", _region.TargetFwName, "firmware", _region.Region);
            // There is no null check here, so this crawler needs a firmware file.
            map.Map["firmware"] = Z19Content.Flatten(_z19.FirmwareRecord);
            _maps.Add(map);
        }

        public IEnumerable<IImageMap> GetImageMapList()
        {
            // Returns the live list rather than a copy; the decorators copy it right after
            // configuring.
            return _maps;
        }
    }
}
