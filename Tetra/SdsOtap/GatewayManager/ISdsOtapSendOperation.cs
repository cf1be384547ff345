using System;
using Tetra.Comm.Interfaces;

namespace Tetra.SdsOtap.GatewayManager
{
    /// <summary>
    /// One SDS OTAP message to one called party, as the gateway manager sends and tracks it.
    /// </summary>
    public interface ISdsOtapSendOperation
    {
        /// <summary>Key of the operation in the gateway manager.</summary>
        string Id { get; }

        /// <summary>The called party identity.</summary>
        string Address { get; }

        SdsOtapSendOperationState State { get; }

        /// <summary>Message reference the gateway radio gave the message; empty until sent.</summary>
        string OtapId { get; }

        /// <summary>Code of the last delivery report, null while none came back.</summary>
        int? DeliveryStatusCode { get; }

        DateTime LastUpdateTime { get; }

        /// <summary>True when nothing more will happen to the operation.</summary>
        bool IsCompleted { get; }

        /// <summary>Raised on every change of state, reference or report (possibly on a worker thread).</summary>
        event EventHandler OperationUpdated;

        /// <summary>Sends the message through the gateway radio and records the answer.</summary>
        void Send(IOtapGwRadio gatewayRadio);

        /// <summary>Marks a not yet sent operation as waiting or cancelled.</summary>
        void SetScheduled(bool scheduled);
    }
}
