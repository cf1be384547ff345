/*
 * Builds two plain-text diagnostic reports, each line a "label : value" pair added with
 * AppendLine. The machine report comes from the WMI Win32_OperatingSystem instance, Environment,
 * the processor subkeys in the local machine registry and two further WMI memory queries. The
 * application report comes from HelpUtl, the process bitness, the options database and the pack
 * manager's import history. The class is static and keeps no state between calls. The two public
 * methods treat failure differently: the OS report logs the error and returns whatever lines it
 * already has, while the running-information report logs the error and rethrows it.
 */
namespace Tetra.Functional.Basic
{
    using BELVEVEX.Base;
    using BELVEVEX.Tetra.PackManager;
    using Pritatro.Common.Communication.TetraUtility;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Management;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Used to get the CPS running information.
    /// </summary>
    public static class RunningInforProvider
    {
        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE whose subkeys each describe one processor;
        /// GetProcessorKey lists the subkeys and GetProcessorName appends each subkey name to this
        /// path to open it.
        /// </summary>
        private const string ProcessorKeyName = @"HARDWARE\DESCRIPTION\System\CentralProcessor\";
        /// <summary>
        /// Section and key looked up in the options database by GetCPSLanguage.
        /// </summary>
        private const string OPTIONS_GENERAL_SECTION = "OPTIONS_GENERAL_SECTION";
        private const string OPT_LANGUAGE_SELECTION = "language_selection_abbr";

        /// <summary>
        /// News the System Information
        /// </summary>
        /// <returns>the all OS information</returns>
        public static String GetOSInformation()
        {
            // Declared outside the try so the catch block can still return the lines gathered
            // before a failure.
            StringBuilder sb = new StringBuilder();
            try
            {
                using (ManagementClass mngClass = new ManagementClass("Win32_OperatingSystem"))
                {
                    // Each instance in the collection adds a complete block of lines, so the
                    // report repeats if WMI returns more than one.
                    using (ManagementObjectCollection instances = mngClass.GetInstances())
                    {
                        // Each field is read from the WMI object; a missing property makes
                        // ToString throw, which is logged below.
                        foreach (ManagementObject obj in instances)
                        {
                           
                            String textString = String.Format("OS Name : {0}", obj["Caption"].ToString());
                            sb.AppendLine(textString);

                            textString = String.Format("OS Version :{0}", Environment.OSVersion.Version);
                            sb.AppendLine(textString);

                            textString = String.Format("OS Service Pack Version :{0}", Environment.OSVersion.ServicePack);
                            sb.AppendLine(textString);

                            // This is the bitness of the operating system;
                            // GetCPSRunningInformation reports the bitness of the running process
                            // separately.
                            textString = String.Format("System Type :{0}", Environment.Is64BitOperatingSystem ? "64Bit" : "32Bit");
                            sb.AppendLine(textString);

                            // GetProcessorName already ends every processor line with a newline,
                            // so AppendLine leaves an empty line after the processor list.
                            textString = GetProcessorName();
                            sb.AppendLine(textString);

                            textString = String.Format("Windows Directory :{0}", obj["WindowsDirectory"].ToString());
                            sb.AppendLine(textString);

                            textString = String.Format("System Directory :{0}", Environment.SystemDirectory);
                            sb.AppendLine(textString);

                            textString = String.Format("OS Locale :{0}", CultureInfo.InstalledUICulture.NativeName);
                            sb.AppendLine(textString);

                            // Adds up the capacity of each Win32_PhysicalMemory module, while the
                            // next call reads the single total from Win32_ComputerSystem.
                            textString = GetPhysicalMenmory();
                            sb.AppendLine(textString);


                            textString = GetTotalPhysicalMenmory();
                            sb.AppendLine(textString);

                            // The WMI memory sizes are passed through unchanged with a "K" suffix,
                            // without converting them to GB as the two memory helpers do.
                            textString = String.Format("Total Virtual Memory :{0}", obj["TotalVirtualMemorySize"].ToString() + "K");
                            sb.AppendLine(textString);

                            textString = String.Format("Available Virtual Memory :{0}", obj["FreeVirtualMemory"].ToString() + "K");
                            sb.AppendLine(textString);

                            textString = String.Format("Page File Space :{0}", obj["SizeStoredInPagingFiles"].ToString() + "K");
                            sb.AppendLine(textString);
                        }
                    }
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                var exLog = Pritatro.Common.LogUtility.LogManager.GetLogger("Exp_Logger");
                exLog.Error(ex, "Failed to get operation system information");
                // The failure is logged and the report keeps what was gathered before it (none of
                // it where the runtime has no WMI, as Mono).
                return sb.ToString();
            }
        }

        /// <summary>
        /// Used to get the CPS running information.
        /// </summary>
        /// <returns>return the serialized CPS running information.</returns>
        public static string GetCPSRunningInformation()
        {
            // Any failure in HelpUtl, the options database or the pack manager is logged and then
            // rethrown, so callers receive no partial report.
            try
            {
                StringBuilder sb = new StringBuilder();

                //CPS Version and project.
                String textString = String.Format("CPS Project Version : {0}", HelpUtl.RetrieveFormatedProjectString());
                sb.AppendLine(textString);

                //Build Version
                textString = String.Format("CPS Build Version : {0}", HelpUtl.RetrieveFormatedVersionString());
                sb.AppendLine(textString);

                //CPS Type
                textString = Environment.Is64BitProcess ? "64Bit" : "32Bit";
                textString = String.Format("CPS Type : {0}", textString);
                sb.AppendLine(textString);

                //CPS Language
                textString = String.Format("CPS Language : {0}", GetCPSLanguage());
                sb.AppendLine(textString);

                //.Net Framework Version.
                textString = String.Format(".Net Framework version hosted the CPS : {0}", Environment.Version);
                sb.AppendLine(textString);

                //Imported Released Packet List
                textString = String.Format("Imported Release Packet List : {0}", GetImportedRPK());
                sb.AppendLine(textString);

                return sb.ToString();
            }
            catch (Exception ex)
            {
                var exLog = Pritatro.Common.LogUtility.LogManager.GetLogger("Exp_Logger");
                exLog.Error(ex, "Failed to get CPS running information");
                throw;
            }
        }

        /// <summary>
        /// Used to get processor name.
        /// </summary>
        private static String GetProcessorName()
        {
            StringBuilder resultInfor = new StringBuilder();
            Microsoft.Win32.RegistryKey processorKey = null;
 
            try
            {
                // Exceptions from the registry reads propagate to GetOSInformation, which logs
                // them and keeps only the lines built before the processor entry.
                String[] subKeyNameArray = GetProcessorKey();
                for (int i = 0; i < subKeyNameArray.Length; i++)
                {
                    processorKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ProcessorKeyName + subKeyNameArray[i]);
                    // String.Concat puts the loop index into the format string. For example, i = 1
                    // gives "Processor [1] : {0}", which is then filled with that key's
                    // ProcessorNameString.
                    resultInfor.AppendLine(String.Format(String.Concat("Processor [", i, "] : {0}"), processorKey.GetValue("ProcessorNameString").ToString()));
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (processorKey != null)
                {
                    processorKey.Close();
                }
            }
            return resultInfor.ToString();
        }

        /// <summary>
        /// Used to get processor key
        /// </summary>
        private static String[] GetProcessorKey()
        {
            try
            {
                // OpenSubKey returns null when the key is absent, so GetSubKeyNames then throws
                // and the exception reaches the caller.
                return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ProcessorKeyName).GetSubKeyNames();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Used to get the physical Menmory.
        /// </summary>
        private static String GetPhysicalMenmory()
        {
            double totalMemory = 0;
            using(ManagementClass mngClass = new ManagementClass("Win32_PhysicalMemory"))
            {
                using(ManagementObjectCollection instances = mngClass.GetInstances())
                {
                    foreach (ManagementObject obj in instances)
                    {
                        // The first two divisions are integer divisions, so any remainder below a
                        // whole MiB is dropped before the final division to GB. For example,
                        // 8589934592 bytes gives 8388608, then 8192, then 8.0. Each module is
                        // rounded to one decimal place before it is added to the total.
                        totalMemory += Math.Round(((long.Parse(obj.Properties["Capacity"].Value.ToString()) / 1024) / 1024) / 1024.0, 1);
                    }
                }
            }
            return String.Format("Installed Physical Memory (RAM):{0}", totalMemory.ToString() + " GB");
        }

        /// <summary>
        /// Used to get total physical memory.
        /// </summary>
        private static string GetTotalPhysicalMenmory()
        {
            double totalMemory = 0;
            using (ManagementClass mngClass = new ManagementClass("Win32_ComputerSystem"))
            {
                using (ManagementObjectCollection instances = mngClass.GetInstances())
                {
                    foreach (ManagementObject obj in instances)
                    {
                        // Uses the same byte-to-GB steps but rounds to two decimals. For example,
                        // 17045651456 bytes gives 16646144, then 16256, then 15.875, which rounds
                        // to 15.88.
                        totalMemory += Math.Round(((long.Parse(obj.Properties["TotalPhysicalMemory"].Value.ToString()) 
                            / 1024) / 1024) / 1024.0, 2);
                    }
                }
            }

            return String.Format("Total Physical Memory :{0}", totalMemory.ToString() + " GB");
        }

        /// <summary>
        /// Used to check the CPS running in the depot mode.
        /// </summary>
        private static bool IsDepot()
        {
            if (TetraCPSRolesManagerSingleton.IsInRole("Depot"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Used to get the imported RPK packet name list
        /// </summary>
        private static string GetImportedRPK()
        {
            StringBuilder resultInfor = new StringBuilder();
            // One file name line is added per history entry; an empty history produces an empty
            // string.
            var rpkHistory = PackManagerSingleton.Instance.GetImportHistoryLst();
            foreach(var history in rpkHistory)
            {
                resultInfor.AppendLine(history.PacketFileName);
            }
            return resultInfor.ToString();
        }

        /// <summary>
        /// Used to get the CPS language
        /// </summary>
        private static string GetCPSLanguage()
        {
            // Falls back to "English" when the stored option is null or empty.
            string lanuage = OptionsDatabaseSingleton.Instance.GetValue(OPTIONS_GENERAL_SECTION, OPT_LANGUAGE_SELECTION);
            if (!string.IsNullOrEmpty(lanuage))
            {
                return lanuage;
            }
            return "English";
        }
    }
}
