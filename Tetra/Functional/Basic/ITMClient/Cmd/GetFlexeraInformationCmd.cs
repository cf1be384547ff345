/*
 * Does no work itself: returns an OK result whose output path is flexera.xml in the output folder,
 * tagged as the GetFlexeraInformation operation.
 */
using System.IO;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    internal static class GetFlexeraInformationCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            string outputFile = Path.Combine(info.OutputFolder, "flexera.xml");
            return new ITMClientResult(null, outputFile)
            {
                operation = ITMClientCMDType.GetFlexeraInformation,
                result_code = ITMClientErrCode.OK,
            };
        }
    }
}
