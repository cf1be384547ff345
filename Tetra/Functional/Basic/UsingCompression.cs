/*
 * A menu command that toggles the per-user registry DWORD "Using Compression" and shows it as a
 * checked menu item. Run and IsChecked both seed a missing value as Enabled (1) before reading it,
 * so an unset value starts out checked. Values are read and written through RegistryOperate<int>.
 */
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Manager;
using Microsoft.Win32;
using BELVEVEX.Base;
using Tetra.Functional.Constants;

namespace Tetra.Functional.Basic
{
    public class UsingCompression : AbstractMenuCommand
    {
        private enum CompressionStatus 
        {
            Disabled = 0,
            Enabled = 1,
        }
        public const string RegUsingCompressionSec = @"Software\Pritatro\TETRA\CPS\Multilanguage\TetraCPS\My Properties";
        private const string UsingCompressionKey = "Using Compression";

        public override void Run()
        {
            RegistryOperate<int> lOpRegistry = new RegistryOperate<int>();
            RegistryKey lRegUsingCompression = Registry.CurrentUser.OpenSubKey(RegUsingCompressionSec, true);
            // Seeding first means a missing value is read back as 1, so the first Run on a fresh
            // key ends by writing 0: missing, then 1, then 0.
            if (!lOpRegistry.IsRegistryValueExist(lRegUsingCompression, UsingCompression.UsingCompressionKey))
            {
                lOpRegistry.SetRegistryData(lRegUsingCompression, UsingCompression.UsingCompressionKey, (int)CompressionStatus.Enabled);
            }
            // Only 0 is switched to 1; any other stored number, such as 2, is written back as 0.
            if (lOpRegistry.GetRegistData(lRegUsingCompression, UsingCompression.UsingCompressionKey, (int)CompressionStatus.Disabled)
                == (int)CompressionStatus.Disabled)
            {
                lOpRegistry.SetRegistryData(lRegUsingCompression, UsingCompression.UsingCompressionKey, (int)CompressionStatus.Enabled);
            }
            else
            {
                lOpRegistry.SetRegistryData(lRegUsingCompression, UsingCompression.UsingCompressionKey, (int)CompressionStatus.Disabled);
            }
            lRegUsingCompression.Close();
        }

        public override bool IsChecked
        {
            get
            {
                // CreateSubKey opens the key or creates it when absent, so the check state can be
                // read even before Run has ever opened the key.
                RegistryKey lRegUsingCompression = Registry.CurrentUser.CreateSubKey(UsingCompression.RegUsingCompressionSec, RegistryKeyPermissionCheck.ReadWriteSubTree);
                RegistryOperate<int> lOpRegistry = new RegistryOperate<int>();

                if (!lOpRegistry.IsRegistryValueExist(lRegUsingCompression, UsingCompression.UsingCompressionKey))
                {
                    lOpRegistry.SetRegistryData(lRegUsingCompression, UsingCompression.UsingCompressionKey, (int)CompressionStatus.Enabled);
                }
                lRegUsingCompression.Flush();
                int lValue = lOpRegistry.GetRegistData(lRegUsingCompression, UsingCompression.UsingCompressionKey, (int)CompressionStatus.Disabled);
                // Only an exact 1 counts as checked; a stored 2 shows unchecked, and Run would
                // turn it into 0.
                int lChecked = (lValue == (int)CompressionStatus.Enabled) ? (int)CompressionStatus.Enabled : (int)CompressionStatus.Disabled;
                lRegUsingCompression.Close();
                return lChecked == (int)CompressionStatus.Enabled;
            }
        }

        /// <summary>
        /// The command is never greyed out.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                return true;
            }
        }
    }
}
