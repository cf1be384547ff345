// Stand-in for the device service (see SimulatedDeviceService.cs): the boot ROM of a simulated
// radio on a serial port, which boots a kernel sent to it as an AIS (application image script)
// stream.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Stubs.DeviceService
{
    /// <summary>
    /// The boot ROM on a radio's serial line, the target side of an AIS boot: it says BOOTME when
    /// the line opens, answers the start word and the pings, acknowledges each command (0x58.. with
    /// 0x52..), takes the sections loaded and, at Jump &amp; Close, answers DONE
    /// and runs the loaded kernel. Words are little-endian.
    /// </summary>
    public class SimulatedBootRom
    {
        private const uint XmtStart = 0x58535441;
        private const uint RcvStart = 0x52535441;
        private const uint OpSectionLoad = 0x58535901;
        private const uint OpRequestCrc = 0x58535902;
        private const uint OpJump = 0x58535905;
        private const uint OpJumpClose = 0x58535906;
        private const uint OpSet = 0x58535907;
        private const uint OpBootTable = 0x58535909;
        private const uint OpSectionFill = 0x5853590A;
        private const uint OpPing = 0x5853590B;
        private const uint OpFunctionExec = 0x5853590D;

        private readonly object _sync = new object();
        private readonly List<byte> _input = new List<byte>();
        private readonly Queue<byte> _output = new Queue<byte>();
        private uint _command;
        private int _pings = -1;
        private bool _synchronised;

        /// <summary>True once a kernel was loaded and started (Jump &amp; Close).</summary>
        public bool KernelBooted { get; set; }

        /// <summary>The host opened the line (the radio is reset): the ROM starts over and says BOOTME.</summary>
        public void Reset()
        {
            lock (_sync)
            {
                _input.Clear();
                _output.Clear();
                _command = 0;
                _pings = -1;
                _synchronised = false;
                foreach (byte b in Encoding.ASCII.GetBytes("BOOTME  "))
                {
                    _output.Enqueue(b);
                }
            }
        }

        /// <summary>Bytes from the host.</summary>
        public void Receive(byte[] data, int offset, int count)
        {
            lock (_sync)
            {
                for (int i = 0; i < count; i++)
                {
                    _input.Add(data[offset + i]);
                }
                while (Step())
                {
                }
                Monitor.PulseAll(_sync);
            }
        }

        /// <summary>Bytes to the host: up to count, waiting up to timeout ms (-1: no limit) for the first; 0 when none came.</summary>
        public int Send(byte[] buffer, int offset, int count, int timeout)
        {
            lock (_sync)
            {
                DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
                while (_output.Count == 0)
                {
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(_sync, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left.TotalMilliseconds + 1, int.MaxValue)))
                    {
                        return 0;
                    }
                }
                int n = 0;
                while (n < count && _output.Count > 0)
                {
                    buffer[offset + n++] = _output.Dequeue();
                }
                return n;
            }
        }

        /// <summary>Drops what the host has not read yet.</summary>
        public void DiscardOutput()
        {
            lock (_sync)
            {
                _output.Clear();
            }
        }

        /// <summary>Handles the next complete word or command of the input; false when more bytes are needed.</summary>
        private bool Step()
        {
            if (_command != 0)
            {
                return Arguments();
            }
            if (_input.Count < 4)
            {
                return false;
            }
            uint word = Take();
            if (_pings >= 0)
            {
                // The ping count, then the numbers 1..count, each echoed.
                Reply(word);
                _pings = _pings == 0 ? (int)word : (word == (uint)_pings ? -1 : _pings);
                return true;
            }
            if (word == XmtStart)
            {
                // A new start ends whatever was pending, the BOOTME text included.
                _output.Clear();
                _synchronised = true;
                Reply(RcvStart);
                return true;
            }
            if (!_synchronised || (word & 0xFFFFFF00) != 0x58535900)
            {
                return true;
            }
            Reply((word & 0x00FFFFFF) | 0x52000000);
            if (word == OpPing)
            {
                _pings = 0;
            }
            else
            {
                _command = word;
            }
            return true;
        }

        /// <summary>Takes the command's arguments once all are there; false when more bytes are needed.</summary>
        private bool Arguments()
        {
            int needed;
            switch (_command)
            {
                case OpSectionLoad:
                    needed = _input.Count < 8 ? int.MaxValue : 8 + (int)((Word(4) + 3) & ~3u);
                    break;
                case OpRequestCrc:
                    needed = 8;
                    break;
                case OpJump:
                case OpJumpClose:
                    needed = 4;
                    break;
                case OpSet:
                case OpBootTable:
                case OpSectionFill:
                    needed = 16;
                    break;
                case OpFunctionExec:
                    needed = _input.Count < 4 ? int.MaxValue : 4 + 4 * (int)(Word(0) >> 16);
                    break;
                default:
                    needed = 0;
                    break;
            }
            if (_input.Count < needed)
            {
                return false;
            }
            if (_command == OpJumpClose)
            {
                KernelBooted = true;
                foreach (byte b in Encoding.ASCII.GetBytes("   DONE "))
                {
                    _output.Enqueue(b);
                }
            }
            _input.RemoveRange(0, needed);
            _command = 0;
            return true;
        }

        private uint Take()
        {
            uint word = Word(0);
            _input.RemoveRange(0, 4);
            return word;
        }

        private uint Word(int at)
        {
            return (uint)(_input[at] | _input[at + 1] << 8 | _input[at + 2] << 16 | _input[at + 3] << 24);
        }

        private void Reply(uint word)
        {
            foreach (byte b in BitConverter.GetBytes(word))
            {
                _output.Enqueue(b);
            }
        }
    }
}
