/*
 * Builds an installutil-style argument list from the uninstall choice and the options, runs it
 * in-process against the running executable, and then prints the outcome to the console.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Reflection;
using BELVEVEX.Base;

namespace Tetra.PandaCPSServiceCommandLine
{
    /// <summary>
    /// Installs or uninstalls the CPS service through the program's installer (ProjectInstaller),
    /// as installutil does; the options go to the installer as "/name=value".
    /// </summary>
    public class ServiceInstallCommand : ICommand
    {
        private readonly bool uninstall;
        private readonly Dictionary<string, string> options;

        public ServiceInstallCommand(bool uninstall, Dictionary<string, string> options)
        {
            this.uninstall = uninstall;
            this.options = options;
        }

        public object Owner { get; set; }

        public void Run()
        {
            List<string> installArgs = new List<string>();
            if (uninstall)
            {
                // "/u" makes InstallHelper uninstall instead of install.
                installArgs.Add("/u");
            }
            foreach (KeyValuePair<string, string> option in options)
            {
                // An option with an empty value (a lone "-flag") becomes a bare "/flag"; for
                // example, name "x" with value "1" gives "/x=1".
                installArgs.Add(option.Value.Length > 0 ? "/" + option.Key + "=" + option.Value : "/" + option.Key);
            }
            // The assembly path goes after all the switches; the entry assembly is the executable
            // being run.
            installArgs.Add(Assembly.GetEntryAssembly().Location);
            ManagedInstallerClass.InstallHelper(installArgs.ToArray());
            Console.WriteLine(uninstall ? "The service was uninstalled." : "The service was installed.");
        }
    }
}
