/*
 * Turns a command line into an ITMClientInfo request and dispatches it to the matching
 * ITMClientHandler call. GenerateITMClientInfo requires "-itm" as the first argument, then walks
 * the remaining arguments as a queue, with each switch consuming its own values, and sets the
 * operation, files, passwords and flags. Any parsing problem is logged and yields null. RunCMD
 * then switches on the operation and returns the handler's result, turning an unhandled operation
 * or a thrown exception into an ITMClientResult that carries an error code. IsProfileFile chooses
 * between profile and codeplug handling from the file extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BELVEVEX.CPService;
using BELVEVEX.Utility;
using BELVEVEX.FileHandler;
using BELVEVEX.Base;
using System.Resources;
using BELVEVEX.Resource;
using Tetra.Functional.Util;

namespace Tetra.Functional.Basic
{
    public static class ITMClient
    {
        /// <summary>
        /// Compared against the first argument after lowercasing, so "-ITM" is accepted too.
        /// </summary>
        public const string ITMClientToken = "-itm";

        public static ITMClientInfo GenerateITMClientInfo(string[] args)
        {
            // An empty argument array returns null before anything is logged or parsed.
            if(0 == args.Length)
            {
                return null;
            }

            foreach(string eachArg in args)
            {
                ITMClientHandler.Logger.Debug("ITMClientInfo Arg:[{0}]", eachArg);
            }

            // A queue lets each switch dequeue exactly the values that follow it; a Dequeue on an
            // empty queue throws, and the catch below turns that into null, e.g. "-itm -c a.cpv"
            // fails because the second file is missing.
            Queue<string> argsQueue = new Queue<string>(args);

            if(ITMClientToken != argsQueue.Dequeue().ToLowerInvariant())
            {
                return null;
            }

            ITMClientInfo info = new ITMClientInfo();
            try
            {
                while (argsQueue.Count > 0) 
                {
                    // Switches match regardless of case, but because the token itself is
                    // lowercased, a bare file name picked up by the default branch is stored in
                    // lowercase.
                    string cmdToken = argsQueue.Dequeue().ToLowerInvariant();
                    switch (cmdToken)
                    {
                        case "-t":
                            info.IsBatchMode = true;
                            // The operation name is compared ignoring case; any name other than
                            // propget or createprofile leaves the operation unchanged while still
                            // turning batch mode on.
                            string strOperation = argsQueue.Dequeue();
                            if (strOperation.ToLowerInvariant() == "propget")
                            {
                                info.operation = ITMClientCMDType.GetCodeplugInformation;
                            }
                            else if (strOperation.ToLowerInvariant() == "createprofile")
                            {
                                info.operation = ITMClientCMDType.CreateProfile;
                            }
                            break;
                        case "-c":
                            info.operation = ITMClientCMDType.CompareCodeplug;
                            // The two files are taken in order, e.g. "-c a.cpv b.cpv" sets File1
                            // to a.cpv and File2 to b.cpv.
                            info.File1 = argsQueue.Dequeue();
                            info.File2 = argsQueue.Dequeue();
                            break;
                        case "-u":
                            info.File = argsQueue.Dequeue();
                            // The file's extension decides the upgrade kind: "x.prl" gives
                            // UpgradeProfile and "x.cpv" gives UpgradeCodeplug.
                            if(IsProfileFile(info.File))
                            {
                                info.operation = ITMClientCMDType.UpgradeProfile;
                            }
                            else
                            {
                                info.operation = ITMClientCMDType.UpgradeCodeplug;
                            }
                            break;
                        case "-i":
                            info.InputFile = argsQueue.Dequeue();
                            break;
                        case "-o":
                            info.OutputFile = argsQueue.Dequeue();
                            // The same path is also kept as the output folder, so handlers that
                            // read either field see it.
                            info.OutputFolder = info.OutputFile;
                            break;
                        case "-p":
                            info.Password1 = argsQueue.Dequeue();
                            // A second password is read when a compare is already selected or "-c"
                            // still appears later in the queue, so "-itm -c x.cpv y.cpv -p a b"
                            // and "-itm -p a b -c x.cpv y.cpv" both give two passwords.
                            if(info.operation == ITMClientCMDType.CompareCodeplug
                               || argsQueue.Contains("-c"))
                            {
                                info.Password2 = argsQueue.Dequeue();
                            }
                            break;
                        case "-r":
                            info.IsReadonly = true;
                            break;
                        case "-l":
                            info.Language = argsQueue.Dequeue();
                            break;
                        case "-ver":
                            info.IsBatchMode = true;
                            info.OutputFolder = string.Empty;
                            // The token after "-ver" must be exactly "-o" (compared with case
                            // here), followed by a path; otherwise the output folder stays empty
                            // and the check below rejects the command.
                            if (argsQueue.Dequeue() == "-o")
                            {
                                if (argsQueue.Count > 0)
                                {
                                    info.operation = ITMClientCMDType.GetMetadataVerInfo;
                                    string folder = argsQueue.Dequeue();
                                    // A path that names version.xml itself is cut back to its
                                    // folder, e.g. "C:\out\version.xml" becomes "C:\out", while
                                    // "C:\out" is kept as given.
                                    if (Path.GetFileName(folder).ToLowerInvariant().Equals("version.xml"))
                                    {
                                        folder = Path.GetDirectoryName(folder);
                                    }
                                    info.OutputFolder = folder;
                                }
                            }
                            if (string.IsNullOrEmpty(info.OutputFolder))
                            {
                                throw new Exception("Wrong parameters");
                            }
                        break;
                        case "-medata_info":
                            info.IsBatchMode = true;
                            info.OutputFolder = string.Empty;
                            // Without a following value the operation is not set, and the empty
                            // folder triggers the exception below, which the catch turns into
                            // null.
                            if (argsQueue.Count > 0)
                            {
                                info.operation = ITMClientCMDType.GetMetadataInfo;
                                info.OutputFolder = argsQueue.Dequeue();
                            } 
                            if (string.IsNullOrEmpty(info.OutputFolder))
                            {
                                throw new Exception("Wrong parameters");
                            }
                            break;

                        case "-import":
                            info.IsBatchMode = true;
                            // Import takes no value of its own; the other switches on the line
                            // fill in the rest of the request.
                            info.operation = ITMClientCMDType.ImportPacket;
                            break;

                        case "-remove":
                            info.IsBatchMode = true;
                            info.operation = ITMClientCMDType.RemovePacket;
                            info.File = argsQueue.Dequeue();
                            break;
                        case "-file":
                            info.InputFile = argsQueue.Dequeue();
                            break;
                        case "-dir":
                            info.InputFolder = argsQueue.Dequeue();
                            break;
                        case "-split":
                            info.SplitPacket = true;
                            break;
                        case "-reset":
                            info.IsBatchMode = true;
                            info.operation = ITMClientCMDType.ResetAllReleasePackts;
                            break;

                        default:
                            // Only one bare, non-switch argument is allowed as the file. An
                            // unknown switch, or a bare argument once File is already set (also by
                            // "-u" or "-remove"), rejects the whole line.
                            if (cmdToken.StartsWith("-") || !string.IsNullOrEmpty(info.File))
                            {
                                throw new Exception("Wrong parameters");
                            }
                            info.File = cmdToken;
                            break;
                    }
                }

                // if not specify operation but File is not empty, opencodeplug or openprofile
                if (string.IsNullOrEmpty(info.File) == false && info.operation == ITMClientCMDType.None)
                {
                    info.operation = IsProfileFile(info.File) ? ITMClientCMDType.OpenProfile : ITMClientCMDType.OpenCodeplug;
                }
            }
            catch(Exception ex)
            {
                // Every parse error ends here, including a Dequeue on an exhausted queue, and
                // returns null, so callers get the same null as for a line that does not start
                // with "-itm".
                LogManager.GetLogger("Exp_Logger").Error(ex, "ITM Client parse args error");
                return null;
            }            
            
            return info;
        }

        public static ITMClientResult RunCMD(ITMClientInfo info)
        {
            try
            {
                // A null info throws inside the try and so also comes back as UNKNOWN_CPS_ERROR
                // instead of escaping.
                switch (info.operation)
                {
                    case ITMClientCMDType.GetCodeplugInformation:
                        return ITMClientHandler.GetCodeplugInformation(info);

                    case ITMClientCMDType.CreateProfile:
                        return ITMClientHandler.GenerateProfile(info);

                    case ITMClientCMDType.OpenCodeplug:
                        return ITMClientHandler.OpenCodeplug(info);

                    case ITMClientCMDType.OpenProfile:
                        return ITMClientHandler.OpenProfile(info);

                    case ITMClientCMDType.CompareCodeplug:
                        // Compare yields no result object: the handler is called for its effect
                        // and null is returned, so callers must accept a null result for this
                        // operation.
                        ITMClientHandler.CompareCodeplug(info);
                        return null;

                    case ITMClientCMDType.UpgradeCodeplug:
                        return ITMClientHandler.UpgradeCodeplug(info);
                        
                    case ITMClientCMDType.UpgradeProfile:
                        return ITMClientHandler.UpgradeProfile(info);

                    case ITMClientCMDType.GetMetadataVerInfo:
                        return ITMClientHandler.GetMetadataVerInfo(info);

                    case ITMClientCMDType.GetMetadataInfo:
                        return ITMClientHandler.GetMetadataInfo(info);

                    case ITMClientCMDType.ImportPacket:
                        return ITMClientHandler.ImportPacketHandler(info);

                    case ITMClientCMDType.RemovePacket:
                        return ITMClientHandler.RemovePacket(info);

                    case ITMClientCMDType.ResetAllReleasePackts:
                        return ITMClientHandler.ResetAllReleasePackets(info);

                    // Reached for any operation value without a case here, such as None when
                    // neither a switch nor a bare file chose one.
                    default:
                        LogManager.GetLogger("Exp_Logger").Error("ITM Client invalid input param");
                        return new ITMClientResult(null, null)
                        {
                            result_code = ITMClientErrCode.INVALID_INPUT_PARAM
                        };
                }
            }
            catch (Exception ex)
            {
                // Handler exceptions are logged with their details and reported only as
                // UNKNOWN_CPS_ERROR.
                LogManager.GetLogger("Exp_Logger").Error(ex, "ITM Client run cmd error");
                
                return new ITMClientResult(null, null)
                {
                    result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR
                };
            }
        }

        public static bool IsProfileFile(string fileName)
        {
            // Only the extension counts, ignoring case, so "A.PRL" is a profile and "a.prl.bak" is
            // not.
            return fileName.EndsWith(".prl", StringComparison.OrdinalIgnoreCase);
        }
    }
}
