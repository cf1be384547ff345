/*
 * Turns a command line that starts with "-itm" into an ITMClientInfo and then runs the operation
 * it names. GenerateITMClientInfo reads the arguments as a queue: each switch takes its own values
 * off the front and sets fields or the operation. If no switch chose an operation but a bare file
 * was given, the file's extension picks open-profile or open-codeplug. RunCMD reads only the
 * operation, so callers parse first and then pass the result to RunCMD; a null from parsing means
 * the line was not accepted. IsProfileFile and IsCustomProfileFile sort paths by extension, both
 * while parsing and in LoadCPDocument.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;
using System.Linq;
using Tetra.Functional.Basic.ITMClient.Cmd;
using Tetra.Functional.Util;
using Tetra.ProfileHandler;
using System.Diagnostics;

namespace Tetra.Functional.Basic
{
    public static class ITMClientCmd
    {
        /// <summary>
        /// The value the Win32 AttachConsole API takes to mean the parent process's console; it is
        /// passed only by the -console switch.
        /// </summary>
        private const int ATTACH_PARENT_PROCESS = -1;

        /// <summary>
        /// Compared with the lower-cased first argument, so it must stay all lower case or no
        /// command line will ever match.
        /// </summary>
        public const string ITMClientToken = "-itm";

        /// <summary>
        /// Returns null for empty arguments, a missing "-itm" or any parse error. When a switch is
        /// repeated, the later value overwrites the earlier one, and the last switch that sets an
        /// operation wins. Example: "-itm -c a.cpl b.cpl -p x y" gives CompareCodeplug with File1
        /// a.cpl, File2 b.cpl, Password1 x and Password2 y. A null args array throws here, because
        /// the length check is outside the try block.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
        public static ITMClientInfo GenerateITMClientInfo(string[] args)
        {
            // This returns before anything is logged, so an empty command line leaves no debug
            // trace.
            if (args.Length == 0)
            {
                return null;
            }

            // Every raw argument is logged before validation, so rejected command lines also show
            // up in the debug log.
            foreach (var arg in args)
            {
                ITMClientHandler.Logger.Debug("ITMClientInfo Arg:[{0}]", arg);
            }

            // A queue lets each case consume exactly the values it needs in order, and the loop
            // then resumes with the next switch.
            var paras = new Queue<string>(args);
            // The first argument must be "-itm" (in any case); without it the arguments are not
            // treated as a client command and null is returned.
            var para = paras.Dequeue();
            if (para.ToLowerInvariant() != ITMClientToken)
            {
                return null;
            }

            // Fields that no switch touches stay null or false, and handlers must cope with that.
            var clientInfo = new ITMClientInfo();
            try
            {
                // Any switch that expects a value dequeues it without checking, so a missing value
                // throws InvalidOperationException. The catch below turns that into a null result.
                while (paras.Count > 0)
                {
                    // Switches are matched case-insensitively; a bare file path keeps its case.
                    var arg = paras.Dequeue();
                    var param = arg.ToLowerInvariant();

                    switch (param)
                    {
                        // -t always consumes one sub-command token. An unknown sub-command is
                        // swallowed without error and sets no operation; only IsBatchMode remains.
                        // Example: "-t propget -o out.xml" gives GetCodeplugInformation, and
                        // out.xml is stored in both OutputFile and OutputFolder.
                        case "-t":
                            clientInfo.IsBatchMode = true;

                            string subCmd = paras.Dequeue();
                            // For an "alertparams" action other than -exp or -imp, the operation
                            // stays unset, but the next token is still taken as AlertParamsFile.
                            if (subCmd.ToLowerInvariant() == "propget")
                            {
                                clientInfo.operation = ITMClientCMDType.GetCodeplugInformation;
                            }
                            else if (subCmd.ToLowerInvariant() == "alertparams")
                            {
                                // The action token is lower-cased, so "-EXP" and "-exp" both
                                // select export.
                                string alertParamsCmd = paras.Dequeue().ToLowerInvariant();
                                if (alertParamsCmd == "-exp")
                                {
                                    clientInfo.operation = ITMClientCMDType.ExportAlertParameters;
                                }
                                else if (alertParamsCmd == "-imp")
                                {
                                    clientInfo.operation = ITMClientCMDType.ImportAlertParameters;
                                }

                                clientInfo.AlertParamsFile = paras.Dequeue();
                            }
                            break;
                        // Exactly the next two tokens are taken as files, even if they start with
                        // "-", so "-c a.cpl -r" treats "-r" as File2.
                        case "-c":
                            clientInfo.operation = ITMClientCMDType.CompareCodeplug;
                            clientInfo.File1 = paras.Dequeue();
                            clientInfo.File2 = paras.Dequeue();
                            break;
                        // Only the .prl extension selects UpgradeProfile here. A .cprl file is not
                        // checked at this point, so it falls to UpgradeCodeplug.
                        case "-u":
                            clientInfo.File = paras.Dequeue();
                            if (IsProfileFile(clientInfo.File))
                            {
                                clientInfo.operation = ITMClientCMDType.UpgradeProfile;
                            }
                            else
                            {
                                clientInfo.operation = ITMClientCMDType.UpgradeCodeplug;
                            }
                            break;
                        // -i and -file write the same InputFile field, so whichever comes last
                        // wins.
                        case "-i":
                            clientInfo.InputFile = paras.Dequeue();
                            break;
                        case "-o":
                            clientInfo.OutputFile = paras.Dequeue();
                            // One -o value fills both OutputFile and OutputFolder, so whichever
                            // the operation reads gets the same path.
                            clientInfo.OutputFolder = clientInfo.OutputFile;
                            break;
                        case "-r":
                            clientInfo.IsReadonly = true;
                            break;
                        // The language value is stored as given, with no check against a known
                        // list.
                        case "-l":
                            clientInfo.Language = paras.Dequeue();
                            break;
                        // The later-"-c" test is an exact, case-sensitive match on a queued token,
                        // so a later "-C" does not make this switch take a second password.
                        case "-p":
                            clientInfo.Password1 = paras.Dequeue();
                            // A second password is taken either when compare mode is already set
                            // or when "-c" still appears later in the queue. This lets "-p a b -c
                            // x y" work as well as "-c x y -p a b".
                            if (clientInfo.operation == ITMClientCMDType.CompareCodeplug || paras.Contains("-c"))
                            {
                                clientInfo.Password2 = paras.Dequeue();
                            }
                            break;
                        case "-ver":
                            clientInfo.IsBatchMode = true;
                            clientInfo.OutputFolder = string.Empty;
                            // The token after -ver is always consumed and, unlike the other
                            // switches, is compared case-sensitively with "-o". If -o is missing
                            // or has no value, OutputFolder stays empty and the exception below
                            // rejects the arguments.
                            if (paras.Dequeue() == "-o" && paras.Count > 0)
                            {
                                // The operation is set only when "-o" and a value follow, which
                                // keeps OutputFolder non-empty on this path.
                                clientInfo.operation = ITMClientCMDType.GetMetadataVerInfo;

                                var folder = paras.Dequeue();
                                // A path that ends in version.xml is cut down to its directory, so
                                // both the file path and the folder path are accepted.
                                if (System.IO.Path.GetFileName(folder).ToLowerInvariant().Equals("version.xml"))
                                {
                                    folder = System.IO.Path.GetDirectoryName(folder);
                                }

                                clientInfo.OutputFolder = folder;
                            }

                            if (string.IsNullOrEmpty(clientInfo.OutputFolder))
                            {
                                throw new Exception("Wrong parameters");
                            }

                            break;
                        // The next token is taken as the folder even if it starts with "-". The
                        // empty check therefore fails only when no token is left or the token is
                        // an empty string.
                        case "-medata_info":
                            clientInfo.IsBatchMode = true;
                            clientInfo.OutputFolder = string.Empty;
                            if (paras.Count > 0)
                            {
                                clientInfo.operation = ITMClientCMDType.GetMetadataInfo;
                                clientInfo.OutputFolder = paras.Dequeue();
                            }
                            if (string.IsNullOrEmpty(clientInfo.OutputFolder))
                            {
                                throw new Exception("Wrong parameters");
                            }
                            break;
                        // The cache folder only sets a field and never changes the operation, so
                        // it can be combined with any command.
                        case "-cache":
                            clientInfo.CacheFolder = paras.Dequeue();
                            break;
                        // -import consumes no value. Its source comes from -file, -dir or a bare
                        // argument, and because an operation is now set, a bare file does not
                        // trigger the open-file fallback below.
                        case "-import":
                            clientInfo.IsBatchMode = true;
                            clientInfo.operation = ITMClientCMDType.ImportPacket;
                            break;
                        // Like -import, this takes no value and relies on other switches for its
                        // input.
                        case "-can_import":
                            clientInfo.IsBatchMode = true;
                            clientInfo.operation = ITMClientCMDType.CanImportPacket;
                            break;
                        case "-otap_packs":
                            clientInfo.SplitToOtapPacks = true;
                            break;
                        // The token after -remove is always taken as the file, and it overwrites
                        // any File set earlier.
                        case "-remove":
                            clientInfo.IsBatchMode = true;
                            clientInfo.operation = ITMClientCMDType.RemovePacket;
                            clientInfo.File = paras.Dequeue();
                            break;
                        case "-file":
                            clientInfo.InputFile = paras.Dequeue();
                            break;
                        case "-dir":
                            clientInfo.InputFolder = paras.Dequeue();
                            break;
                        case "-split":
                            clientInfo.SplitRPK = true;
                            break;
                        case "-split_super":
                            clientInfo.SplitSuperRPK = true;
                            break;
                        case "-reset":
                            clientInfo.IsBatchMode = true;
                            clientInfo.operation = ITMClientCMDType.ResetBasicPacket;
                            break;
                        // The folder taken here overwrites any InputFolder set earlier by -dir.
                        case "-sort":
                            clientInfo.IsBatchMode = true;
                            clientInfo.operation = ITMClientCMDType.SortXml;
                            clientInfo.InputFolder = paras.Dequeue();
                            break;
                        case "-recurse":
                            clientInfo.IsRecursive = true;
                            break;
                        case "-r_version":
                            clientInfo.IsRVersionOnly = true;
                            break;
                        case "-export":
                            clientInfo.IsBatchMode = true;
                            clientInfo.operation = ITMClientCMDType.Export;
                            // The file argument is optional, and a following token that starts
                            // with "-" is left alone so it can be parsed as the next switch.
                            if (paras.Count > 0 && !paras.Peek().StartsWith("-", StringComparison.InvariantCulture))
                            {
                                clientInfo.File = paras.Dequeue();
                            }
                            break;
                        case "-force":
                            clientInfo.CanImportEngineerRPK = true;
                            break;
                        // Follows the same rule as -medata_info: the next token, whatever it is,
                        // becomes OutputFolder, and an empty result rejects the line.
                        case "-flexera":
                            clientInfo.IsBatchMode = true;
                            clientInfo.OutputFolder = string.Empty;
                            if (paras.Count > 0)
                            {
                                clientInfo.operation = ITMClientCMDType.GetFlexeraInformation;
                                clientInfo.OutputFolder = paras.Dequeue();
                            }

                            if (string.IsNullOrEmpty(clientInfo.OutputFolder))
                            {
                                throw new Exception("Wrong parameters");
                            }
                            break;
                        // Takes no value. Which file or folder the profile uses is left to other
                        // switches.
                        case "-createprofile":
                            clientInfo.operation = ITMClientCMDType.CreateProfile;
                            break;
                        // The console is attached while parsing is still going on, so it stays
                        // attached even if a later argument makes this method return null.
                        case "-console":
                            clientInfo.ShowConsole = true;
                            NativeMethods.AttachConsole(ATTACH_PARENT_PROCESS);
                            break;
                        // The pipe name is whatever token comes next; no format is checked.
                        case "-access_control":
                            clientInfo.AccessControl = true;
                            clientInfo.AccessControlPipeName = paras.Dequeue();
                            break;
                        // Writes the same AlertParamsFile field as "-t alertparams" but sets no
                        // operation.
                        case "-alert_params":
                            clientInfo.AlertParamsFile = paras.Dequeue();
                            break;
                        case "-restriction_editor":
                            clientInfo.operation = ITMClientCMDType.OpenRestrictionEditor;
                            break;
                        case "-model_group":
                            clientInfo.ModelGroup = paras.Dequeue();
                            break;
                        case "-agency":
                            clientInfo.Agency = paras.Dequeue();
                            break;
                        case "-alertparams1":
                            clientInfo.AlertParams1 = paras.Dequeue();
                            break;
                        case "-alertparams2":
                            clientInfo.AlertParams2 = paras.Dequeue();
                            break;
                        default:
                            // Only one bare argument is allowed, and it becomes File. An unknown
                            // switch, or a second bare value, rejects the whole command line.
                            if (param.StartsWith("-", StringComparison.InvariantCulture) || !string.IsNullOrEmpty(clientInfo.File))
                            {
                                throw new Exception("Wrong parameters");
                            }

                            // The original arg is stored, not the lower-cased param, so the path
                            // keeps its case.
                            clientInfo.File = arg;
                            break;
                    }
                }

                // set convenient operation if it's not defined
                if (!string.IsNullOrEmpty(clientInfo.File) && 
                    clientInfo.operation == ITMClientCMDType.UnkownParamError)
                {
                    // Example: "-itm C:\x\radio.CPRL" gives OpenProfile and "-itm a.cpl" gives
                    // OpenCodeplug. "-itm -import a.rpk" stays ImportPacket, because an operation
                    // was already set.
                    clientInfo.operation = IsProfileFile(clientInfo.File) || IsCustomProfileFile(clientInfo.File)
                        ? ITMClientCMDType.OpenProfile 
                        : ITMClientCMDType.OpenCodeplug;
                }
            }
            catch (Exception ex)
            {
                // Any parse error returns null, the same result as when "-itm" is absent, so the
                // caller cannot tell the two apart.
                LogManager.GetLogger("Exp_Logger").Error(ex, "ITM Client parse args error");
                return null;
            }

            return clientInfo;
        }

        /// <summary>
        /// Returns the handler's result unchanged. A null info throws inside the try when operation
        /// is read, so it comes back as UNKNOWN_CPS_ERROR and not as an exception.
        /// </summary>
        public static ITMClientResult RunCMD(ITMClientInfo info)
        {
            try
            {
                // Each operation set during parsing must have a case here; any other value falls
                // to the default case and gives INVALID_INPUT_PARAM.
                switch (info.operation)
                {
                    case ITMClientCMDType.GetCodeplugInformation:
                        // Operations that need the loaded document or the UI go to
                        // ITMClientHandler. The batch packet and metadata operations further down
                        // go to the separate command classes through their Execute methods.
                        return ITMClientHandler.GetCodeplugInformation(info);
                    case ITMClientCMDType.CreateProfile:
                        return ITMClientHandler.GenerateProfile(info);
                    case ITMClientCMDType.OpenCodeplug:
                        return ITMClientHandler.OpenCodeplug(info);
                    case ITMClientCMDType.OpenProfile:
                        return ITMClientHandler.OpenProfile(info);
                    case ITMClientCMDType.CompareCodeplug:
                        // Compare has no result of its own, so it breaks out of the switch and
                        // RunCMD returns null.
                        ITMClientHandler.CompareCodeplug(info);
                        break;
                    case ITMClientCMDType.UpgradeCodeplug:
                        return ITMClientHandler.UpgradeCodeplug(info);
                    case ITMClientCMDType.UpgradeProfile:
                        return ITMClientHandler.UpgradeProfile(info);
                    case ITMClientCMDType.GetMetadataVerInfo:
                        return GetVersionInfoCmd.Execute(info);
                    case ITMClientCMDType.GetMetadataInfo:
                        return ExportMetadataInfoCmd.Execute(info);
                    case ITMClientCMDType.ImportPacket:
                        return ImportPacketCmd.Execute(info);
                    case ITMClientCMDType.CanImportPacket:
                        return CanImportPacketCmd.Execute(info);
                    case ITMClientCMDType.RemovePacket:
                        return RemovePacketCmd.Execute(info);
                    case ITMClientCMDType.ResetBasicPacket:
                        return ResetBasicPacketCmd.Execute(info);
                    case ITMClientCMDType.SortXml:
                        return SortCmd.Execute(info);
                    case ITMClientCMDType.Export:
                        return ExportMetadataCmd.Execute(info);
                    case ITMClientCMDType.GetFlexeraInformation:
                        return GetFlexeraInformationCmd.Execute(info);
                    case ITMClientCMDType.OpenRestrictionEditor:
                        return ITMClientHandler.OpenRestrictionEditor(info);
                    case ITMClientCMDType.ExportAlertParameters:
                        return ExportAlertParametersCmd.Execute(info);
                    case ITMClientCMDType.ImportAlertParameters:
                        return ImportAlertParametersCmd.Execute(info);
                    default:
                        LogManager.GetLogger("Exp_Logger").Error("ITM Client invalid input param");
                        // The default case also catches an operation left unset when a line like
                        // "-itm -r" has no file and no operation switch.
                        return new ITMClientResult(null, null)
                        {
                            result_code = ITMClientErrCode.INVALID_INPUT_PARAM
                        };
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "ITM Client run cmd error");
                // A handler exception is reported as UNKNOWN_CPS_ERROR rather than being rethrown.
                return new ITMClientResult(null, null)
                {
                    result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR,
                };
            }

            return null;
        }

        /// <summary>
        /// Used while parsing (-u and the fallback) and by LoadCPDocument, so changing the
        /// extension here changes both paths.
        /// </summary>
        public static bool IsProfileFile(string fileName)
        {
            // Null or empty names are treated as non-profiles rather than throwing.
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            // Only the extension is checked, case-insensitively; the file contents are not read.
            return fileName.EndsWith(".prl", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// ".prl" and ".cprl" never both match one name, because ".prl" needs a dot right before
        /// "prl". Callers that accept either kind must test both methods.
        /// </summary>
        public static bool IsCustomProfileFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            // The extension test ignores case, so "X.CPRL" also matches.
            return fileName.EndsWith(".cprl", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// doc is always assigned on return, either by the profile branch or by the out argument of
        /// OpenDocForGuiThread.
        /// </summary>
        public static void LoadCPDocument(string filePath, out IDLDocument doc)
        {
            // Both profile extensions load through the Lex profile handler; every other extension
            // is opened as a codeplug document.
            if (IsProfileFile(filePath) || IsCustomProfileFile(filePath))
            {
                // The Lex profile handler loads both profile kinds; the choice does not depend on
                // which extension matched.
                var profileDoc = ProfileHandlerFactory.CreateHandler(ProfileType.Lex).LoadProfileFile(filePath);
                doc = profileDoc;
            }
            else
            {
                // A file without a profile extension is opened as a codeplug, whatever its actual
                // extension is.
                FileOpenUtility.OpenDocForGuiThread(filePath, out doc);
            }
        }
    }

    /// <summary>
    /// A mutable holder that GenerateITMClientInfo fills and RunCMD and the command handlers read.
    /// Most fields have no set value unless their switch appeared.
    /// </summary>
    public class ITMClientInfo
    {
        /// <summary>
        /// All flags start false. Because operation is not set here, it keeps the enum's default
        /// value until a switch assigns one.
        /// </summary>
        public ITMClientInfo()
        {
            // SplitToOtapPacks is not listed, but as a bool it also starts false.
            SplitRPK = false;
            IsReadonly = false;
            IsBatchMode = false;
            SplitSuperRPK = false;
            IsRecursive = false;
            IsRVersionOnly = false;
            CanImportEngineerRPK = false;
            ShowConsole = false;
            AccessControl = false;
        }

        /// <summary>
        /// Set by the parser's operation switches or by the bare-file fallback; RunCMD dispatches
        /// on this field alone.
        /// </summary>
        public ITMClientCMDType operation { get; set; }
        /// <summary>
        /// File1 and File2 are set only by -c, which always fills both.
        /// </summary>
        public string File1 { get; set; }
        public string File2 { get; set; }

        /// <summary>
        /// Filled by both -i and -file.
        /// </summary>
        public string InputFile { get; set; }
        public string InputFolder { get; set; }
        /// <summary>
        /// Set by -u, -remove, -export or a single bare argument. A bare argument is rejected if
        /// File was already set by one of these.
        /// </summary>
        public string File { get; set; }
        public string OutputFile { get; set; }
        /// <summary>
        /// Set by -o, -ver, -medata_info and -flexera. For -ver, a path ending in version.xml is
        /// cut down to its directory.
        /// </summary>
        public string OutputFolder { get; set; }
        public string CacheFolder { get; set; }
        /// <summary>
        /// Password2 is taken only alongside compare mode (see the -p case).
        /// </summary>
        public string Password1 { get; set; }
        public string Password2 { get; set; }
        public string Language { get; set; }

        /// <summary>
        /// Set by -t, -ver, -medata_info, -import, -can_import, -remove, -reset, -sort, -export and
        /// -flexera, but not by -c or -u.
        /// </summary>
        public bool IsBatchMode { get; set; }
        public bool IsReadonly { get; set; }
        public bool SplitRPK { get; set; }
        public bool SplitSuperRPK { get; set; }
        public bool IsRecursive { get; set; }
        public bool IsRVersionOnly { get; set; }
        public bool CanImportEngineerRPK { get; set; }
        public bool ShowConsole { get; set; }
        /// <summary>
        /// Set only by -otap_packs; it does not change the operation.
        /// </summary>
        public bool SplitToOtapPacks { get; set; }
        /// <summary>
        /// AccessControl and AccessControlPipeName are always set together by -access_control.
        /// </summary>
        public bool AccessControl { get; set; }
        public string AccessControlPipeName { get; set; }
        /// <summary>
        /// Set by "-t alertparams" or by -alert_params; whichever comes last wins.
        /// </summary>
        public string AlertParamsFile { get; set; }
        public string ModelGroup { get; set; }
        public string Agency { get; set; }
        public string AlertParams1 { get; set; }
        public string AlertParams2 { get; set; }
    }
}
