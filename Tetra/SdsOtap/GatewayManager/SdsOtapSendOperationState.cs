namespace Tetra.SdsOtap.GatewayManager
{
    /// <summary>
    /// Progress of one SDS OTAP send.
    /// </summary>
    public enum SdsOtapSendOperationState
    {
        /// <summary>Created, not yet scheduled.</summary>
        Created = 0,
        /// <summary>Waiting in the gateway's queue.</summary>
        Scheduled,
        /// <summary>Being sent by the gateway radio.</summary>
        Sending,
        /// <summary>Sent; no delivery report yet.</summary>
        Sent,
        /// <summary>A delivery report with a success code came back.</summary>
        Delivered,
        /// <summary>The send failed or the report carries a failure code.</summary>
        Failed,
        /// <summary>Removed before it was sent.</summary>
        Cancelled,
    }
}
