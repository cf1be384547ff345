using System;
using System.Drawing;
using System.Security.Principal;

namespace BELVEVEX.ResourceManager
{
    /// <summary>
    /// Start-up checks of the machine and the account the program runs on.
    /// </summary>
    public static class CheckEnvironment
    {
        /// <summary>
        /// True on Windows XP SP2 or later and on the non-Windows systems the program runs on
        /// (through Mono); false on older Windows versions.
        /// </summary>
        public static bool isWinXPSP2Above()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
            {
                return os.Platform == PlatformID.Unix || os.Platform == PlatformID.MacOSX;
            }
            Version version = os.Version;
            if (version.Major != 5 || version.Minor != 1)
            {
                return version >= new Version(5, 1);
            }
            return os.ServicePack.Length > 0 && string.CompareOrdinal(os.ServicePack, "Service Pack 2") >= 0;
        }

        /// <summary>
        /// True unless the program runs under a Windows guest account, which cannot keep the
        /// options, logs and packs the program writes.
        /// </summary>
        public static bool IsCorrectRole()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return true;
            }
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return !identity.IsGuest && !principal.IsInRole(WindowsBuiltInRole.Guest);
            }
        }

        /// <summary>True when the screen uses 96 DPI (100 percent scaling).</summary>
        public static bool isDPI96()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return Math.Abs(graphics.DpiX - 96f) < 0.5f;
            }
        }
    }
}
