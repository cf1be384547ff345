using System.Collections.Generic;

namespace BELVEVEX.Tetra.FirmwareOtapContent
{
    /// <summary>
    /// Splits the content of a firmware file (.z19) into OTAP packages. Crawlers are layered:
    /// a base crawler for the firmware itself, decorated by crawlers adding flash packs, default
    /// codeplugs or the packages of a sub-device's firmware.
    /// </summary>
    public interface IZ19Crawler
    {
        /// <summary>Reads the firmware file and builds the packages.</summary>
        void ConfigurePackages();

        /// <summary>The packages built by <see cref="ConfigurePackages"/>.</summary>
        IEnumerable<IImageMap> GetImageMapList();
    }
}
