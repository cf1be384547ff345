/*
 * Forwards empty-radio-flash messages to a named logger as user operations, dropping any message
 * that starts with three dashes.
 */
using System;
using Pritatro.Common.LogUtility;

namespace Tetra.RadioOperation
{
    public static class EmptyRadioFlashLogger
    {
        public static void Log(string message)
        {
            if (!message.StartsWith("---", StringComparison.InvariantCultureIgnoreCase))
            {
                LogManager.GetLogger("EmptyRadioFlashTask_Logger").UserOperation(message);
            }
        }
    }
}
