/*
 * Locates firmware files and lists languages. LoadSoftwareFile resolves a .z19 software image from
 * an explicit path or from a version string under the default firmware directory, and AllLanguages
 * collects language pack names from the configured flash pack names table.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;

namespace Tetra.Comm.FlashPack.FPCommonUtil
{
    public class FPTools
    {
        private static string GetDefaultFirmwareDir()
        {
            return CommConstants.CommFirmwareDir;

        }

        public static Z19File LoadSoftwareFile(ref string fpPath, string swVer)
        {
            Z19File z19 = null;

            // get software z19 file
            //
            if (string.IsNullOrEmpty(fpPath))
            {
                string defaultFWDir = GetDefaultFirmwareDir();
                if (!defaultFWDir.EndsWith(@"\"))
                {
                    defaultFWDir += @"\";
                }

                swVer = string.Concat(swVer.Split(new char[] { '.' }));
                swVer = defaultFWDir + swVer + ".z19";
            }
            else
            {
                swVer = fpPath;
            }

            if (System.IO.File.Exists(swVer))
            {
                z19 = new Z19File(swVer);
                fpPath = swVer;
            }

            return z19;
        }

        /// <summary>
        /// retrieves a list of all the languages in the FlashPack
        /// </summary>
        public static string[] AllLanguages
        {
            get
            {
                List<string> lStringList = new List<string>();
                // Recomputed on every read: the names of records whose PackID contains an
                // upper-case L are collected and returned sorted.
                foreach (FlashPackNamesRecord lFlashPackNameRecord in CommConfigManager.Instance.FlashPackNamesTable.RecordsList)
                {
                    if (lFlashPackNameRecord.PackID.Contains("L"))
                    {
                        lStringList.Add(lFlashPackNameRecord.PackName);
                    }
                }
                lStringList.Sort();
                return lStringList.ToArray();
            }
        }
    }
}
