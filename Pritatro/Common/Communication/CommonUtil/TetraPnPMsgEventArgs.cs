using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.SequenceManager;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Raw plug-and-play messages of one operating-system device change.
    /// </summary>
    public class TetraPnPMsgEventArgs : EventArgs
    {
        public TetraPnPMsgEventArgs(List<TetraPnPMsg> msgList)
        {
            MsgList = msgList;
        }

        public List<TetraPnPMsg> MsgList { get; private set; }
    }
}
