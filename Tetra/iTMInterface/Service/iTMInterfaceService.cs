using System;
using System.Collections.Generic;
using System.ServiceModel;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Basic;

namespace Tetra.iTMInterface.Service
{
    /// <summary>
    /// The WCF service hosted by the CPS service: each request runs through the iTM client's own
    /// batch path (ITMClientCmd), one request at a time since the packs and documents are shared.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class iTMInterfaceService : IiTMInterfaceService
    {
        private const string ITMOption = "-itm";

        /// <summary>
        /// Parses the arguments as an iTM client command line ("-itm" is added when missing), runs
        /// it in batch mode and writes its result file. A command the client cannot parse, or one
        /// without a result, returns -1.
        /// </summary>
        public int RunCommand(string[] args)
        {
            List<string> commandLine = new List<string>(args ?? new string[0]);
            if (commandLine.Count == 0 || !string.Equals(commandLine[0], ITMOption, StringComparison.OrdinalIgnoreCase))
            {
                commandLine.Insert(0, ITMOption);
            }
            LogManager.GetLogger("Service_Logger").UserOperation("iTM request: {0}", string.Join(" ", commandLine.ToArray()));
            ITMClientInfo info = ITMClientCmd.GenerateITMClientInfo(commandLine.ToArray());
            if (info == null)
            {
                return -1;
            }
            info.IsBatchMode = true;
            ITMClientResult result = ITMClientCmd.RunCMD(info);
            if (result == null)
            {
                return -1;
            }
            result.WriteToFile();
            return (int)result.result_code;
        }
    }
}
