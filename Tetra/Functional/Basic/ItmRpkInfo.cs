/*
 * Data holder for a name, a component version, an OTAP packages path and three file lists. The
 * constructor creates every list empty rather than null, and Z19FileList has no setter, so it can
 * only be filled.
 */
using System.Collections.Generic;
using Tetra.Functional.Basic.ITMClient;

namespace Tetra.Functional.Basic
{
    public class ItmRpkInfo
    {
        public ItmRpkInfo()
        {
            Z19FileList = new List<Z19FileForItm>();
            RpkFileList = new List<string>();
            AndroidFileList = new List<string>();
        }

        public string OtapPackagesPath { get; set; }

        public string Name { get; set; }

        public string CompVersion { get; set; }

        public List<Z19FileForItm> Z19FileList { get; }

        public List<string> RpkFileList { get; set; }

        public List<string> AndroidFileList { get; set; }
    }
}
