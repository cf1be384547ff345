using System;

namespace Tetra.SdsOtap.GatewayManager
{
    /// <summary>
    /// Manages the one radio that acts as SDS-OTAP gateway.
    /// </summary>
    public interface ISdsOtapGwManager
    {
        /// <summary>Current state of the gateway.</summary>
        SdsOtapGwRadioState RadioState { get; }

        /// <summary>True when the radio of this CPU ID is the gateway radio.</summary>
        bool IsRadioInOtapGwMode(string cpuId);

        /// <summary>Makes the radio the gateway; stateChanged is called on every state change.</summary>
        void SwitchOnGatewayMode(string cpuId, Action<SdsOtapGwRadioState> stateChanged);

        /// <summary>Ends the gateway mode of the gateway radio.</summary>
        void SwitchOffGatewayMode();

        /// <summary>Moves the gateway from the current gateway radio to another radio.</summary>
        void ChangeGateway(string cpuId, Action<SdsOtapGwRadioState> stateChanged);

        /// <summary>Moves the gateway radio's link to another COM port.</summary>
        void ChangePort(string newPortName);

        /// <summary>Raised when a send operation is registered (on the caller's thread).</summary>
        event EventHandler<SdsOtapGwOperationEventArgs> NewSendOperationEventHandler;

        /// <summary>Keeps the operation for tracking under its Id and announces it.</summary>
        void RegisterNewSendOperation(ISdsOtapSendOperation operation);

        /// <summary>Queues the operation; the gateway radio sends the queue in order on a worker thread.</summary>
        void ScheduleSendOperation(ISdsOtapSendOperation operation);

        /// <summary>Forgets the operation; one not yet sent is cancelled.</summary>
        void RemoveOperation(string id);
    }
}
