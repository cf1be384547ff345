/*
 * Event data pairing an unsolicited AT notification's type with its parameter strings, both set
 * only by the constructor.
 */
using System;
using Pritatro.Common.Communication.SecurityUtil;

namespace Pritatro.Common.Communication.SequenceManager
{
    /// <summary>
    /// An unsolicited AT notification of a radio.
    /// </summary>
    public class AtCmdEventArgs : EventArgs
    {
        public AtCmdEventArgs(AtCmdNotificationType type, string[] parameters)
        {
            NotificationType = type;
            // Null becomes an empty array, so Parameters is never null for handlers.
            Parameters = parameters ?? new string[0];
        }

        public AtCmdNotificationType NotificationType { get; private set; }

        public string[] Parameters { get; private set; }
    }
}
