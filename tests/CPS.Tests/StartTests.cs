/*
 * Tests the program's start-up layer in three ways. In process, it checks language lookups, the
 * options database, plug-in tree building and message dialogs. It also calls the program's Main by
 * reflection on one long-lived STA thread. Finally, it launches the program executable under mono
 * as a child process. Setup finds the repository data folder and creates a unique temp folder
 * whose tmp and data subfolders reach the children through TMPDIR and XDG_DATA_HOME.
 * RunMainUntilWorkbench pairs Main with a watcher thread that waits for the workbench load event,
 * runs a check through Invoke and closes the workbench so Main returns. Process tests read exit
 * codes, console output and the files written to folders they pass in.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Gui;
using BELVEVEX.Constant;
using BELVEVEX.ResourceManager;
using NUnit.Framework;
using Pritatro.Common.Communication.TetraUtility;

namespace CPS.Tests
{
    /// <summary>
    /// The start's layer 0: language strings, options, plug-in tree and message texts, over the
    /// data files shipped in BELVEVEX/ConfigManager/data.
    /// </summary>
    [TestFixture]
    public class StartTests
    {
        /// <summary>
        /// Set in setup to the repository's data folder, which is also the resource service's base
        /// folder.
        /// </summary>
        private string dataFolder;
        /// <summary>
        /// Unique per fixture run; it holds the children's tmp and data folders and every file the
        /// tests write.
        /// </summary>
        private string optionsFolder;

        /// <summary>The temporary folder of the CPS processes the tests start (and of their service's lock file).</summary>
        private static string childTempFolder;

        /// <summary>The data folder (XDG_DATA_HOME) of the CPS processes the tests start.</summary>
        private static string childDataFolder;

        [TestFixtureSetUp]
        public void SetUp()
        {
            // FindRepository returns null when no ancestor holds the marker folder. The current
            // directory is tried next, and if both fail, dir.FullName throws and the fixture does
            // not start.
            DirectoryInfo dir = FindRepository(Path.GetDirectoryName(typeof(StartTests).Assembly.Location))
                                ?? FindRepository(Environment.CurrentDirectory);
            dataFolder = Path.Combine(dir.FullName, "BELVEVEX", "ConfigManager", "data");
            ResourceServiceSingleton.BaseFolder = dataFolder;
            optionsFolder = Path.Combine(Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(optionsFolder);
            childTempFolder = Directory.CreateDirectory(Path.Combine(optionsFolder, "tmp")).FullName;
            // The imported packs of the tests and of the CPS processes they start (LocalApplicationData is XDG_DATA_HOME under Mono).
            childDataFolder = Directory.CreateDirectory(Path.Combine(optionsFolder, "data")).FullName;
            // Pack imports made by the tests land under the same data folder handed to the child
            // processes.
            BELVEVEX.Tetra.PackManager.PackStore.RepositoryFolder = Path.Combine(Path.Combine(childDataFolder, "CPS"), "PackRepository");
            // The user has already been offered the activation window once (the licence check
            // itself still refuses: the account stays Guest).
            OptionsDatabaseSingleton.Instance.SetValue("LicenseOptions", "CPSNeedActivateDialogue", false.ToString());
            // Save persists the value beyond this process's in-memory options.
            OptionsDatabaseSingleton.Instance.Save();
            // Dialogs shown in process return OK without waiting for a user; the message test
            // depends on this to find its text in the log.
            CMsgDialog.UnattendedResult = System.Windows.Forms.DialogResult.OK;
            // Under Mono the WinForms posts of the whole process go to the first thread that uses
            // them: as in the program, that is the thread running Main, which outlives each run.
            System.Threading.Thread main = new System.Threading.Thread(() =>
            {
                // The collection is never completed, so this loop blocks for work as long as the
                // process lives. IsBackground lets the process exit anyway.
                foreach (Action action in mainThreadWork.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            // The apartment must be set before Start; WinForms dialogs need an STA thread.
            main.SetApartmentState(System.Threading.ApartmentState.STA);
            main.Start();
            // The first queued item installs a WinForms synchronization context on the worker
            // thread, so later Main runs and dialogs post back to it. The returned bool is not
            // checked.
            OnMainThread(() => System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext()), 10000);
        }

        [Test]
        public void RealKeyGivesItsTextAndUnknownKeyComesBack()
        {
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            // A known key resolves to its text, while an unknown key comes back unchanged instead
            // of throwing.
            Assert.AreEqual("The program is already running.", resource.GetString("__startup_setup_running_warning"));
            Assert.AreEqual("__no_such_key__", resource.GetString("__no_such_key__"));
            Assert.Contains("en-US", ResourceServiceSingleton.GetAllLanguageAbbr());
        }

        [Test]
        public void MessageOfAKeyIsFormattedWithItsArguments()
        {
            // The shown text goes to the GUI log (the set-up answers dialogs without a user).
            string log = Path.Combine(Path.Combine(Pritatro.Common.LogUtility.LogManager.LogDirectory, DateTime.Now.ToString("yyyy-MM-dd")), "GUI_Logger.log");
            // The key's text is formatted with "a.prl". Because of the unattended result, Show
            // writes the text to the dated GUI log rather than waiting for a click.
            new CMsgDialog("__profileFeature_warnMsg_file_opened", "a.prl").Show(null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            StringAssert.EndsWith("Message [Warning]: The file a.prl is already open." + Environment.NewLine, File.ReadAllText(log));
            // Text that is not a key, with null arguments, is logged as given; EndsWith checks
            // only the latest entry.
            new CMsgDialog("plain text", null).Show(null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            StringAssert.EndsWith("Message [Warning]: plain text" + Environment.NewLine, File.ReadAllText(log));
        }

        [Test]
        public void OptionsRoundTripThroughTheFileAndDefaultsApply()
        {
            // Values come back as strings. A missing key gives null, or the supplied default when
            // one is passed.
            Assert.AreEqual("True", OptionsDatabaseSingleton.Instance.GetValue(GuiDisplayOption.OPTIONS_GUI_DISPLAY_SECTION, GuiDisplayOption.OPT_VISUAL_STYLE));
            Assert.IsNull(OptionsDatabaseSingleton.Instance.GetValue("NO_SECTION", "NO_KEY"));
            Assert.AreEqual("x", OptionsDatabaseSingleton.Instance.GetValue("NO_SECTION", "NO_KEY", "x"));

            OptionsDatabaseSingleton.Instance.SetValue("TEST_SECTION", "flag", true);
            OptionsDatabaseSingleton.Instance.Save();
            // The false value is set only in memory. Load rereads the saved file, so the earlier
            // True comes back.
            OptionsDatabaseSingleton.Instance.SetValue("TEST_SECTION", "flag", false);
            OptionsDatabaseSingleton.Instance.Load();
            Assert.AreEqual("True", OptionsDatabaseSingleton.Instance.GetValue("TEST_SECTION", "flag"));
        }

        [Test]
        public void ShippedTreeStartsTheWorkbenchLastAndLeavesMissingClassesOut()
        {
            IPlugInTree tree = new PlugInTree(Path.Combine(dataFolder, PlugInTreeSingleton.PlugInTreeFileName));
            // Auto-start children are built with no owner; the last one must be the command that
            // starts the workbench.
            ArrayList autoStart = tree.GetTreeNode(PlugInPath.AutoStart).BuildChildItems(null);
            Assert.IsInstanceOf<ICommand>(autoStart[autoStart.Count - 1]);
            Assert.AreEqual("StartWorkbenchCommand", autoStart[autoStart.Count - 1].GetType().Name);
            // Each listed plug-in path must exist in the shipped tree; the path is the assertion
            // message.
            foreach (string path in new[] { PlugInPath.ChildFrameOpenExt, PlugInPath.ChildFrameReadCPExt, PlugInPath.ChildFrameWriteCPExt,
                                            PlugInPath.LeftViewLabMenu, PlugInPath.RightViewMenu, "/Tetra/RadioPanel/CtxMenu", TetraPlugInPath.FeatureAutoIt, PlugInPath.MainMenu })
            {
                Assert.IsNotNull(tree.GetTreeNode(path), path);
            }
        }

        [Test]
        public void MenuItemBuildsItsCommandWithTheOwner()
        {
            XmlDocument doc = new XmlDocument();
            // Three entries go in: a menu item, a Class whose type cannot be found, and a
            // separator. The Class is dropped, which leaves two items.
            doc.LoadXml("<PlugInTree><Path name='/T'><MenuItem id='Exit' label='__frmDefaultWorkbench_TopMenu_File_Exit' class='BELVEVEX.Gui.ExitCmd' />"
                        + "<Class id='Gone' class='No.Such.Class' /><MenuSeparator /></Path></PlugInTree>");
            string file = Path.Combine(optionsFolder, "PlugInTree.xml");
            doc.Save(file);
            object owner = new object();
            ArrayList items = new PlugInTree(file).GetTreeNode("/T").BuildChildItems(owner);
            Assert.AreEqual(2, items.Count);
            BELVEVEX.ConfigManager.Modules.MenuCommandItem item = (BELVEVEX.ConfigManager.Modules.MenuCommandItem)items[0];
            Assert.AreEqual("Exit", item.Text);
            // The owner passed to BuildChildItems reaches the item's command, while BuildChildItem
            // with a null owner leaves Owner null.
            Assert.AreSame(owner, item.Command.Owner);
            ICommand built = (ICommand)((BELVEVEX.ConfigManager.Modules.MenuCommandItem)new PlugInTree(file).GetTreeNode("/T").BuildChildItem("Exit", null)).Command;
            Assert.IsNull(built.Owner);
        }

        #region Start modes (Main of 001)

        /// <summary>The program's Main (001); the test is ignored while 001 is not in the build.</summary>
        private static System.Reflection.MethodInfo MainOf()
        {
            // Main's type is looked up by name in the workbench assembly. Assert.Ignore throws, so
            // the return line is reached only when the type exists.
            Type start = typeof(WorkbenchSingleton).Assembly.GetType("Pritatro.CommonTool.CPSCore.StartUp.CommonToolCPSMain");
            if (start == null)
            {
                Assert.Ignore("001 (Main) is not in the build");
            }
            return start.GetMethod("Main");
        }

        /// <summary>The program file (CPS.exe).</summary>
        private static string CpsExe()
        {
            // Called only for its ignore check; the workbench assembly's file is the executable
            // that is run.
            MainOf();
            return typeof(WorkbenchSingleton).Assembly.Location;
        }

        /// <summary>The program's version as the batch client and the service report it (major.minor.build).</summary>
        private static string CpsVersion()
        {
            Version version = typeof(WorkbenchSingleton).Assembly.GetName().Version;
            Assert.AreNotEqual(new Version(0, 0, 0, 0), version, "the program declares no version");
            return version.ToString(3);
        }

        /// <summary>CPS.exe next to the tests, run with the arguments; its console output; the exit code.</summary>
        private static int RunCps(string arguments, string input, int timeoutMs, out string output)
        {
            string exe = CpsExe();
            // The executable path is quoted for mono and the child runs from its own folder.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                WorkingDirectory = Path.GetDirectoryName(exe)
            };
            // MONO_IOMAP=all makes Mono tolerate differences in path case and separators in the
            // child.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables[CMsgDialog.UnattendedResultVariable] = "OK";
            // The child's temp folder, where the service keeps its lock file, and its data folder
            // both stay inside this run's folder.
            info.EnvironmentVariables["TMPDIR"] = childTempFolder;
            info.EnvironmentVariables["XDG_DATA_HOME"] = childDataFolder;
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
            {
                // Closing stdin after the input gives the child end of input; the service commands
                // get "\n" to pass their key prompt.
                process.StandardInput.Write(input ?? string.Empty);
                process.StandardInput.Close();
                // Output is read asynchronously before the wait, so a full pipe cannot stall the
                // child while the test waits for it to exit.
                System.Threading.Tasks.Task<string> read = process.StandardOutput.ReadToEndAsync();
                // On timeout the child is killed and Assert.Fail throws, so output stays
                // unassigned.
                if (!process.WaitForExit(timeoutMs))
                {
                    process.Kill();
                    Assert.Fail("CPS " + arguments + " did not end");
                }
                output = read.Result;
                return process.ExitCode;
            }
        }

        /// <summary>The thread that runs Main, as a program's main thread: one, living as long as the tests.</summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> mainThreadWork = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>Runs the action on the thread that runs Main; false when it did not end in time.</summary>
        private static bool OnMainThread(Action action, int timeoutMs)
        {
            // Wraps the action to record any exception and always signal completion. If the wait
            // times out, the action may still run later and the method returns false.
            System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
            Exception failure = null;
            mainThreadWork.Add(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    done.Set();
                }
            });
            bool ended = done.WaitOne(timeoutMs);
            if (failure != null)
            {
                // Exceptions thrown on the worker thread, assertion failures included, resurface
                // on the test's thread.
                throw failure;
            }
            return ended;
        }

        /// <summary>
        /// Runs Main on the main thread; when the workbench has loaded (and shows a document, with
        /// <paramref name="waitForDocument"/>), <paramref name="check"/> runs on it and the workbench is closed.
        /// </summary>
        private static void RunMainUntilWorkbench(string[] args, Func<frmDefaultWorkbench, bool> ready, Action<frmDefaultWorkbench> check)
        {
            Exception failure = null;
            // Resetting first keeps a signal left from an earlier run from waking the watcher
            // early.
            WorkbenchSingleton.WorkBenchLoadEvent.Reset();
            System.Threading.Thread watcher = new System.Threading.Thread(() =>
            {
                // If the workbench never loads within 60 s, the watcher gives up without closing
                // anything. Main then runs until the 120 s timeout and ended is false.
                if (!WorkbenchSingleton.WorkBenchLoadEvent.WaitOne(60000))
                {
                    return;
                }
                frmDefaultWorkbench workbench = (frmDefaultWorkbench)WorkbenchSingleton.Workbench;
                // ready is polled on the UI thread through Invoke up to 60 times, 500 ms apart,
                // about 30 s. The check runs afterwards whether or not ready ever returned true;
                // with a null ready the loop is skipped.
                for (int i = 0; i < 60 && ready != null && !(bool)workbench.Invoke((Func<bool>)(() => ready(workbench))); i++)
                {
                    System.Threading.Thread.Sleep(500);
                }
                System.Threading.Thread.Sleep(1000);
                workbench.Invoke((System.Windows.Forms.MethodInvoker)delegate
                {
                    try
                    {
                        check(workbench);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    // After the check, even a failing one, every child document is marked clean so
                    // that none reports unsaved changes when the workbench closes.
                    foreach (BELVEVEX.Controller.IChildWindow child in workbench.ChildWindows)
                    {
                        child.GetDocument().SetDocumentClean();
                    }
                    workbench.Close();
                });
            }) { IsBackground = true };
            System.Reflection.MethodInfo mainMethod = MainOf();
            watcher.Start();
            // The string array is wrapped in an object array so it is passed as Main's single
            // parameter.
            bool ended = OnMainThread(() => mainMethod.Invoke(null, new object[] { args }), 120000);
            // Main leaves its handlers of unhandled exceptions (which end the process) behind: they go.
            Type start = mainMethod.DeclaringType;
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            // Delegates rebuilt from the same static methods compare equal to the ones Main added,
            // so -= removes those subscriptions.
            AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler), start.GetMethod("CurrentDomain_UnhandledException", flags));
            System.Windows.Forms.Application.ThreadException -= (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(System.Threading.ThreadExceptionEventHandler), start.GetMethod("ShowErrorBox", flags));
            Assert.IsTrue(ended, "the workbench did not close");
            // Closing the workbench must also clear the singleton.
            Assert.IsNull(WorkbenchSingleton.Workbench);
            // The check's failure is rethrown last, after the handlers are detached and the
            // workbench is gone.
            if (failure != null)
            {
                throw failure;
            }
        }

        [Test]
        public void DesktopStartShowsTheWorkbenchWithItsMenusAndCloses()
        {
            bool shown = false;
            RunMainUntilWorkbench(new[] { "-multi" }, null, workbench =>
            {
                // The first main-menu item must show the localized text of the File key.
                Assert.AreEqual(ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_TopMenu_File"), workbench.MainMenuStrip.Items[0].Text);
                Assert.IsTrue(workbench.Visible);
                shown = true;
            });
            Assert.IsTrue(shown);
        }

        [Test]
        public void SplashClosesWhenTheWorkbenchHasLoadedWhileTheLicenceCheckWaitWindowIsModal()
        {
            bool closed = false;
            // Everything runs on the main thread, because the splash and the modal wait window
            // must share its message loop.
            Assert.IsTrue(OnMainThread(() =>
            {
                WorkbenchSingleton.WorkBenchLoadEvent.Reset();
                new Tetra.Functional.Basic.SplashScreenCommand().Run();
                // Polls up to 250 times, 20 ms apart, about 5 s, until a splash form has a window
                // handle.
                for (int i = 0; i < 250 && !System.Linq.Enumerable.Any(System.Linq.Enumerable.OfType<frmSplashScreen>(System.Windows.Forms.Application.OpenForms), f => f.IsHandleCreated); i++)
                {
                    System.Threading.Thread.Sleep(20);
                }
                using (FrmWait wait = new FrmWait(null))
                {
                    // While the wait window is modal, its worker signals that the workbench has
                    // loaded and then waits up to 10 s for the splash to report it closed. The
                    // result is true only if that happened.
                    wait.DoWork += (s, e) => { WorkbenchSingleton.WorkBenchLoadEvent.Set(); e.Result = WorkbenchSingleton.SplashClosedEvent.WaitOne(10000); };
                    wait.RunWorkerCompleted += (s, e) => closed = (bool)e.Result;
                    wait.ShowDialogEx();
                }
            }, 30000));
            Assert.IsTrue(closed, "the splash closed");
        }

        /// <summary>The radio panels in the control tree of the window.</summary>
        private static System.Collections.Generic.List<Tetra.RadioOperation.RadioPanel> RadioPanels(System.Windows.Forms.Control control)
        {
            // Depth-first search of the whole control tree; a panel's own children are searched
            // too.
            System.Collections.Generic.List<Tetra.RadioOperation.RadioPanel> panels = new System.Collections.Generic.List<Tetra.RadioOperation.RadioPanel>();
            foreach (System.Windows.Forms.Control child in control.Controls)
            {
                if (child is Tetra.RadioOperation.RadioPanel)
                {
                    panels.Add((Tetra.RadioOperation.RadioPanel)child);
                }
                panels.AddRange(RadioPanels(child));
            }
            return panels;
        }

        [Test]
        public void AttachedRadiosShowInTheRadioWindowSwitchedToProgrammingModeWithThePanelMenu()
        {
            // The shipped radios attach in their user mode; the auto-start indicator switches them.
            // (The third, of the BFON line, has no codeplug definition here to read.)
            System.Collections.Generic.List<Tetra.RadioOperation.RadioPanel> panels = null;
            // The ready predicate also fills panels as a side effect, leaving out model 7401
            // panels. It holds once exactly two remain and both are programmable.
            RunMainUntilWorkbench(new[] { "-multi" }, workbench => (panels = RadioPanels(workbench).FindAll(p => p.RadInfo.ModelType != 7401)).Count == 2 && panels.TrueForAll(p => p.RadInfo.IsProgrammable), workbench =>
            {
                Assert.AreEqual(2, panels.Count, "a panel per attached radio");
                foreach (Tetra.RadioOperation.RadioPanel panel in panels)
                {
                    Assert.IsTrue(panel.RadInfo.IsProgrammable, "in programming mode");
                    // The panel's context menu item keyed "ReadPhone" must carry an enabled
                    // command.
                    BELVEVEX.ConfigManager.Modules.MenuCommandItem read = (BELVEVEX.ConfigManager.Modules.MenuCommandItem)panel.ContextMenuStrip.Items["ReadPhone"];
                    Assert.IsTrue(((AbstractMenuCommand)read.Command).IsEnabled, "Read is offered for the radio");
                }
            });
        }

        [Test]
        public void ExportCpvWritesDefaultCodeplugsAndExits()
        {
            string dir = Path.Combine(optionsFolder, "cpv");
            string output;
            // Exit code 0 is required, and at least one .cpv file must appear anywhere under the
            // folder.
            Assert.AreEqual(0, RunCps("-multi -exportcpv \"" + dir + "\" -lastver", null, 120000, out output));
            Assert.IsNotEmpty(Directory.GetFiles(dir, "*.cpv", SearchOption.AllDirectories));
        }

        [Test]
        public void BatchClientWritesTheResultFileAndExitCode()
        {
            string dir = Path.Combine(optionsFolder, "ver");
            Directory.CreateDirectory(dir);
            string output;
            Assert.AreEqual(0, RunCps("-itm -ver -o \"" + dir + "\"", null, 120000, out output));
            XmlDocument result = new XmlDocument();
            result.Load(Path.Combine(dir, "version.xml"));
            // The major version text must end with the major.minor.build that CpsVersion derives.
            StringAssert.EndsWith(CpsVersion(), result.SelectSingleNode("/CPSInformation/MajorVersion").InnerText);
            string res = Path.Combine(dir, "propget.xml");
            // A missing input file gives a nonzero exit, but the result file is still written as
            // XML; Load throws otherwise.
            Assert.AreNotEqual(0, RunCps("-itm -t propget -i \"" + Path.Combine(dir, "missing.cpe") + "\" -o \"" + res + "\"", null, 120000, out output));
            result.Load(res);
        }

        [Test]
        public void ClientSessionOpensTheCodeplugInTheWorkbench()
        {
            string file = Path.Combine(optionsFolder, "s4.cpe");
            BELVEVEX.DL.Interface.IDLDocument doc = Tetra.Functional.Util.FileNewUtility.CreateDocument("7500", "7301");
            Tetra.Functional.Util.FileSaveUtility.Run(doc, file, true, true);
            string opened = null;
            // The workbench is ready once any child window is open; the active window's archive
            // path is then compared after both sides are normalized with GetFullPath.
            RunMainUntilWorkbench(new[] { "-itm", file }, workbench => workbench.ChildWindows.Length > 0, workbench =>
            {
                opened = workbench.ActiveChildWindow == null ? null : workbench.ActiveChildWindow.GetDocument().ArchFilePath;
            });
            Assert.IsNotNull(opened, "no document in the workbench");
            Assert.AreEqual(Path.GetFullPath(file), Path.GetFullPath(opened));
        }

        [Test]
        public void ServiceOpensItsWcfHostUnderMonoServiceAndServiceStopStopsIt()
        {
            string output;
            // The lock file of a service that was killed (its process is gone) does not stop a start.
            File.WriteAllText(Path.Combine(childTempFolder, "CPS.exe.lock"), int.MaxValue.ToString());
            // The iTM Proxy's registry value HKLM\SOFTWARE\Pritatro\iTM Proxy\Config\TempStorageDir: Mono keeps HKLM in
            // files under MONO_REGISTRY_PATH (a key a folder, lower case, its values in values.xml), which the service inherits.
            string storage = Path.Combine(optionsFolder, "itm");
            string registry = Path.Combine(optionsFolder, "registry");
            string key = Directory.CreateDirectory(Path.Combine(registry, "LocalMachine/software/pritatro/itm proxy/config")).FullName;
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"TempStorageDir\" type=\"string\">" + storage + "</value></values>");
            // Set on this process so the child started next inherits it; it stays set for later
            // tests here.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            RunCps("-service start", "\n", 60000, out output);
            try
            {
                StringAssert.Contains("Service iTMCpsPlus: Running", output);
                string wsdl = null;
                // The metadata endpoint is polled up to 60 times, 500 ms apart; a WebException
                // means the host is not listening yet.
                for (int i = 0; i < 60 && wsdl == null; i++)
                {
                    System.Threading.Thread.Sleep(500);
                    try
                    {
                        wsdl = new System.Net.WebClient().DownloadString("http://localhost:8733/iTMInterfaceService/mex");
                    }
                    catch (System.Net.WebException)
                    {
                    }
                }
                StringAssert.Contains("IiTMInterfaceService", wsdl);
                // Written once the service has loaded its packs (after the host opened).
                string versionFile = Path.Combine(Path.Combine(storage, "Logs"), "Version.xml");
                // Version.xml is polled the same way, and Load throws if it never appeared.
                for (int i = 0; i < 60 && !File.Exists(versionFile); i++)
                {
                    System.Threading.Thread.Sleep(500);
                }
                XmlDocument version = new XmlDocument();
                version.Load(versionFile);
                StringAssert.EndsWith(CpsVersion(), version.SelectSingleNode("/CPSInformation/MajorVersion").InnerText);
                // An iTM request on the endpoint runs the client's batch command in the service.
                string dir = Directory.CreateDirectory(Path.Combine(optionsFolder, "wcf")).FullName;
                System.Net.WebClient client = new System.Net.WebClient();
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"http://tetra/itminterface/IiTMInterfaceService/RunCommand\"";
                // A hand-written SOAP envelope calls RunCommand with the args -ver -o and the
                // folder. A result of 0 plus a version.xml there shows the batch command ran in
                // the service.
                string answer = client.UploadString("http://localhost:8733/iTMInterfaceService",
                    "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><RunCommand xmlns='http://tetra/itminterface'>"
                    + "<args xmlns:a='http://schemas.microsoft.com/2003/10/Serialization/Arrays'><a:string>-ver</a:string><a:string>-o</a:string>"
                    + "<a:string>" + dir + "</a:string></args></RunCommand></s:Body></s:Envelope>");
                StringAssert.Contains("<RunCommandResult>0</RunCommandResult>", answer);
                Assert.IsTrue(File.Exists(Path.Combine(dir, "version.xml")));
                RunCps("-service status", "\n", 60000, out output);
                StringAssert.Contains("Service iTMCpsPlus: Running", output);
            }
            finally
            {
                // Stop runs in finally so a failed assertion does not leave the service running;
                // its output is checked afterwards.
                RunCps("-service stop", "\n", 60000, out output);
            }
            StringAssert.Contains("Service iTMCpsPlus: Stopped", output);
            StringAssert.Contains("Please press any key to exit", output);
        }

        [Test]
        public void UnknownServiceCommandIsRefusedByTheFactory()
        {
            string output;
            // The unique marker keeps log entries from earlier runs from matching.
            string marker = "bogus" + Guid.NewGuid().ToString("N");
            // The unknown command still exits with 0; the refusal shows only in an Exp_Logger file
            // under the executable's Logs folder.
            Assert.AreEqual(0, RunCps("-service " + marker, "\n", 60000, out output));
            string logs = Path.Combine(Path.GetDirectoryName(CpsExe()), "Logs");
            Assert.IsTrue(Array.Exists(Directory.GetFiles(logs, "Exp_Logger*", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains("Unknown service command: " + marker)));
        }

        #endregion

        #region Command lines of 019 and the batch data files

        /// <summary>
        /// A codeplug of version 7450 (the shipped definition under that version, imported as a pack) saved to
        /// <paramref name="name"/>: something older than the shipped 7500 to upgrade.
        /// </summary>
        private string OldCodeplug(string name)
        {
            // The pack folder is created only once. Later calls reuse it and only save a new
            // document.
            string pack = Path.Combine(BELVEVEX.Tetra.PackManager.PackStore.RepositoryFolder, "74");
            if (!Directory.Exists(pack))
            {
                Directory.CreateDirectory(pack);
                // The shipped 7500 definition is copied with its version and default attributes
                // rewritten to 7450.
                File.WriteAllText(Path.Combine(pack, "Codeplug_7450.xml"), File.ReadAllText(Path.Combine(Path.GetDirectoryName(CpsExe()), "Packs", "TetraBase", "Codeplug_7500.xml"))
                    .Replace("version=\"7500\"", "version=\"7450\"").Replace("default=\"7500\"", "default=\"7450\""));
                File.WriteAllText(Path.Combine(pack, "pack.xml"), "<Pack id='74' guid='old' fileName='old.rpk' projectName='old' scmVersion='R00.74.50'>"
                    + "<Metadata type='Codeplug' file='Codeplug_7450.xml' cpVersion='7450' product='MILAN2E' /></Pack>");
                // Reset makes the pack store see the new pack before the document is created.
                BELVEVEX.Tetra.PackManager.PackStore.Reset();
            }
            string file = Path.Combine(optionsFolder, name);
            // The save must succeed before the path is returned.
            Assert.IsTrue(Tetra.Functional.Util.FileSaveUtility.Run(Tetra.Functional.Util.FileNewUtility.CreateDocument("7450", "7301"), file, true, true));
            return file;
        }

        [Test]
        public void ItmUpgradeOpensTheMigrationFormWhichUpgradesTheCodeplug()
        {
            string file = OldCodeplug("m1.cpe");
            // ready clicks the migration form's accept button whenever the form is open. It
            // returns true once no form is open and a .bak copy of the file exists.
            RunMainUntilWorkbench(new[] { "-itm", "-u", file }, workbench =>
            {
                Tetra.MigrationFeatures.MigrationCodeplugForm form = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Tetra.MigrationFeatures.MigrationCodeplugForm>(System.Windows.Forms.Application.OpenForms));
                if (form != null)
                {
                    ((System.Windows.Forms.Button)form.AcceptButton).PerformClick();
                }
                return form == null && File.Exists(file + ".bak");
            }, workbench => { });
            BELVEVEX.DL.Interface.IDLDocument upgraded;
            // The file is reopened from disk to check the upgraded version.
            Tetra.Functional.Util.FileOpenUtility.OpenDoc(file, out upgraded);
            Assert.AreEqual("7500", upgraded.RadioInfor.Version);
        }

        [Test]
        public void FwuseUpgradesAnS19CodeplugIntoAFlashImageOfTheTargetVersion()
        {
            BELVEVEX.DL.Interface.IDLDocument doc;
            Tetra.Functional.Util.FileOpenUtility.OpenDoc(OldCodeplug("fwuse.cpe"), out doc);
            string source = Path.Combine(optionsFolder, "old.s19");
            string target = Path.Combine(optionsFolder, "new.s19");
            // The 7450 document is exported to S19 with no owner, and the child upgrades that file
            // to 7500.
            new Tetra.Functional.Basic.ExportS19Cmd().RunWithParameters(doc, null, source);
            string output;
            Assert.AreEqual(0, RunCps("-multi -fwuse upgrades19cp \"" + source + "\" 7500 \"" + target + "\"", null, 120000, out output));

            Tetra.Comm.Interfaces.SRecord s19 = new Tetra.Comm.Interfaces.SRecord();
            Assert.IsTrue(s19.LoadFromFile(target), "no S-record file written");
            StringAssert.Contains("^t=1", s19.Signature);
            // The first image's data is parsed as a big-endian V5x image, and the version in its
            // codeplug root block is read.
            using (FDISystem.IFDI fdi = FDISystem.FDIEntity.CreateFDI(s19.Image[0].Data, FDISystem.FDIVersion.V5x, ByteOrder.BigEndian))
            using (FDISystem.ICodeplugFDIPack pack = new FDISystem.CodeplugPack((FDISystem.FdiImage)fdi))
            {
                byte[] root = BELVEVEX.CPService.ParseCpImage.GetCpRootBlock(pack.GetCodeplugBlockDataSet());
                Assert.AreEqual("7500", BELVEVEX.CPService.ParseCpImage.GetCodeplugVersion(root, 0, true));
            }
        }

        [Test]
        public void UserDataExportsTheModelsAndExits()
        {
            string file = Path.Combine(optionsFolder, "models.txt");
            string output;
            // The exported model list must name 7301.
            Assert.AreEqual(0, RunCps("-multi -userdata exportmodels \"" + file + "\"", null, 120000, out output));
            StringAssert.Contains("7301", File.ReadAllText(file));
        }

        [Test]
        public void MetadataInfoAndResetExitWithTheGroupConfigurationAndTheBasicPacket()
        {
            string dir = Path.Combine(optionsFolder, "medata");
            string output;
            Assert.AreEqual(0, RunCps("-itm -medata_info \"" + dir + "\"", null, 120000, out output));
            Assert.IsTrue(File.Exists(Path.Combine(dir, "group_config.xml")));
            // After the reset, the pack store is reset in process too, so the import history is
            // reread. Single requires exactly one entry, the basic packet.
            Assert.AreEqual(0, RunCps("-itm -reset -o \"" + dir + "\"", null, 120000, out output));
            BELVEVEX.Tetra.PackManager.PackStore.Reset();
            Assert.AreEqual("_radio_feature.rpk", System.Linq.Enumerable.Single(BELVEVEX.Tetra.PackManager.PackManagerSingleton.Instance.GetImportHistoryLst()).PacketFileName);
        }

        #endregion

        private static DirectoryInfo FindRepository(string start)
        {
            DirectoryInfo dir = new DirectoryInfo(start);
            // Walks up one parent at a time until a folder holds BELVEVEX/ConfigManager; past the
            // root, Parent is null and null is returned.
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "BELVEVEX", "ConfigManager")))
            {
                dir = dir.Parent;
            }
            return dir;
        }
    }
}
