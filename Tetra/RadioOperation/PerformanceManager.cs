/*
 * Logs the process's private memory size in bytes, the radio's display name and a step label to
 * the radio-operation logger at debug level.
 */
using System.Diagnostics;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
namespace Tetra.RadioOperation
{
    class PerformanceManager
    {
        /// <summary>
        /// Calls compile away in builds without the DEBUG symbol, and their arguments are then not
        /// evaluated either.
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogCurrentPerformance(IRadio radio, string currentTaskStep)
        {
            long memory = GetCurrentMem();

            LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME).Debug("CheckMemory {0}: radio::{1}, opeation:{2}", memory, radio.DisplayName, currentTaskStep);
        
        }

        private static long GetCurrentMem()
        {
            long result = 0;
            result = Process.GetCurrentProcess().PrivateMemorySize64;
            return result;
        }

    }
}
