// Stand-in for the serial ports through which CPS talks to a radio's boot ROM itself (028's
// Empty Radio Flash sends the factory upstart kernel over System.IO.Ports.SerialPort): a port
// that a radio of the simulated device service is on (SimulatedRadios.xml, serialPort="COM3")
// reaches that radio's boot ROM; any other name is this machine's serial port of that name.
using System;
using System.IO.Ports;

namespace Stubs.DeviceService
{
    /// <summary>
    /// The members of System.IO.Ports.SerialPort that CPS calls, over the boot ROM line of the
    /// simulated radio on the port, or over the machine's own port when no simulated radio is on it.
    /// Opening the line resets the radio's boot ROM (it says BOOTME). A read waits up to ReadTimeout
    /// ms (-1: no limit) for data and throws TimeoutException when none comes.
    /// </summary>
    public class SimulatedSerialPort : IDisposable
    {
        private readonly string _portName;
        private readonly SerialPort _machinePort;
        private SimulatedBootRom _line;

        public SimulatedSerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            _portName = portName;
            SimulatedDeviceService service = SimulatedDeviceService.Current;
            if (service == null || service.OpenSerialLine(portName) == null)
            {
                _machinePort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
            }
            ReadTimeout = WriteTimeout = SerialPort.InfiniteTimeout;
        }

        public int ReadTimeout { get; set; }

        public int WriteTimeout { get; set; }

        public bool IsOpen
        {
            get { return _machinePort != null ? _machinePort.IsOpen : _line != null; }
        }

        public void Open()
        {
            if (_machinePort != null)
            {
                _machinePort.ReadTimeout = ReadTimeout;
                _machinePort.WriteTimeout = WriteTimeout;
                _machinePort.Open();
                return;
            }
            _line = SimulatedDeviceService.Current.OpenSerialLine(_portName);
            if (_line == null)
            {
                throw new System.IO.IOException("No radio answers on " + _portName);
            }
            _line.Reset();
        }

        public void Close()
        {
            if (_machinePort != null)
            {
                _machinePort.Close();
            }
            _line = null;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (_machinePort != null)
            {
                _machinePort.ReadTimeout = ReadTimeout;
                return _machinePort.Read(buffer, offset, count);
            }
            int n = Line.Send(buffer, offset, count, ReadTimeout);
            if (n == 0)
            {
                throw new TimeoutException("No data from the radio on " + _portName);
            }
            return n;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (_machinePort != null)
            {
                _machinePort.WriteTimeout = WriteTimeout;
                _machinePort.Write(buffer, offset, count);
                return;
            }
            Line.Receive(buffer, offset, count);
        }

        public void DiscardInBuffer()
        {
            if (_machinePort != null)
            {
                _machinePort.DiscardInBuffer();
                return;
            }
            Line.DiscardOutput();
        }

        public void DiscardOutBuffer()
        {
            if (_machinePort != null)
            {
                _machinePort.DiscardOutBuffer();
            }
        }

        public void Dispose()
        {
            Close();
            if (_machinePort != null)
            {
                _machinePort.Dispose();
            }
        }

        private SimulatedBootRom Line
        {
            get
            {
                if (_line == null)
                {
                    throw new InvalidOperationException("The port " + _portName + " is closed.");
                }
                return _line;
            }
        }
    }
}
