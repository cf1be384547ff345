namespace Tetra.SdsOtap.GatewayManager
{
    /// <summary>
    /// State of the SDS-OTAP gateway radio.
    /// </summary>
    public enum SdsOtapGwRadioState
    {
        /// <summary>No radio acts as gateway.</summary>
        NonGateway = 0,
        /// <summary>A radio is being switched into gateway mode.</summary>
        Establishing,
        /// <summary>The gateway radio listens.</summary>
        Established,
        /// <summary>The gateway radio is sending OTAP messages.</summary>
        GatewayRunning,
        /// <summary>The gateway mode is being switched off.</summary>
        Stopping,
        /// <summary>Switching the gateway on or off failed.</summary>
        Error,
    }
}
