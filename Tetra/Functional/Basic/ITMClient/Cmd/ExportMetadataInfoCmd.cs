/*
 * Does no work itself: returns an OK result that names RadioModelInfo.xml in the output folder,
 * tags the operation as GetMetadataInfo and passes on the cache folder.
 */
using System.IO;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    internal static class ExportMetadataInfoCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            string outputFile = Path.Combine(info.OutputFolder, "RadioModelInfo.xml");
            return new ITMClientResult(null, outputFile)
            {
                operation = ITMClientCMDType.GetMetadataInfo,

                cache_folder = info.CacheFolder,
                result_code = ITMClientErrCode.OK,
            };
        }
    }
}
