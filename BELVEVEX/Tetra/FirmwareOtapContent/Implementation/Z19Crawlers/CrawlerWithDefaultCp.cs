/*
 * Decorates another crawler by adding default codeplugs. ConfigurePackages first runs the inner
 * crawler and copies its packages. Then, for each model, it creates a new document at the
 * firmware's codeplug version, packs it into an image, and adds a "codeplug" package tagged with
 * the model. A model whose document or services fail is logged and skipped, so later models still
 * get packages. Calling ConfigurePackages again clears the list and rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra;
using Tetra.Functional.Util;

namespace BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Z19Crawlers
{
    /// <summary>
    /// Adds a package per model with the model's default codeplug image at the firmware's
    /// codeplug version; a model the packs hold no definition for is left out.
    /// </summary>
    public class CrawlerWithDefaultCp : IZ19Crawler
    {
        private readonly IZ19Crawler _inner;
        private readonly Z19File _z19;
        private readonly CPUType _cpuType;
        private readonly IList<string> _models;
        private readonly List<IImageMap> _maps = new List<IImageMap>();

        public CrawlerWithDefaultCp(IZ19Crawler inner, Z19File z19, CPUType cpuType, IList<string> models)
        {
            _inner = inner;
            _z19 = z19;
            _cpuType = cpuType;
            // A null model list is treated as empty, so only the inner packages result.
            _models = models ?? new List<string>();
        }

        public void ConfigurePackages()
        {
            _inner.ConfigurePackages();
            // Clearing before the copy keeps a repeated call from doubling the packages.
            _maps.Clear();
            _maps.AddRange(_inner.GetImageMapList());
            // Without a firmware file there is no version to build codeplugs for, so only the
            // inner packages are kept.
            if (_z19 == null)
            {
                return;
            }

            string target = Z19Content.SoftwareVersion(_z19);
            // For example, a CPVer of "1A" gives "26". Text that is not hex is passed through
            // unchanged.
            string cpVersion = CodeplugVersion(_z19.CPVer);
            foreach (string model in _models)
            {
                try
                {
                    byte[] image = null;
                    // Both the document and the services are disposed once PackData returns.
                    using (IDLDocument doc = FileNewUtility.CreateDocument(cpVersion, model, false))
                    using (ICPServices services = CPServiceFactory.CreateCPServices(cpVersion, model))
                    {
                        services.PackData(ref image, doc);
                    }

                    ImageMap map = new ImageMap("defaultcp_" + model, target, "codeplug", model);
                    map.Map["defaultcp_" + model] = image;
                    _maps.Add(map);
                }
                catch (Exception ex)
                {
                    // The catch covers creating, packing and adding, so one bad model does not
                    // stop the loop.
                    LogManager.GetLogger("Exp_Logger").Error(ex, "No default codeplug of model {0} ({1}, version {2})", model, _cpuType, cpVersion);
                }
            }
        }

        public IEnumerable<IImageMap> GetImageMapList()
        {
            // Returns a copy, so callers cannot change the crawler's list.
            return _maps.ToList();
        }

        /// <summary>The firmware file holds its codeplug version in hex; the packs name it in decimal.</summary>
        private static string CodeplugVersion(string hexVersion)
        {
            int value;
            return int.TryParse(hexVersion, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value)
                ? value.ToString(CultureInfo.InvariantCulture)
                : hexVersion;
        }
    }
}
