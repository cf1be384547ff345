/*
 * Menu command that sends the payload of the active SDS profile document as SDS OTAP. Run requires
 * that document to be valid and free of warnings, then shows SendOtapWindow with the payload size.
 * If the user confirms, Run passes the payload and the entered addresses to PerformCommand.
 * PerformCommand logs the recipients and creates one send operation per address, registering it
 * with the gateway manager singleton and then scheduling it. IsEnabled offers the command only
 * while the gateway radio is running, and PerformCommand and Logger are shared with derived
 * commands.
 */
namespace Tetra.Functional.Basic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using BELVEVEX.Base;
    using Pritatro.Common.LogUtility;
    using Tetra.Comm.Interfaces;
    using Tetra.ProfileHandler;
    using Tetra.SdsOtap.GatewayManager;

    /// <summary>
    /// Command to send SDS OTAP
    /// </summary>
    public class SendOtapCmd : AbstractMenuCommand
    {
        /// <summary>
        /// The same singleton instance that PerformCommand uses; it is read here only for the radio
        /// state check in IsEnabled.
        /// </summary>
        private readonly ISdsOtapGwManager _gwManager = SdsOtapGwManagerSingleton.Instance;

        /// <summary>
        /// Static logger, so this class and its subclasses all write to the same "SdsOtap_Logger".
        /// </summary>
        protected static ILog Logger { get; } = LogManager.GetLogger("SdsOtap_Logger");

        /// <summary>
        ///	    Run the SendOtap Command
        /// </summary>
        public override void Run()
        {
            var activeChildWindow = WorkbenchSingleton.Workbench.ActiveChildWindow;

            // The `as` cast gives null for any other document type, and Run then does nothing.
            var sdsDocument = activeChildWindow.GetDocument() as SdsProfileDocument;
            if (sdsDocument != null)
            {
                if (sdsDocument.AllFieldsAreValid() &&
                    !sdsDocument.IsAnyWarning())
                {
                    using (var otapWindow = new SendOtapWindow())
                    {
                        // The window disables its Send button when this size is zero or above its
                        // maximum.
                        otapWindow.SetPayloadSize(sdsDocument.PayloadSize.ToString());
                        if (otapWindow.ShowDialog() == DialogResult.OK)
                        {
                            PerformCommand(sdsDocument.Payload, otapWindow.GetAddressList());
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Perform SendOTAP command
        /// </summary>
        /// <param name="payload">OTAP message</param>
        /// <param name="addressList">Address identity list</param>
        protected void PerformCommand(string payload, IEnumerable<Tuple<AddressIdentityType, string>> addressList)
        {
            // Materialised once so the address list is enumerated a single time for both the log
            // message and the send loop.
            var addressListArray = addressList.ToArray();
            // The "D" format writes each AddressIdentityType as its underlying number, followed by
            // the identity string.
            var addressListInString = string.Join(", ",
                addressListArray.Select(a =>
                    string.Format(
                        "({0:D}, {1})",
                        a.Item1,
                        a.Item2)));
            Logger.Debug($"Send payload to: {addressListInString}");

            // A null or whitespace payload is logged with its recipients but no operation is
            // created.
            if (!string.IsNullOrWhiteSpace(payload))
            {
                foreach (Tuple<AddressIdentityType, string> sendOperationParam in addressListArray)
                {
                    var sdsOtapSendOperation =
                        new SdsOtapSendOperation(sendOperationParam.Item1, sendOperationParam.Item2, payload);

                    // Each operation is registered with the manager before it is scheduled.
                    SdsOtapGwManagerSingleton.Instance.RegisterNewSendOperation(sdsOtapSendOperation);

                    SdsOtapGwManagerSingleton.Instance.ScheduleSendOperation(sdsOtapSendOperation);
                }
            }
        }

        /// <summary>
        ///      Indicates if the command is ready to run
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                // With no child windows there is no active document to send from.
                if (WorkbenchSingleton.Workbench.ChildWindows.Length == 0)
                {
                    return false;
                }

                var activeChildWindow = WorkbenchSingleton.Workbench.ActiveChildWindow;

                if (activeChildWindow == null)
                {
                    return false;
                }

                var sdsDocument = activeChildWindow.GetDocument() as SdsProfileDocument;

                // The command is enabled only for an SDS profile document that has a dependency
                // block and while the gateway reports GatewayRunning.
                if (sdsDocument != null && sdsDocument.IsAnyDependencyBlockAdded())
                {
                    return this._gwManager.RadioState == SdsOtapGwRadioState.GatewayRunning;
                }

                return false;
            }
        }
    }
}
