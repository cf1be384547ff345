/*
 * Starts, stops or reports the CPS service, choosing the mechanism by platform: on Unix Run hands
 * off to RunWithMonoService, elsewhere it uses a ServiceController. Start and stop act only when
 * the service is not already in the target state, then wait up to the shared 30-second timeout.
 * "status" changes nothing and only prints. On Unix, whether the service runs is judged only by
 * RunningService from the pid in the lock file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using BELVEVEX.Base;

namespace Tetra.PandaCPSServiceCommandLine
{
    /// <summary>
    /// Starts or stops the CPS service, or prints its state, through the service control manager;
    /// on Unix, where Mono has none, through mono-service and its lock file (which holds the
    /// service's process id while it runs).
    /// </summary>
    public class ServiceControlCommand : ICommand
    {
        /// <summary>
        /// One limit shared by every wait on both paths.
        /// </summary>
        private static readonly TimeSpan timeout = TimeSpan.FromSeconds(30);
        private readonly string serviceName;
        private readonly string command;

        public ServiceControlCommand(string serviceName, string command)
        {
            this.serviceName = serviceName;
            this.command = command;
        }

        public object Owner { get; set; }

        public void Run()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                RunWithMonoService();
                return;
            }
            using (ServiceController controller = new ServiceController(serviceName))
            {
                if (command == "start" && controller.Status != ServiceControllerStatus.Running)
                {
                    controller.Start();
                    // WaitForStatus throws when the state is not reached within the timeout, so
                    // the status line is then not printed.
                    controller.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                else if (command == "stop" && controller.Status != ServiceControllerStatus.Stopped)
                {
                    controller.Stop();
                    controller.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                Console.WriteLine("Service {0}: {1}", serviceName, controller.Status);
            }
        }

        private void RunWithMonoService()
        {
            string exe = Assembly.GetEntryAssembly().Location;
            // The lock file is named after the entry assembly, so for CPS.exe it is CPS.exe.lock
            // in the temp folder.
            string lockFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(exe) + ".lock");
            Process service = RunningService(lockFile);
            if (command == "start" && service == null)
            {
                // A lock file left by a service that was killed makes mono-service refuse to start.
                File.Delete(lockFile);
                // The trailing -service is passed to the program itself, which is started again
                // under mono-service.
                ProcessStartInfo info = new ProcessStartInfo("mono-service", string.Format("-d:\"{0}\" -l:\"{1}\" \"{2}\" -service", Path.GetDirectoryName(exe), lockFile, exe)) { UseShellExecute = false };
                Process.Start(info).WaitForExit((int)timeout.TotalMilliseconds);
                // Polls every 200 ms until the lock file names a live process or 30 seconds pass;
                // if none appears, Stopped is printed.
                for (DateTime end = DateTime.Now + timeout; service == null && DateTime.Now < end; service = RunningService(lockFile))
                {
                    Thread.Sleep(200);
                }
            }
            else if (command == "stop" && service != null)
            {
                Process.Start("kill", "-TERM " + service.Id).WaitForExit();
                // After this wait Stopped is reported without reading the lock file again.
                service.WaitForExit((int)timeout.TotalMilliseconds);
                service = null;
            }
            // Unix reports only Running or Stopped, in the same wording the Windows path prints.
            Console.WriteLine("Service {0}: {1}", serviceName, service == null ? ServiceControllerStatus.Stopped : ServiceControllerStatus.Running);
        }

        /// <summary>The process of the service that the lock file names, or null when it is not running.</summary>
        private static Process RunningService(string lockFile)
        {
            int pid;
            // A missing lock file or one not holding a number counts as not running.
            if (!File.Exists(lockFile) || !int.TryParse(File.ReadAllText(lockFile).Trim(), out pid))
            {
                return null;
            }
            try
            {
                Process process = Process.GetProcessById(pid);
                return process.HasExited ? null : process;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
