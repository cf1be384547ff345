/*
 * Base crawler of the NGCH firmware. ConfigurePackages clears earlier results and, when a firmware
 * file exists, adds one "firmware" package, named and keyed "ngch_firmware" and tagged "NGCH".
 * With a null file the list stays empty, so a sub-crawler join adds nothing.
 */
using System.Collections.Generic;
using BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Facades;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Z19Crawlers
{
    /// <summary>The base crawler of the NGCH firmware: one package with its image, none when the packet has no NGCH firmware.</summary>
    public class NgchZ19Crawler : IZ19Crawler
    {
        private readonly Z19File _z19;
        private readonly NGCHRegionFacade _region;
        private readonly List<IImageMap> _maps = new List<IImageMap>();

        public NgchZ19Crawler(Z19File z19, NGCHRegionFacade region)
        {
            _z19 = z19;
            _region = region;
        }

        public void ConfigurePackages()
        {
            _maps.Clear();
            // A packet without NGCH firmware is passed in as null, and this returns an empty list
            // instead of failing.
            if (_z19 == null)
            {
                return;
            }

            ImageMap map = new ImageMap("ngch_firmware", _region.TargetFwName, "firmware", _region.Region);
            map.Map["ngch_firmware"] = Z19Content.Flatten(_z19.FirmwareRecord);
            _maps.Add(map);
        }

        public IEnumerable<IImageMap> GetImageMapList()
        {
            // Returns the live list; CrawlerWithSubCrawler concatenates it into a new list.
            return _maps;
        }
    }
}
