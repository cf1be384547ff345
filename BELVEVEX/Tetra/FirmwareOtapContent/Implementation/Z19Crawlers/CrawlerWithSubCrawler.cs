using System.Collections.Generic;
using System.Linq;

namespace BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Z19Crawlers
{
    /// <summary>Joins the packages of a sub-device's crawler (the NGCH firmware) to those of the main crawler.</summary>
    public class CrawlerWithSubCrawler : IZ19Crawler
    {
        private readonly IZ19Crawler _main;
        private readonly IZ19Crawler _sub;

        public CrawlerWithSubCrawler(IZ19Crawler main, IZ19Crawler sub)
        {
            _main = main;
            _sub = sub;
        }

        public void ConfigurePackages()
        {
            _main.ConfigurePackages();
            _sub.ConfigurePackages();
        }

        public IEnumerable<IImageMap> GetImageMapList()
        {
            return _main.GetImageMapList().Concat(_sub.GetImageMapList()).ToList();
        }
    }
}
