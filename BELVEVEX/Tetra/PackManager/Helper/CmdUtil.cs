using System.Diagnostics;
using System.Windows.Forms;
using BELVEVEX.Base;

namespace BELVEVEX.Tetra.PackManager.Helper
{
    /// <summary>Program-level commands.</summary>
    public static class CmdUtil
    {
        /// <summary>Shows the message (e.g. that an activation took effect), then starts the program again and closes this instance.</summary>
        public static void RestartCPS(CMsgDialog dialog)
        {
            if (dialog != null)
            {
                dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            string exe = Process.GetCurrentProcess().MainModule.FileName;
            var start = new ProcessStartInfo(exe) { UseShellExecute = false };
            string program = Application.ExecutablePath;
            if (!string.Equals(exe, program, System.StringComparison.OrdinalIgnoreCase))
            {
                // Under Mono the process is the runtime: the program is its argument.
                start.Arguments = "\"" + program + "\"";
            }
            Process.Start(start);
            Application.Exit();
        }
    }
}
