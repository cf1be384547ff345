using System.Runtime.InteropServices;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Win32 calls of the functional plug-in.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Attaches the process to the console of <paramref name="dwProcessId"/> (-1: the parent
        /// process), so a batch "-itm -console" run writes to the caller's console.
        /// Where kernel32 is absent (Mono on Linux) the process already has its console.
        /// </summary>
        internal static bool AttachConsole(int dwProcessId)
        {
            try
            {
                return AttachConsoleNative(dwProcessId);
            }
            catch (System.DllNotFoundException)
            {
                return false;
            }
            catch (System.EntryPointNotFoundException)
            {
                return false;
            }
        }

        [DllImport("kernel32.dll", EntryPoint = "AttachConsole", SetLastError = true)]
        private static extern bool AttachConsoleNative(int dwProcessId);
    }
}
