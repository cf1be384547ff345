/*
 * Recognises a "-fwuse" command line whose second argument names a sub-command, and carries that
 * sub-command out. The sub-commands are upgrading an S19 codeplug, importing a release package
 * file, resetting the installed packages, and, for the Lab role only, generating a service
 * package. IsFWUseCmdLineParameter checks the argument count for each sub-command. Run then
 * dispatches on args[1] without checking again, so callers are expected to validate first. On
 * failure each operation writes a time-stamped log file through WriteFailLog and rethrows.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Base;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Basic.Lab;

namespace Tetra.Functional.Basic
{
    public static class FWUseCmdLine
    {
        /// <summary>
        /// Returns true only when args[0] is "-fwuse" (in any case) and args[1] is a known
        /// sub-command with an accepted argument count.
        /// </summary>
        public static bool IsFWUseCmdLineParameter(string[] args)
        {
            // This runs first because it guarantees that args[1] exists before the checks below
            // index it.
            if (!IsArgListAvailable(args)) 
            {
                return false;
            }

            if (IsCustomerFwUseCmdLineParameter(args)) 
            {
                return true;
            }

            if (IsLabUseCmdLineParameter(args)) 
            {
                return true;
            }
            return false;
        }

        private static bool IsArgListAvailable(string[] args)
        {
            if (args.Length < 2
                || string.Compare(args[0], "-fwuse", StringComparison.OrdinalIgnoreCase) != 0)
            {
                return false;
            }
            return true;
        }

        private static bool IsCustomerFwUseCmdLineParameter(string[] args)
        {
            // Counts include "-fwuse" and the sub-command. upgrades19cp needs args[2..4] and may
            // add two numeric arguments, so five or more are accepted.
            if (string.Compare(args[1], "upgrades19cp", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (args.Length >= 5)
                {
                    return true;
                }
            }
            else if (string.Compare(args[1], "importrpk", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // importrpk takes exactly one package path, in args[2].
                if (args.Length == 3)
                {
                    return true;
                }
            }
            else if (string.Compare(args[1], "resetrpk", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // resetrpk takes no further arguments.
                if (args.Length == 2)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsLabUseCmdLineParameter(string[] args)
        {
            // The role is checked before the name, so without the Lab role this sub-command is
            // never recognised. It needs the XML input file and the output directory.
            if (TetraCPSRolesManagerSingleton.IsInRole("Lab")
                && string.Compare(args[1], "generateServicePackage", StringComparison.OrdinalIgnoreCase) == 0) 
            {
                if (args.Length == 4)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unknown sub-commands fall through every branch and do nothing.
        /// </summary>
        public static void Run(string[] args)
        {
            if (string.Compare(args[1], "upgrades19cp", StringComparison.OrdinalIgnoreCase) == 0)
            {
                int maxNumber;
                int blockSize;
                // A missing argument (index out of range) or a non-numeric one falls back to the
                // default. For example, "-fwuse upgrades19cp a.s19 v b.s19" has five arguments, so
                // args[5] throws and maxNumber becomes 48.
                try
                {
                    maxNumber = Convert.ToInt32(args[5]);
                }
                catch
                {
                    maxNumber = 48;
                }
                try
                {
                    blockSize = Convert.ToInt32(args[6]);
                }
                catch
                {
                    // Same fallback for the sixth optional argument: blockSize becomes 0x10000
                    // (65536).
                    blockSize = 0x10000;
                }

                UpgradeS19CP(
                    args[2],
                    args[3],
                    args[4],
                    maxNumber,
                    blockSize);
            }
            else if (string.Compare(args[1], "importrpk", StringComparison.OrdinalIgnoreCase) == 0)
            {
                ImportRPK(args[2]);
            }
            else if (string.Compare(args[1], "resetrpk", StringComparison.OrdinalIgnoreCase) == 0)
            {
                ResetRPK();
            }
            else if (string.Compare(args[1], "generateServicePackage", StringComparison.OrdinalIgnoreCase) == 0)
            {
                GenerateServicePackage(args[2], args[3]);
            }
        }

        private static void GenerateServicePackage(string xfh, string outputPath)
        {
            try
            {
                // This fails early unless the output directory and the input file both already
                // exist. The exception is caught below, logged and rethrown.
                if (!Directory.Exists(outputPath) || !File.Exists(xfh))
                {
                    throw new ArgumentException("Incorrect argument for input/output data.");
                }
                XmlDocument xfhDoc = new XmlDocument();
                xfhDoc.Load(xfh);
                LabUtils.CreatedSdsOtapFileBasedOnXfh(outputPath, xfhDoc);
            }
            catch (Exception ex)
            {
                // There is no output-related directory to use here, so the log goes to the
                // process's current working directory.
                string outDir = Directory.GetCurrentDirectory();
                WriteFailLog("Generate Service Package error.", ex, outDir);
                throw;
            }
        }

        private static void ImportRPK(string rpkPath)
        {
            try
            {
                PackManagerSingleton.Instance.ImportEngineeringRPK(rpkPath);
            }
            catch (Exception ex)
            {
                string outDir = Directory.GetCurrentDirectory();
                WriteFailLog("Import release packet error.", ex, outDir);
                throw;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.LoadFrom")]
        private static void UpgradeS19CP(
            string srcS19,
            string targetVersion,
            string outputS19,
            int maxBlockNumber,
            int blockSize)
        {
            // Only TargetInvocationException is caught. That is the wrapper for exceptions thrown
            // inside the invoked method, so failures in the lookup itself propagate without a log.
            try
            {
                // The migration form's type is looked up in the running assembly and its
                // static UpgradeS19Codeplug is called by reflection, so the argument order here
                // must match that method's parameters.
                Assembly migrationFeatureAssembly = Assembly.GetExecutingAssembly();
                Type commandType = migrationFeatureAssembly.GetType("Tetra.MigrationFeatures.MigrationCodeplugForm");
                commandType.InvokeMember(
                    "UpgradeS19Codeplug",
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.DeclaredOnly,
                    null,
                    null,
                    new object[] { srcS19, targetVersion, outputS19, maxBlockNumber, blockSize },
                    CultureInfo.InvariantCulture);
            }
            catch (TargetInvocationException ex)
            {
                // The log is written next to the requested output file rather than in the working
                // directory.
                string outDir = Path.GetDirectoryName(outputS19);
                WriteFailLog("Upgrade s19 codeplug error.", ex.InnerException, outDir);
                // The inner exception is rethrown so callers see the exception the upgrade itself
                // raised, not the reflection wrapper.
                throw ex.InnerException;
            }
        }

        private static void ResetRPK()
        {
            try
            {
                string repoPack = Path.Combine(Pritatro.Common.Communication.TetraUtility.FileSystem.BinDir, "_radio_feature.rpk");
                repoPack = Path.ChangeExtension(repoPack, "rpk");
                // If the bundled package is missing, a localized message is logged and the method
                // returns normally. Nothing has been erased at that point.
                if (!File.Exists(repoPack))
                {
                    string outDir = Directory.GetCurrentDirectory();
                    WriteFailLog(ResourceServiceSingleton.LanguageResource().GetString("__pack_mgr_browser_Reset_Repo_Pack_Not_Found"), null, outDir);
                    return;
                }
                // Everything is erased before the bundled package is force-imported, so the result
                // holds only that package's contents.
                PackManagerSingleton.Instance.EraseAll();
                PackManagerSingleton.Instance.ForceImportRPK(repoPack);
            }
            catch (Exception ex)
            {
                string outDir = Directory.GetCurrentDirectory();
                WriteFailLog("Reset release packet error.", ex, outDir);
                throw;
            }
        }

        /// <summary>
        /// The file name comes from the current time to the second, in the form yyMMdd_HHmmss.log.
        /// A second failure within the same second overwrites the first, because File.CreateText
        /// truncates an existing file.
        /// </summary>
        private static void WriteFailLog(string msg, Exception ex, string outDir)
        {
            using (StreamWriter sw = File.CreateText(Path.Combine(outDir, DateTime.Now.ToString("yyMMdd_HHmmss") + ".log")))
            {
                sw.WriteLine("========{0}==========", DateTime.Now.ToString());
                sw.WriteLine(msg);
                // When ex is null, as in ResetRPK's missing-package case, only the header and msg
                // are written.
                if (ex != null)
                {
                    // Custom exceptions are written as the localized text looked up by their
                    // ErrorID. Other exceptions get their Message plus one level of inner
                    // exception message.
                    CCustomException ce = ex as CCustomException;
                    if (ce != null)
                    {
                        string err = ResourceServiceSingleton.LanguageResource().GetString(ce.ErrorID);
                        sw.WriteLine(err);
                    }
                    else
                    {
                        sw.WriteLine(ex.Message);
                        if (ex.InnerException != null)
                        {
                            sw.WriteLine("==========inner exception============");
                            sw.WriteLine(ex.InnerException.Message);
                        }
                    }
                }
            }
        }
    }
}
