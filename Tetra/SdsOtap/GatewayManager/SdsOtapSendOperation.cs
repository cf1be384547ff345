/*
 * Tracks one OTAP message from creation to a final state. SetScheduled and the start of Send
 * change State under _lock, so once Send has moved an operation to Sending a later cancel no
 * longer applies; Send then turns the gateway radio's reply into OtapId, DeliveryStatusCode and
 * the final State. Each change goes through Updated, which stamps LastUpdateTime and raises
 * OperationUpdated on the calling thread, outside the lock.
 */
using System;
using System.Globalization;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.SdsOtap.GatewayManager
{
    /// <summary>
    /// An SDS OTAP message to one address. The gateway radio answers a send with
    /// "reference;status": the message reference and, when a delivery report came back, its
    /// status code in hex (0x00 message received and 0x82 update success count as delivered,
    /// any other code as failed).
    /// </summary>
    public class SdsOtapSendOperation : ISdsOtapSendOperation
    {
        private readonly object _lock = new object();

        public SdsOtapSendOperation(AddressIdentityType addressType, string address, string payload)
        {
            // 32 hex digits without hyphens; the gateway manager keys its operation table by this
            // value.
            Id = Guid.NewGuid().ToString("N");
            AddressType = addressType;
            Address = address;
            Payload = payload;
            OtapId = string.Empty;
            State = SdsOtapSendOperationState.Created;
            LastUpdateTime = DateTime.Now;
        }

        private static ILog Logger
        {
            get { return LogManager.GetLogger("SdsOtap_Logger"); }
        }

        public string Id { get; private set; }
        public AddressIdentityType AddressType { get; private set; }
        public string Address { get; private set; }
        public string Payload { get; private set; }
        public SdsOtapSendOperationState State { get; private set; }
        public string OtapId { get; private set; }
        public int? DeliveryStatusCode { get; private set; }
        public DateTime LastUpdateTime { get; private set; }

        public bool IsCompleted
        {
            get
            {
                return State == SdsOtapSendOperationState.Delivered || State == SdsOtapSendOperationState.Failed ||
                       State == SdsOtapSendOperationState.Cancelled;
            }
        }

        public event EventHandler OperationUpdated;

        public void SetScheduled(bool scheduled)
        {
            lock (_lock)
            {
                // Only Created and Scheduled can change here; any other state is left as it is and
                // no update is raised.
                if (State != SdsOtapSendOperationState.Created && State != SdsOtapSendOperationState.Scheduled)
                {
                    return;
                }
                State = scheduled ? SdsOtapSendOperationState.Scheduled : SdsOtapSendOperationState.Cancelled;
            }
            Updated();
        }

        public void Send(IOtapGwRadio gatewayRadio)
        {
            lock (_lock)
            {
                // A cancelled or already started operation is skipped, so a stale queue entry
                // sends nothing.
                if (State != SdsOtapSendOperationState.Scheduled)
                {
                    return;
                }
                State = SdsOtapSendOperationState.Sending;
            }
            Updated();
            try
            {
                // A null reply becomes an empty string, giving an empty OtapId and state Sent. The
                // address type is passed as its ToString text.
                string[] reply = (gatewayRadio.OtapSend(AddressType.ToString(), Address, Payload) ?? string.Empty).Split(';');
                OtapId = reply[0].Trim();
                if (reply.Length > 1 && reply[1].Trim().Length > 0)
                {
                    // Parsed as hex: "17;82" gives OtapId "17" and code 0x82 (130), Delivered;
                    // "17;05" gives 5, Failed; "17" or "17;" leaves Sent. A non-hex status throws
                    // and ends in Failed with OtapId already set.
                    DeliveryStatusCode = int.Parse(reply[1].Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    State = DeliveryStatusCode == 0x00 || DeliveryStatusCode == 0x82
                        ? SdsOtapSendOperationState.Delivered
                        : SdsOtapSendOperationState.Failed;
                }
                else
                {
                    State = SdsOtapSendOperationState.Sent;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "sending SDS OTAP message to {0} {1} failed", AddressType, Address);
                State = SdsOtapSendOperationState.Failed;
            }
            // Raised for every outcome, the failure path included.
            Updated();
        }

        private void Updated()
        {
            LastUpdateTime = DateTime.Now;
            EventHandler handler = OperationUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
