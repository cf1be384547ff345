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
    }
}
