namespace Tetra.Functional.Basic
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using BELVEVEX.Base;
    using BELVEVEX.ResourceManager;
    using Tetra.SdsOtap.Generator;
    using Tetra.SdsOtap.GatewayManager;

    /// <summary>
    /// Command to send SDS OTAP from a file
    /// </summary>
    public class SendOtapFromFileCmd : SendOtapCmd
    {
        /// <summary>
        /// The gateway state decides whether this command is offered, independent of any open
        /// profile.
        /// </summary>
        private readonly ISdsOtapGwManager _gwManager = SdsOtapGwManagerSingleton.Instance;
        private string payloadFilePath;

        /// <summary>
        /// Run the SendOTAPFromFile Command
        /// </summary>
        public override void Run()
        {
            // Null means the user cancelled the file dialog, and nothing further happens.
            this.payloadFilePath = this.SelectFile();
            if (this.payloadFilePath != null)
            {
                var payload = this.ReadPayloadFromFile(this.payloadFilePath);
                // Null means the read failed; the user has already been shown the error.
                if (payload == null)
                {
                    return;
                }

                // An empty file is reported to the user and never reaches the send dialog.
                if (payload.Length == 0)
                {
                    CMsgDialog dialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource()
                        .GetString("__SDS_no_data_to_send"));
                    dialog.Show(WorkbenchSingleton.Workbench as IWin32Window,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);

                    return;
                }

                // The size is measured by the generator on the file text; SetPayloadSize then
                // decides whether Send stays enabled.
                var payloadBinaryLength = PayloadGenerator.Instance.CalculatePayloadSize(payload);

                using (var otapWindow = new SendOtapWindow())
                {
                    otapWindow.SetPayloadSize(payloadBinaryLength.ToString());
                    // Only an OK result sends; the window disposes on leaving the using block
                    // either way.
                    if (otapWindow.ShowDialog() == DialogResult.OK)
                    {
                        Logger.Debug($"Send payload from: {this.payloadFilePath}");
                        PerformCommand(payload, otapWindow.GetAddressList());
                    }
                }
            }
        }

        /// <summary>
        /// Set if the command is ready to run
        /// </summary>
        public override bool IsEnabled => this._gwManager.RadioState == SdsOtapGwRadioState.GatewayRunning;

        /// <summary>
        ///      Ask the user to select a file.
        /// </summary>
        /// <returns>The file path where the OTAP message is stored if a file was selected otherwise null is returned</returns>
        private string SelectFile()
        {
            string filePath = null;

            using (var openDialog = new OpenFileDialog())
            {
                openDialog.Filter = "OTAP Extension Files (*.otap)|*.otap";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openDialog.FileName;
                }
            }

            return filePath;
        }

        /// <summary>
        ///     Read the OTAP message provided in the file.
        /// </summary>
        /// <param name="filePath">Path where the OTAP message is located</param>
        /// <returns>The OTAP message in Base64</returns>
        private string ReadPayloadFromFile(string filePath)
        {
            string payload = null;
            try
            {
                // The whole file is taken as the payload text, as stored (Base64 per the summary
                // above).
                payload = File.ReadAllText(filePath);
            }
            catch (Exception)
            {
                // Any read failure is logged and shown, then null is returned instead of
                // rethrowing.
                Logger.Debug($"Reading file '{filePath}' failed");

                // Error message : Error occurred while reading the input file
                MessageBox.Show(ResourceServiceSingleton.LanguageResource().GetString("__Functional_SendOTAP_File_ReadingFailed"),
                    ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_SdsOtap_Replace_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1, System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? (MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) : 0);
            }

            return payload;
        }
    }
}
