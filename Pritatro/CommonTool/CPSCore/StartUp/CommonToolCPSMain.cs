/*
 * Picks one of four start-up modes from the command line and runs it: an iTM client when
 * ITMClientCmd recognises the arguments, the interactive CPS workbench, a Windows service, or a
 * console configuration command under "-service". Each mode initialises packs with PackHelper.Init
 * and logs in through the account manager before doing its own work. The interactive modes hook
 * AppDomain and Windows Forms exception events so failures reach the shared error handler or a
 * dialog. The workbench and iTM client paths run the commands under the plug-in tree's AutoStart
 * node, and the workbench holds the last one back until command-line tools such as "-exportcpv"
 * have been checked.
 */
#region Using namespace

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic.Account;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Helper;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.DeviceController.UsbPnpMonitor;
using Tetra.Functional.Basic;
using Tetra.iTMInterface;
using Tetra.iTMInterface.Service;
using Tetra.PandaCPSServiceCommandLine;

#endregion

namespace Pritatro.CommonTool.CPSCore.StartUp
{
    /// <summary>
    /// Internal class for CPS Main
    /// </summary>
    public class CommonToolCPSMain
    {
        #region const
        private const int ATTACH_PARENT_PROCESS = -1;
        #endregion

        #region reg
        /// <summary>
        /// Passed to CommandFactory in configuration mode; it is the same literal that
        /// PandaCPSService sets as its ServiceName.
        /// </summary>
        private static string serviceName = "iTMCpsPlus";
        #endregion

        #region Command Line
        /// <summary>
        /// Removed from the argument list once found, so the workbench never sees it in
        /// WorkbenchSingleton.Args.
        /// </summary>
        private const string MultiInstanceOption = "-multi";

        /// <summary>
        /// Must be followed by the output folder; "-overwrite", "-lastver" and "-legacy" may appear
        /// anywhere in the arguments and only switch generation options.
        /// </summary>
        private const string ExportDefCpvOption = "-exportcpv";
        private const string OverWriteOption = "-overwrite";

        private const string LastVersionOnly = "-lastver";

        private const string IsLegacyFormmat = "-legacy";
        #endregion

        [DllImport("kernel32.dll")]
        public static extern Boolean AllocConsole();

        [DllImport("kernel32.dll")]
        public static extern Boolean FreeConsole();

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool AttachConsole(int dwProcessId);


        /// <summary>
        /// The mode is chosen first by whether ITM client info was parsed, then by the first
        /// argument. For example, no arguments or "-multi" runs the workbench, "-service" alone
        /// runs the service, and "-service x y" runs configuration mode with "x y" as its
        /// arguments.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // The thread culture is reset first, and a client language from the arguments then
            // switches the UI language before any message text is produced.
            ResourceServiceSingleton.ResetCurrentThreadCulture();
            ITMClientInfo clientInfo = ITMClientCmd.GenerateITMClientInfo(args);

            if (clientInfo != null)
            {
                ITMClientHandler.ChangeUILanguage(clientInfo.Language);
            }

            LogManager.GetLogger("CPS_Restarter_Logger").Debug("CPS started [Main] ...");

            if (clientInfo != null)
            {
                RunAsITMClient(clientInfo, args);
            }
            else
            {
                // The first argument is lower-cased for each test, so "-SERVICE" selects the same
                // branch as "-service".
                if (args.Length == 0 || args[0].ToLower() != "-service")
                {
                    RunAsCps(args);
                }
                else
                {
                    if (args.Length == 1 && args[0].ToLower() == "-service")
                    {
                        RunAsService();
                    }
                    else
                    {
                        // With "-service" first, one argument means service mode and more than one
                        // means a configuration command; no other case reaches here.
                        if (args.Length > 1 && args[0].ToLower() == "-service")
                        {
                            RunAsConfiguration(args);
                        }
                    }
                }
            }
        }

        #region Run as different modes
        /// <summary>
        /// Hooks error handling, applies visual styles and enforces a single instance unless
        /// "-multi" is given. It then shows the splash, initialises packs, logs in, refuses to run
        /// stand-alone in the ITM role, runs the AutoStart commands and checks the command-line
        /// tools, and finally runs the last AutoStart command.
        /// </summary>
        private static void RunAsCps(String[] args)
        {
            try
            {
                //if the process encounter UI exception (any unhandled UI exceptions), catch it here
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }

            catch
            {
                // do nothing
            }

            // UI-thread exceptions go to ShowErrorBox and the process keeps running; other
            // unhandled exceptions go to CurrentDomain_UnhandledException, which ends the process.
            Application.ThreadException += ShowErrorBox;

            // Visual styles are enabled only when the stored display option equals the string
            // "True".
            string sValue = OptionsDatabaseSingleton.Instance.GetValue(GuiDisplayOption.OPTIONS_GUI_DISPLAY_SECTION,
                                                                       GuiDisplayOption.OPT_VISUAL_STYLE, true);
            if (sValue == true.ToString())
            {
                Application.EnableVisualStyles();
            }

            try
            {

                List<string> aList = new List<string>(args);

                // Runs before anything else reads aList, because it removes "-multi" from it.
                bool isMultiInstance = CheckIfMultiInstanceSupported(aList);

                // A second copy hands its arguments to the running instance and returns; the
                // warning appears only if that hand-over fails.
                if (!isMultiInstance && SingleInstance.IsAlreadyRunning())
                {

                    if (!SingleInstance.SwitchToCurrentInstance(args))
                    {
                        string msg =
                            ResourceServiceSingleton.LanguageResource().GetString(
                                "__startup_setup_running_warning");
                        MessageBox.Show(msg, msg, MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                    }
                    return;
                }

                // The splash is shown before pack initialisation; if initialisation fails,
                // NotifySplashClose runs before the error is reported.
                SplashScreenCommand splash = new SplashScreenCommand();
                splash.Run();

                // A failed PackHelper.Init is reported but does not stop start-up; login and the
                // AutoStart commands still run.
                try
                {
                    PackHelper.Init();
                }
                catch (CCustomException ae)
                {
                    NotifySplashClose();
                    CustomExceptionHandler.ProcessErroMsg(ae);
                }
                catch (Exception aex)
                {
                    NotifySplashClose();
                    LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                    CMsgDialog dlg = new CMsgDialog("APPLICATION_ERROR");
                    dlg.ShowWithSendmail(null, MessageBoxIcon.Error);
                }

                AccountManagerSingleton.AccountManager.Login();

                try
                {
                    // In the ITM role this method returns after logging, so no AutoStart command
                    // runs unless "-multi" was given.
                    if (!isMultiInstance && TetraCPSRolesManagerSingleton.IsInRole("ITM"))
                    {
                        LogManager.GetLogger("Exp_Logger").Error(
                            "Panda for iTM cannot start-up as a stand-alone CPS.");
                        return;
                    }
                }
                catch (Exception aex)
                {
                    LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                    // Any failure while checking the role ends the process with exit code 0.
                    Environment.Exit(0);
                }

                ArrayList itemsObj = null;
                itemsObj = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.AutoStart).BuildChildItems(null);
                // Every AutoStart command but the last runs here, each in its own try, so one
                // failure is reported and the rest still run. With four commands, indices 0 to 2
                // run here and index 3 runs at the end; with zero or one command, this loop runs
                // nothing.
                for (int i = 0; i < itemsObj.Count - 1; i++)
                {
                    try
                    {
                        ((ICommand)itemsObj[i]).Run();
                    }
                    catch (CCustomException ae)
                    {
                        CustomExceptionHandler.ProcessErroMsg(ae);
                    }
                    catch (Exception aex)
                    {
                        LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                        CMsgDialog dlg = new CMsgDialog("APPLICATION_ERROR");
                        dlg.ShowWithSendmail(null, MessageBoxIcon.Error);
                    }
                }

                // A failed start of the plug-and-play detector is logged and shown, but start-up
                // continues.
                if (!PnPMsgDetector.GetInstance().Start())
                {
                    LogManager.GetLogger("Exp_Logger").Error("Start PnPMsgDetector failed");
                    CMsgDialog dlg = new CMsgDialog("APPLICATION_ERROR");
                    dlg.ShowWithSendmail(null, MessageBoxIcon.Error);
                }

                // Both checks end the process with Environment.Exit when their option is present,
                // in which case the final AutoStart command never runs.
                CheckIfExportCpv(aList);
                // "-userdata ..." and "-fwuse ..." run their command line instead of the workbench, like "-exportcpv".
                CheckIfCmdLineTool(aList);

                // The stored list no longer contains "-multi", which CheckIfMultiInstanceSupported
                // removed.
                WorkbenchSingleton.Args = aList;

                // The last AutoStart command runs outside the per-item catches; its exceptions go
                // to the outer handler, which reports them and exits.
                if (itemsObj.Count > 0)
                {
                    ((ICommand)itemsObj[itemsObj.Count - 1]).Run();
                }
            }
            catch (Exception aex)
            {
                // it's impossible to catch X00 level errors here, data may not be correct, you can catch S00 level errors
                if (aex is CCustomException)
                {
                    CustomExceptionHandler.ProcessErroMsg(aex as CCustomException);
                }
                else
                {
                    LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                    CMsgDialog dlg = new CMsgDialog("APPLICATION_ERROR");
                    dlg.ShowWithSendmail(null, MessageBoxIcon.Error);
                }

                // Any exception that escapes start-up, custom or not, ends the process with exit
                // code 0 after it is reported.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Waits up to 2000 ms for the splash-close event, then sets the workbench-load event
        /// whether or not the wait succeeded. It is called only when PackHelper.Init fails, before
        /// the error is shown.
        /// </summary>
        private static void NotifySplashClose()
        {
            WorkbenchSingleton.SplashCloseEvent.WaitOne(2000, true);
            WorkbenchSingleton.WorkBenchLoadEvent.Set();
        }

        /// <summary>
        /// Marks the workbench as an iTM client before any start-up runs. In batch mode it runs the
        /// single command described by clientInfo and reports its result through a file and the
        /// exit code. Otherwise it runs every AutoStart command, including the last, with no
        /// per-command catch.
        /// </summary>
        private static void RunAsITMClient(ITMClientInfo clientInfo, String[] args)
        {
            WorkbenchSingleton.IsITMClient = true;

            try
            {
                //if the process encounter UI exception (any unhandled UI exceptions), catch it here
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }

            catch
            {
                // do nothing
            }

            Application.ThreadException += ShowErrorBox;
            Application.EnableVisualStyles();

            try
            {
                try
                {
                    PackHelper.Init();
                }
                catch (CCustomException ae)
                {
                    CustomExceptionHandler.ProcessErroMsg(ae);
                }
                catch (Exception aex)
                {
                    LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                    CMsgDialog dlg = new CMsgDialog("APPLICATION_ERROR");
                    dlg.ShowWithSendmail(null, MessageBoxIcon.Error);
                }

                AccountManagerSingleton.AccountManager.Login();

                // Batch mode never starts the AutoStart commands.
                if (clientInfo.IsBatchMode)
                {
                    ITMClientResult result = ITMClientCmd.RunCMD(clientInfo);
                    result.WriteToFile();
                    // The result code becomes the process exit code when Main returns.
                    System.Environment.ExitCode = (int)result.result_code;
                }
                else
                {
                    List<string> aList = new List<string>(args);
                    WorkbenchSingleton.Args = aList;
                    ArrayList itemsObj = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.AutoStart).BuildChildItems(null);
                    // Unlike workbench mode, this loop includes the last command, and an exception
                    // from any command skips the rest and goes to the outer catch.
                    for (int i = 0; i < itemsObj.Count; i++)
                    {
                        ((ICommand)itemsObj[i]).Run();
                    }
                }
            }
            catch (Exception aex)
            {
                // it's impossible to catch X00 level errors here, data may not be correct, you can catch S00 level errors
                if (aex is CCustomException)
                {
                    CustomExceptionHandler.ProcessErroMsg(aex as CCustomException);
                }
                else
                {
                    LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                    CMsgDialog dlg = new CMsgDialog("APPLICATION_ERROR");
                    dlg.ShowWithSendmail(null, MessageBoxIcon.Error);
                }

                // Batch callers get UNKNOWN_CPS_ERROR as the exit code; interactive clients exit
                // with 0.
                Environment.Exit(clientInfo.IsBatchMode ? (int)Tetra.Functional.ITMClientErrCode.UNKNOWN_CPS_ERROR : 0);
            }
        }

        /// <summary>
        /// Runs one command built by CommandFactory from the arguments after "-service", inside a
        /// console window that stays open until a line is entered.
        /// </summary>
        private static void RunAsConfiguration(String[] args)
        {
            try
            {
                PackHelper.Init();
                AccountManagerSingleton.AccountManager.Login();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) AllocConsole(); // kernel32 exists on Windows only
                Dictionary<string, string> options = new Dictionary<string, string>();
                List<string> aCmdList = new List<string>(args);
                // Removes only the first exact "-service", leaving the command and its options.
                aCmdList.Remove("-service");
                // The factory may fill options through ref; only the command it returns is used
                // here.
                ICommand cmd = (ICommand)CommandFactory.CreateCommand(aCmdList, serviceName, ref options);
                cmd.Run();

                // The detector starts after the command has run, and a failure is only logged.
                if (!PnPMsgDetector.GetInstance().Start())
                {
                    LogManager.GetLogger("Exp_Logger").Error("Start PnPMsgDetector failed");
                }

            }
            catch (Exception aex)
            {
                // it's impossible to catch X00 level errors here, data may not be correct, you can catch S00 level errors
                if (aex is CCustomException)
                {
                    CustomExceptionHandler.ProcessErroMsg(aex as CCustomException);
                }
                else
                {
                    LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
                    CMsgDialog dlg = new CMsgDialog("APPLICATION_ERROR");
                    dlg.ShowWithSendmail(null, MessageBoxIcon.Error);
                }

                Environment.Exit(0);
            }
            finally
            {
                // Waits for input so the console output stays readable, then releases the console.
                Console.WriteLine("Please press any key to exit....");
                Console.ReadLine();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) FreeConsole();
            }
        }

        /// <summary>
        /// Hands control to the service control manager; ServiceBase.Run blocks until the service
        /// stops. Unhandled exceptions in this mode are only logged to Service_Logger, with no
        /// dialog.
        /// </summary>
        private static void RunAsService()
        {
            try
            {
                //if the process encounter UI exception (any unhandled UI exceptions), catch it here
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledExceptionForService;

                PandaCPSService service = new PandaCPSService();
                ServiceBase.Run(service);
            }
            catch (CCustomException ae)
            {
                LogManager.GetLogger("Exp_Logger").Error(ae, ae.Message);
            }
            catch (Exception aex)
            {
                LogManager.GetLogger("Exp_Logger").Error(aex, "Unknown Error:{0}");
            }
        }
        #endregion

        #region UnhandledException

        /// <summary>
        /// Event handler for the ThreadException event
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="eargs">The event args</param>
        private static void ShowErrorBox(Object sender,
                                         ThreadExceptionEventArgs eargs)
        {
            // Wraps any exception so the shared handler always receives a CCustomException; the
            // process is not ended here.
            CCustomException ae = EncapsulateException(eargs.Exception);

            CustomExceptionHandler.ProcessErroMsg(ae);
        }

        /// <summary>
        /// Used only in service mode. It wraps the exception object, or builds a generic
        /// CCustomException when the object is not an Exception, and logs it. Any failure while
        /// logging is swallowed.
        /// </summary>
        private static void CurrentDomain_UnhandledExceptionForService(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                CCustomException ae;
                if (e.ExceptionObject is Exception)
                {
                    ae = EncapsulateException(e.ExceptionObject as Exception);
                }
                else
                {
                    ae = new CCustomException("ST0000_UnAssigned", "Application Error!");
                }

                LogManager.GetLogger("Service_Logger").Error(ae, ae.Message);
            }

            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// Reports the exception through the shared handler and shows a FATAL_ERROR dialog. It then
        /// ends the process with code 0, even if reporting itself threw.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                CCustomException ae;
                if (e.ExceptionObject is Exception)
                {
                    ae = EncapsulateException(e.ExceptionObject as Exception);
                }
                else
                {
                    ae = new CCustomException("ST0000_UnAssigned", "Application Error!");
                }

                CustomExceptionHandler.ProcessErroMsg(ae);
                CMsgDialog dlg = new CMsgDialog("FATAL_ERROR");
                dlg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch
            {
                // do nothing
            }

            Environment.Exit(0);
        }

        /// <summary>
        /// A CCustomException is returned as is; anything else is wrapped with the
        /// "ST0000_UnAssigned" code and kept as the inner exception.
        /// </summary>
        private static CCustomException EncapsulateException(Exception e)
        {
            CCustomException ae;
            if (e is CCustomException)
            {
                ae = e as CCustomException;
            }
            else
            {
                ae = new CCustomException("ST0000_UnAssigned", "Application Error!", e);
            }

            return ae;
        }

        #endregion

        #region Command Line Process

        /// <summary>
        /// Returns true for the first argument equal to "-multi" and removes it. The loop returns
        /// right after the removal, so the list is not enumerated again after it changes. Matching
        /// is case-sensitive.
        /// </summary>
        private static bool CheckIfMultiInstanceSupported(List<string> argList)
        {
            foreach (string arg in argList)
            {
                if (arg == MultiInstanceOption)
                {
                    argList.Remove(arg);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first "-exportcpv" is acted on, because the process exits after it. For
        /// example, "-exportcpv out -lastver" creates "out" if needed and generates with overwrite
        /// false, last version only true and legacy false.
        /// </summary>
        private static void CheckIfExportCpv(List<string> argList)
        {
            for (int i = 0; i < argList.Count; i++)
            {
                if (argList[i] == ExportDefCpvOption)
                {
                    if (i < argList.Count - 1)
                    {
                        string outputFolder = argList[i + 1];
                        if (CheckFolderPath(outputFolder))
                        {
                            //check if overwrite
                            bool overwrite = argList.FindIndex(value => value == OverWriteOption) >= 0 ? true : false;
                            bool isLastVerOnly = argList.FindIndex(x => x == LastVersionOnly) >= 0 ? true : false;
                            bool isLegacyFormmat = argList.FindIndex(x => x == IsLegacyFormmat) >= 0 ? true : false;

                            DefCpvGenerator.Generate(outputFolder, overwrite, isLastVerOnly, isLegacyFormmat);
                        }
                        else
                        {
                            Console.WriteLine("please specify a valid output folder!");
                        }
                    }
                    else
                    {
                        Console.WriteLine("please specify a valid output folder!");
                    }
                    // Exits whether generation ran or the folder was missing or invalid, so
                    // "-exportcpv" never opens the workbench.
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Runs 019's "-userdata" or "-fwuse" command line when the arguments are one, then exits with
        /// code 0 (-userdata exits -1 itself on bad paths); a failure reaches the caller's handler.
        /// </summary>
        private static void CheckIfCmdLineTool(List<string> argList)
        {
            // Both parsers receive the arguments with "-multi" already removed.
            string[] args = argList.ToArray();
            if (UserDataCmdLine.IsUserDataCmdLineParameter(args))
            {
                UserDataCmdLine.Run(args);
                Environment.Exit(0);
            }
            if (FWUseCmdLine.IsFWUseCmdLineParameter(args))
            {
                FWUseCmdLine.Run(args);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Creates the folder when it is missing and returns true. Any exception from the check or
        /// the creation, such as a malformed path or denied access, gives false.
        /// </summary>
        private static bool CheckFolderPath(string folderPath)
        {
            try
            {
                if (Directory.Exists(folderPath) == false)
                {
                    Directory.CreateDirectory(folderPath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
