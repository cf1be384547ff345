using System;

namespace Tetra.SdsOtap.GatewayManager
{
    /// <summary>
    /// Carries the send operation a gateway manager event is about.
    /// </summary>
    public class SdsOtapGwOperationEventArgs : EventArgs
    {
        public SdsOtapGwOperationEventArgs(ISdsOtapSendOperation operation)
        {
            Operation = operation;
        }

        public ISdsOtapSendOperation Operation { get; private set; }
    }
}
