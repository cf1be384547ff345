using System;
using System.Collections.Generic;
using BELVEVEX.Base;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.iTMInterface;

namespace Tetra.PandaCPSServiceCommandLine
{
    /// <summary>
    /// Builds the console configuration command of the CPS service from "CPS.exe -service
    /// &lt;command&gt; [-name value]…": install, uninstall, start, stop or status.
    /// </summary>
    public static class CommandFactory
    {
        /// <summary>
        /// The command named by the first argument, for the service of the given name. The
        /// "-name value" pairs (or lone "-flag"s) after it are put into <paramref name="options"/>.
        /// </summary>
        public static ICommand CreateCommand(List<string> args, string serviceName, ref Dictionary<string, string> options)
        {
            if (args == null || args.Count == 0)
            {
                throw new CCustomException(RPErrorCode.MachineAndDeviceOperation_Error.ToString(), "No service command given");
            }
            if (options == null)
            {
                options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            }
            for (int i = 1; i < args.Count; i++)
            {
                if (!args[i].StartsWith("-", StringComparison.Ordinal))
                {
                    throw new CCustomException(RPErrorCode.MachineAndDeviceOperation_Error.ToString(), "Unexpected argument: " + args[i]);
                }
                string name = args[i].Substring(1);
                string value = i + 1 < args.Count && !args[i + 1].StartsWith("-", StringComparison.Ordinal) ? args[++i] : string.Empty;
                options[name] = value;
            }
            string command = args[0].ToLowerInvariant();
            switch (command)
            {
                case "install":
                case "uninstall":
                    return new ServiceInstallCommand(command == "uninstall", options);
                case "start":
                case "stop":
                case "status":
                    return new ServiceControlCommand(serviceName, command);
                default:
                    throw new CCustomException(RPErrorCode.MachineAndDeviceOperation_Error.ToString(), "Unknown service command: " + args[0]);
            }
        }
    }
}
