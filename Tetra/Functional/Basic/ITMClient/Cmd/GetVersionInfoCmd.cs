/*
 * Does no work itself: returns an OK result pointing at version.xml in the output folder, tagged
 * with the GetMetadataVerInfo operation.
 */
using System.IO;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    internal static class GetVersionInfoCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            string outputFile = Path.Combine(info.OutputFolder, "version.xml");
            return new ITMClientResult(null, outputFile)
            {
                operation = ITMClientCMDType.GetMetadataVerInfo,
                result_code = ITMClientErrCode.OK,
            };
        }
    }
}
