/*
 * A dialog that boots a radio over a serial port from an AIS file. The Boot button checks the file
 * and stores the port name in the options. It then starts a background thread that opens the port
 * at 115200, 8N1 and hands the file bytes to the AIS parser. The parser calls back Read, Write and
 * Reset on that thread. The callbacks share the single _port field: Reset replaces it with a port
 * at a new baud rate, and ClosePort closes it after every boot and when the form closes. Log
 * output and re-enabling the button reach the controls only through RunOnUi.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using TI.AISLib;

namespace Tetra.TIBootAndFlash
{
    /// <summary>
    /// The serial boot tool of the Lab and Depot roles: boots a radio's boot ROM over a COM port
    /// from an AIS file (for example a factory upstart kernel) and shows the AIS log.
    /// </summary>
    public class FormUartHost : Form
    {
        /// <summary>
        /// Section and key of the options store; the port name is read from here at construction
        /// and written on each boot.
        /// </summary>
        private const string OPTIONS_RS232_SERVICE_SECTION = "OPTIONS_RS232_SERVICE_SECTION";
        private const string OPT_CURRENT_COM_PORT_NAME = "CURRENT_COM_PORT_NAME";
        /// <summary>
        /// The rate the port opens at; the parser can move to another through Reset.
        /// </summary>
        private const int BaudRate = 115200;

        private readonly TextBox _textBoxPort = new TextBox { Width = 80 };
        private readonly TextBox _textBoxFile = new TextBox { Width = 300 };
        private readonly Button _buttonBrowse = new Button { AutoSize = true };
        private readonly Button _buttonBoot = new Button { Text = "Boot", AutoSize = true };
        private readonly CheckBox _checkWaitBootMe = new CheckBox { Text = "Wait for BOOTME", Checked = true, AutoSize = true };
        private readonly RichTextBox _log = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
        /// <summary>
        /// Shared between the worker thread and the UI thread's FormClosing; Reset replaces the
        /// instance mid-boot.
        /// </summary>
        private SerialPort _port;
        private Thread _worker;

        public FormUartHost()
        {
            IResourceService strings = ResourceServiceSingleton.LanguageResource();
            Text = strings.GetString("__RadioOperation_UartRadioSupport_Dlg_Title");
            _buttonBrowse.Text = strings.GetString("__RadioOperation_Software_Browse");
            // Falls back to "COM1" when nothing is stored; `as string` gives null for a non-string
            // value.
            _textBoxPort.Text = OptionsDatabaseSingleton.Instance.GetValue(OPTIONS_RS232_SERVICE_SECTION, OPT_CURRENT_COM_PORT_NAME, "COM1") as string;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = strings.GetString("__RadioOperation_UartRadioSupport_Port_Label"), AutoSize = true },
                _textBoxPort, _textBoxFile, _buttonBrowse, _checkWaitBootMe, _buttonBoot });
            Controls.Add(_log);
            // Added after the filling log, so docking lays the top panel out first and the log
            // takes the remaining area.
            Controls.Add(top);
            Width = 720;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            _buttonBrowse.Click += delegate
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        _textBoxFile.Text = dialog.FileName;
                    }
                }
            };
            _buttonBoot.Click += delegate { StartBoot(); };
            // Closing mid-boot makes the worker's next port read or write throw, and that callback
            // then returns ERROR.
            FormClosing += delegate { ClosePort(); };
        }

        /// <summary>Starts the boot on a worker thread with the port and file of the form.</summary>
        private void StartBoot()
        {
            // Only one boot runs at a time.
            if (_worker != null && _worker.IsAlive)
            {
                return;
            }
            string portName = _textBoxPort.Text.Trim();
            string file = _textBoxFile.Text.Trim();
            // An empty path also fails here and is only logged.
            if (!File.Exists(file))
            {
                Log("(Host): The AIS file " + file + " does not exist.\n");
                return;
            }
            // The port name is saved even if opening it later fails.
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_RS232_SERVICE_SECTION, OPT_CURRENT_COM_PORT_NAME, portName);
            // The checkbox is read on the UI thread before the worker starts, because the worker
            // must not touch controls.
            bool waitBootMe = _checkWaitBootMe.Checked;
            _buttonBoot.Enabled = false;
            _worker = new Thread(() =>
            {
                // Stays ERROR if opening the port, reading the file or booting throws, so the
                // final message reports failure.
                AisStatus result = AisStatus.ERROR;
                try
                {
                    _port = new SerialPort(portName, BaudRate, Parity.None, 8, StopBits.One);
                    _port.Open();
                    AIS_Parser parser = new AIS_Parser(AisHostType.UART, AisSecureType.NONE, Log, Read, Write, Reset, BaudRate);
                    parser.waitBOOTME = waitBootMe;
                    parser.opcodeDelay = 50;
                    parser.ioTimeout = 2000;
                    result = parser.boot(File.ReadAllBytes(file));
                }
                catch (Exception ex)
                {
                    Log("(Host): " + ex.Message + "\n");
                }
                finally
                {
                    // Runs on success, failure and exception alike, before the result is logged.
                    ClosePort();
                }
                Log(result == AisStatus.ERROR ? "(Host): Boot failed.\n" : "(Host): Boot completed.\n");
                RunOnUi(() => _buttonBoot.Enabled = true);
            }) { IsBackground = true };
            _worker.Start();
        }

        private AisStatus Read(byte[] buffer, int index, int size, int timeout)
        {
            try
            {
                // The timeout applies to each Read call; a timeout throws and is reported as
                // ERROR.
                _port.ReadTimeout = timeout;
                int read = 0;
                while (read < size)
                {
                    // Read may return fewer bytes than asked, so the loop continues until the
                    // buffer is full, e.g. 8 wanted: 5, then 3.
                    read += _port.Read(buffer, index + read, size - read);
                }
                // IN_PROGRESS tells the parser the transfer succeeded and it may continue.
                return AisStatus.IN_PROGRESS;
            }
            catch (Exception ex)
            {
                Log("(Serial Port): Read error: " + ex.Message + "\n");
                return AisStatus.ERROR;
            }
        }

        private AisStatus Write(byte[] buffer, int index, int size, int timeout)
        {
            try
            {
                _port.WriteTimeout = timeout;
                _port.Write(buffer, index, size);
                return AisStatus.IN_PROGRESS;
            }
            catch (Exception ex)
            {
                Log("(Serial Port): Write error: " + ex.Message + "\n");
                return AisStatus.ERROR;
            }
        }

        private AisStatus Reset(int baudRate)
        {
            try
            {
                // The name is kept before closing so the same port reopens at the requested rate;
                // the buffers are then cleared of bytes from the old rate.
                string name = _port.PortName;
                ClosePort();
                _port = new SerialPort(name, baudRate, Parity.None, 8, StopBits.One);
                _port.Open();
                _port.DiscardInBuffer();
                _port.DiscardOutBuffer();
                return AisStatus.IN_PROGRESS;
            }
            catch (Exception ex)
            {
                Log("(Serial Port): Reset error: " + ex.Message + "\n");
                return AisStatus.ERROR;
            }
        }

        private void ClosePort()
        {
            // Read once, so the check and Close act on the same instance even if Reset swaps _port
            // on the worker thread.
            SerialPort port = _port;
            if (port != null && port.IsOpen)
            {
                port.Close();
            }
        }

        private void Log(string message)
        {
            RunOnUi(() => _log.AppendText(message));
        }

        private void RunOnUi(Action action)
        {
            // Once the form is disposed, or before its handle exists, log lines and button updates
            // are dropped instead of failing on invoke.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke queues the action without blocking the worker thread.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
