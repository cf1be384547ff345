/*
 * Decorator that runs the inner crawler and copies its packages. It then adds one "flashpack"
 * package per pack the facade returns, named and tagged by pack name, with one image under that
 * same key. A null firmware file leaves only the inner packages.
 */
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Z19Crawlers
{
    /// <summary>Adds a package per flash pack of the firmware to the packages of another crawler.</summary>
    public class CrawlerWithFlashPacks : IZ19Crawler
    {
        private readonly IZ19Crawler _inner;
        private readonly Z19File _z19;
        private readonly FlashPackFacade _flashPacks;
        private readonly List<IImageMap> _maps = new List<IImageMap>();

        public CrawlerWithFlashPacks(IZ19Crawler inner, Z19File z19, FlashPackFacade flashPacks)
        {
            _inner = inner;
            _z19 = z19;
            _flashPacks = flashPacks;
        }

        public void ConfigurePackages()
        {
            _inner.ConfigurePackages();
            _maps.Clear();
            // The inner crawler is configured first, so its packages are current before they are
            // copied.
            _maps.AddRange(_inner.GetImageMapList());
            if (_z19 == null)
            {
                return;
            }

            string target = Z19Content.SoftwareVersion(_z19);
            // FlashPackFacade returns a SortedDictionary, so the added packages follow pack-name
            // order.
            foreach (KeyValuePair<string, byte[]> pack in _flashPacks.GetFlashPacks(_z19))
            {
                ImageMap map = new ImageMap(pack.Key, target, "flashpack", pack.Key);
                map.Map[pack.Key] = pack.Value;
                _maps.Add(map);
            }
        }

        public IEnumerable<IImageMap> GetImageMapList()
        {
            // Returns a copy of the list, so the caller's enumeration is unaffected by a later
            // reconfigure.
            return _maps.ToList();
        }
    }
}
