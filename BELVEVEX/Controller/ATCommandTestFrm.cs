/*
 * A lab dialog that lists the radios the device manager reports, by CPU ID, and lets the user type
 * an AT command. Pressing Send, or Enter through AcceptButton, connects to the chosen radio, runs
 * the command, disconnects, and appends the command with its reply or error text to a read-only
 * log. Each send opens and closes its own connection, so no radio stays connected between sends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SequenceManager;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// Lab tool: sends AT commands typed by the user to a connected radio and shows each reply.
    /// </summary>
    public class ATCommandTestFrm : Form
    {
        #region Fields

        /// <summary>
        /// This is the timeout passed to ConnectRadio on each send; Send runs on the UI thread, so
        /// the dialog does not respond while it waits.
        /// </summary>
        private const int ConnectTimeout = 10000;
        private readonly ComboBox radioBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 456 };
        private readonly TextBox commandBox = new TextBox { Location = new Point(12, 44), Width = 366, Text = "AT" };
        private readonly TextBox outputBox = new TextBox { Location = new Point(12, 76), Size = new Size(456, 240), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        #endregion

        #region Constructors

        public ATCommandTestFrm()
        {
            Text = "AT Command Test";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(480, 328);
            Button send = new Button { Text = "Send", Location = new Point(388, 42), Width = 80 };
            send.Click += (sender, e) => Send();
            Controls.AddRange(new Control[] { radioBox, commandBox, send, outputBox });
            AcceptButton = send;
            // The list is filled once at construction, so radios attached later appear only in a
            // newly opened dialog.
            foreach (CpsDeviceInfoEventArgs device in DeviceManagerSingleton.Instance.GetDeviceInfoList())
            {
                radioBox.Items.Add(device.CpuID);
            }
            if (radioBox.Items.Count > 0)
            {
                radioBox.SelectedIndex = 0;
            }
        }

        #endregion

        #region Methods

        /// <summary>Sends the command to the chosen radio (connected for this command only) and appends the reply.</summary>
        private void Send()
        {
            string cpuId = radioBox.SelectedItem as string;
            string command = commandBox.Text.Trim();
            // With no radio listed or a blank command, nothing is sent and nothing is logged.
            if (cpuId == null || command.Length == 0)
            {
                return;
            }
            IRadio radio = null;
            string line;
            try
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(cpuId, ConnectTimeout);
                IATCommandRadio atRadio = radio as IATCommandRadio;
                if (atRadio == null)
                {
                    line = "The radio takes no AT commands.";
                }
                else
                {
                    string reply;
                    CommRC rc = atRadio.ATExecuteCustomMessage(command, out reply);
                    // A failed call shows the return code's enum name instead of the reply.
                    line = rc == CommRC.SUCCESS ? reply : rc.ToString();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "AT command {0} failed", command);
                // Any failure, including a failed connect, is logged and its message becomes the
                // output line.
                line = ex.Message;
            }
            finally
            {
                // radio stays null when ConnectRadio threw; otherwise it is disconnected even if
                // the command failed.
                if (radio != null)
                {
                    DeviceManagerSingleton.Instance.DisconnectRadio(radio);
                }
            }
            outputBox.AppendText("> " + command + Environment.NewLine + line + Environment.NewLine);
        }

        #endregion
    }
}
