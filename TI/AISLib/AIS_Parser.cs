/*
 * Drives the host side of an AIS boot. boot checks and pads the stream, then synchronises and
 * walks the commands from the word after the magic word. ArgumentBytes sizes each command, so the
 * loop knows how many bytes to send after the opcode handshake. The helpers send and receive only
 * through the caller's read, write and reset delegates. Each of those calls uses ioTimeout.
 * waitBOOTME, opcodeDelay and ioTimeout are public fields, so set them before calling boot.
 */
using System;
using System.Text;
using System.Threading;

namespace TI.AISLib
{
    /// <summary>
    /// Host side of the AIS (application image script) boot of a TI boot ROM over a UART: waits
    /// for BOOTME, synchronises with the start word and a ping, then sends the commands of the AIS
    /// stream one by one, each after an opcode handshake, until Jump &amp; Close (answered with DONE).
    /// </summary>
    public class AIS_Parser
    {
        #region AIS words
        private const uint MagicWord = 0x41504954;
        private const uint XmtStart = 0x58535441;
        private const uint RcvStart = 0x52535441;
        private const uint OpSectionLoad = 0x58535901;
        private const uint OpRequestCrc = 0x58535902;
        private const uint OpEnableCrc = 0x58535903;
        private const uint OpDisableCrc = 0x58535904;
        private const uint OpJump = 0x58535905;
        private const uint OpJumpClose = 0x58535906;
        private const uint OpSet = 0x58535907;
        private const uint OpStartOver = 0x58535908;
        private const uint OpBootTable = 0x58535909;
        private const uint OpSectionFill = 0x5853590A;
        private const uint OpPing = 0x5853590B;
        private const uint OpFunctionExec = 0x5853590D;
        private const int PingCount = 10;
        private const int SyncTries = 3;
        #endregion

        private readonly AisHostType _hostType;
        private readonly AisSecureType _secureType;
        private readonly LogFxnDelegate _log;
        private readonly ReadFxnDelegate _read;
        private readonly WriteFxnDelegate _write;
        private readonly ResetFxnDelegate _reset;
        private readonly int _baudRate;

        /// <summary>Wait for the ROM's BOOTME before synchronising (the radio is reset by hand).</summary>
        public bool waitBOOTME;

        /// <summary>Pause in ms after every command.</summary>
        public int opcodeDelay;

        /// <summary>Time limit in ms of every read and write.</summary>
        public int ioTimeout = 5000;

        public AIS_Parser(AisHostType hostType, AisSecureType secureType, LogFxnDelegate log,
            ReadFxnDelegate read, WriteFxnDelegate write, ResetFxnDelegate reset, int baudRate)
        {
            // The check runs before any field is set, so another host type gets no parser at all.
            if (hostType != AisHostType.UART)
            {
                throw new NotSupportedException("Only the UART host is supported.");
            }
            _hostType = hostType;
            _secureType = secureType;
            // A null log becomes a no-op delegate, so every later _log call can skip a null check.
            _log = log ?? delegate { };
            _read = read;
            _write = write;
            _reset = reset;
            _baudRate = baudRate;
        }

        /// <summary>Boots the ROM from the AIS stream (padded to whole words): COMPLETE or ERROR.</summary>
        public AisStatus boot(byte[] ais)
        {
            if (ais == null || ais.Length < 8)
            {
                _log("(AIS Parse): No AIS data.\n");
                return AisStatus.ERROR;
            }
            if (ais.Length % 4 != 0)
            {
                // Pads with zero bytes to a whole number of words. For example, a 10-byte stream
                // becomes (10 + 3) / 4 * 4 = 12 bytes. Array.Resize makes a new array, so the
                // caller's array keeps its length.
                Array.Resize(ref ais, (ais.Length + 3) / 4 * 4);
            }
            if (Word(ais, 0) != MagicWord)
            {
                _log("(AIS Parse): The data is not an AIS stream (no magic word).\n");
                return AisStatus.ERROR;
            }
            _log("(AIS Parse): Booting over " + _hostType + " at " + _baudRate + " baud, security " + _secureType + ".\n");
            if (waitBOOTME && !WaitBootMe())
            {
                return AisStatus.ERROR;
            }
            int attempt = 0;
            // The ping runs only after the start word is answered. With SyncTries = 3, a first or
            // second failure resets the link and retries. The third failure stops before calling
            // reset. A reset that reports ERROR ends the boot at once.
            while (!StartWordSync() || !PingSync())
            {
                if (++attempt >= SyncTries || _reset(_baudRate) == AisStatus.ERROR)
                {
                    _log("(AIS Parse): The target does not answer.\n");
                    return AisStatus.ERROR;
                }
                _log("(AIS Parse): Resynchronising (reset target if needed).\n");
            }
            _log("(AIS Parse): Synchronised.\n");
            // Starts at 4 to skip the magic word checked above.
            int pos = 4;
            while (pos < ais.Length)
            {
                uint op = Word(ais, pos);
                pos += 4;
                // The opcode goes to the target and is acknowledged before its size is checked. An
                // unknown opcode is therefore already sent when the error is reported.
                if (!OpcodeSync(op))
                {
                    _log(string.Format("(AIS Parse): Opcode 0x{0:X8} was not acknowledged.\n", op));
                    return AisStatus.ERROR;
                }
                int args = ArgumentBytes(op, ais, pos);
                // This catches commands that are unknown and commands whose arguments run past the
                // end of the stream.
                if (args < 0 || pos + args > ais.Length)
                {
                    _log(string.Format("(AIS Parse): Unknown or truncated command 0x{0:X8}.\n", op));
                    return AisStatus.ERROR;
                }
                if (args > 0 && _write(ais, pos, args, ioTimeout) == AisStatus.ERROR)
                {
                    return AisStatus.ERROR;
                }
                pos += args;
                if (opcodeDelay > 0)
                {
                    Thread.Sleep(opcodeDelay);
                }
                if (op == OpJumpClose)
                {
                    // Jump & Close ends the boot whether or not bytes follow it. The target must
                    // then send DONE within 8 bytes.
                    return ReadText("DONE", 8) ? AisStatus.COMPLETE : AisStatus.ERROR;
                }
            }
            _log("(AIS Parse): The stream ends without Jump & Close.\n");
            return AisStatus.ERROR;
        }

        /// <summary>Bytes after the opcode that belong to the command, or -1 for an unknown opcode.</summary>
        private static int ArgumentBytes(uint op, byte[] ais, int pos)
        {
            switch (op)
            {
                case OpSectionLoad:
                    // Two header words precede the data, and the second gives its byte count
                    // rounded up to a word. For example, a count of 5 gives (5 + 3) & ~3 = 8, so
                    // the command has 16 argument bytes. The length test keeps Word from reading
                    // past the array.
                    return pos + 8 > ais.Length ? -1 : 8 + (int)((Word(ais, pos + 4) + 3) & ~3u);
                case OpRequestCrc:
                    return 8;
                case OpEnableCrc:
                case OpDisableCrc:
                case OpStartOver:
                    return 0;
                case OpJump:
                case OpJumpClose:
                    return 4;
                case OpSet:
                case OpBootTable:
                case OpSectionFill:
                    return 16;
                case OpFunctionExec:
                    // The upper 16 bits of the first argument word count the words that follow it.
                    // For example, an upper half of 2 gives 4 + 8 = 12 bytes.
                    return pos + 4 > ais.Length ? -1 : 4 + 4 * (int)(Word(ais, pos) >> 16);
                default:
                    return -1;
            }
        }

        private bool WaitBootMe()
        {
            _log("(AIS Parse): Waiting for BOOTME... (reset target)\n");
            if (!ReadText("BOOTME", 8))
            {
                _log("(AIS Parse): No BOOTME received.\n");
                return false;
            }
            return true;
        }

        private bool StartWordSync()
        {
            return SendWord(XmtStart) && ReadWord() == RcvStart;
        }

        private bool PingSync()
        {
            // The target must echo the count, then each number 1 to PingCount in turn. The first
            // mismatch or I/O failure fails the whole ping.
            if (!OpcodeSync(OpPing) || !SendWord(PingCount) || ReadWord() != PingCount)
            {
                return false;
            }
            for (uint i = 1; i <= PingCount; i++)
            {
                if (!SendWord(i) || ReadWord() != i)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Sends the opcode; the ROM answers it with 0x52 in place of 0x58 ("RSP" for "XSP").</summary>
        private bool OpcodeSync(uint op)
        {
            // Only the top byte changes, and the lower three bytes must come back unchanged. For
            // example, OpPing 0x5853590B expects 0x5253590B.
            return SendWord(op) && ReadWord() == ((op & 0x00FFFFFF) | 0x52000000);
        }

        /// <summary>Reads count bytes and checks that they hold the text.</summary>
        private bool ReadText(string text, int count)
        {
            byte[] buffer = new byte[count];
            // Contains tolerates other bytes around the text within the count. For example, BOOTME
            // may sit anywhere in its 8 bytes. A read that does not report ERROR but leaves bytes
            // unfilled still fails the text check.
            return _read(buffer, 0, count, ioTimeout) != AisStatus.ERROR && Encoding.ASCII.GetString(buffer).Contains(text);
        }

        private bool SendWord(uint word)
        {
            // BitConverter uses the host's byte order, which is little-endian on the usual x86 and
            // x64 .NET hosts.
            return _write(BitConverter.GetBytes(word), 0, 4, ioTimeout) != AisStatus.ERROR;
        }

        /// <summary>The next little-endian word from the target, or 0 when the read fails.</summary>
        private uint ReadWord()
        {
            byte[] buffer = new byte[4];
            // Returning 0 makes a failed read fail every comparison. None of the replies compared
            // here is zero: the start word, the opcode answers and the ping values 1 to 10 are all
            // non-zero.
            return _read(buffer, 0, 4, ioTimeout) == AisStatus.ERROR ? 0 : BitConverter.ToUInt32(buffer, 0);
        }

        private static uint Word(byte[] data, int pos)
        {
            return BitConverter.ToUInt32(data, pos);
        }
    }
}
