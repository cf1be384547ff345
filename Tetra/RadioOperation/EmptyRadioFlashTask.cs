/*
 * Reflashes a radio from its boot ROM mode. It pushes a boot kernel over a serial line using the
 * AIS parser, waits for the radio to reappear through the device manager, and can move it to USB.
 * It then prepares a codeplug and writes the radio in a fixed order: erase, hardware component,
 * bootloaders or flashstrap, firmware, codeplug, language packs and extra images. Init must supply
 * the parameters and log delegate before OnDoWork drives the sequence, and each step advances one
 * section of a shared ProgressProcessor. The steps and the device-change handlers share _radio,
 * myUART, the captured CPU id and two reset events, and the handlers wake the waiting worker
 * thread through those events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.IO;
using System.IO.Ports;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Proxy;
using BELVEVEX.Base;
using BELVEVEX.Tetra.PackManager;
using Tetra.MemoryManagement;
using BELVEVEX.ResourceManager;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.Functional.Basic;
using BELVEVEX.Tetra.CP;
using Tetra.MemoryManagement.Runner;
using Tetra.UserOptions;
using FPBase = Tetra.Comm.FlashPack.FPCommonUtil.FPBase;
// The serial line to the radio's boot ROM: the stand-in device service's radio on that port, else
// this machine's serial port.
using SerialPort = Stubs.DeviceService.SimulatedSerialPort;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Keeps per-run state in fields that later steps read from earlier ones, for example swZ19
    /// from IniZ19Info and _radio from detection. The steps therefore only work in the order
    /// OnDoWork calls them.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class EmptyRadioFlashTask : IDisposable
    {
        /// <summary>
        /// Path of the first backup codeplug found for this radio's CPU id. OpenBackupCp only uses
        /// it while _document is still null.
        /// </summary>
        private string backupCodeplugFile = string.Empty;

        /// <summary>
        /// Codeplug that WriteCodeplug sends to the radio. It comes from a backup, a default
        /// document or the sensitive document, and OnDoWork's finally block disposes it.
        /// </summary>
        private BELVEVEX.DL.Interface.IDLDocument _document = null;

        /// <summary>
        /// Taken from the parameters in Init. UpgradeSensitiveDataCp can replace it by ref with a
        /// migrated copy, and with UseUserData it becomes _document itself.
        /// </summary>
        private BELVEVEX.DL.Interface.IDLDocument sensitiveDoc = null;

        /// <summary>
        /// Holds every user choice for the run. It stays null unless Init gets three or more
        /// arguments, and OnDoWork throws before doing anything if it is null.
        /// </summary>
        private EmptyRadioFlashPara erfPara;

        /// <summary>
        /// Radio handle used by every write step. Serial detection sets it, USB detection replaces
        /// it, and cleanup sets it back to null.
        /// </summary>
        private IRadio _radio = null;

        /// <summary>
        /// Firmware file parsed from FwPathName. It is the fallback source for the boot kernel,
        /// hardware component, bootloaders and codeplug version (CPVer).
        /// </summary>
        private Z19File swZ19 = null;

        /// <summary>
        /// Open only while the boot kernel downloads. UTIL_resetUART swaps in a new instance at a
        /// new baud rate, so every callback reads this field again rather than keeping a copy.
        /// </summary>
        private SerialPort myUART = null;

        /// <summary>
        /// Boot kernel image that UTIL_boot hands to the AIS parser.
        /// </summary>
        private byte[] ais = null;

        /// <summary>
        /// Written on the device-event thread by Instance_DeviceChangedEmptyRadioFlash before its
        /// event is set. It is read on the worker after the wait, and the USB handler also uses it
        /// to recognise the same radio.
        /// </summary>
        private string rs232RadioCpuId = string.Empty;

        /// <summary>
        /// Set by the serial attach handler. Only DetectRs232Radio resets it, so once set it stays
        /// set through the remaining connect attempts.
        /// </summary>
        private ManualResetEvent rs232RadioAttachEvent = new ManualResetEvent(false);

        /// <summary>
        /// Set by the USB attach handler when a radio in boot ROM mode with the captured CPU id
        /// appears.
        /// </summary>
        private ManualResetEvent usbRadioAttachEvent = new ManualResetEvent(false);

        private string lastLogString = string.Empty;

        /// <summary>
        /// Log sink taken from Init's third argument. It is also handed to the AIS parser, so
        /// parser messages land in the same log.
        /// </summary>
        private TI.AISLib.LogFxnDelegate logFxn;

        /// <summary>
        /// Created fresh in each OnDoWork run. Steps report percentages into the current section
        /// and OnDoWork advances sections with MoveToNextSection.
        /// </summary>
        private ProgressProcessor _progressProcessor = null;

		#region Task Event

        /// <summary>
        /// Receives the command strings ENABLE_CANCEL, DISABLE_CANCEL and SWITCH_USB.
        /// </summary>
        public EventHandler<TaskCommandEventArgs> taskCommandHandler { get; set; }

        /// <summary>
        /// Subscribed to the ProgressProcessor and passed to the codeplug write operation.
        /// </summary>
        public ProgressChangedEventHandler progressChangesHandler { get; set; }

		#endregion

		#region Init
        /// <summary>
        /// Init is called when task is going to run
        /// </summary>
        /// <param name="args">
        /// args[0]:EmptyRadioFlashPara(see EmptyRadioFlashPara)
        /// args[1]:Error Handler
        /// args[2]:Log Handler 
        /// </param>
        public void Init(params object[] args)
        {
            // Arguments are read only when there are at least three of them. The error handler in
            // args[1] is not read at all.
            if (args != null && args.Length >= 3)
            {
                erfPara = args[0] as EmptyRadioFlashPara;
                logFxn = args[2] as TI.AISLib.LogFxnDelegate;
                sensitiveDoc = erfPara.SenstiveDoc;
            }

            // Adding the empty handler means the delegate is never null after Init, so OnDoWork
            // and WriteCodeplug can use it without checks.
            if (progressChangesHandler == null)
            {
                progressChangesHandler = new ProgressChangedEventHandler(this.ProgressChangedEventHandler);
            }
            else
            {
                progressChangesHandler += new ProgressChangedEventHandler(this.ProgressChangedEventHandler);
            }
        }

        /// <summary>
        /// Does nothing. It only gives progressChangesHandler a target.
        /// </summary>
        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
        }
		#endregion //Init

		#region AtomicOps

        /// <summary>
        /// Section weights given to the ProgressProcessor, holding one entry of 100.
        /// </summary>
        static readonly double[] CostTime4EmptyRadioFlash =
        {
            100
        };

		#region IniZ19Info		

        private void IniZ19Info()
        {
            // Must run before GetFukBytes, which falls back to this file, and before any step that
            // reads CPVer or bootloader images.
            swZ19 = new Pritatro.Common.Communication.TetraUtility.Z19File(erfPara.FwPathName);
        }
		#endregion

		#region SendTaskCommand

        private void SendTaskCommand(string commandStr)
        {
            // With no listener the command is silently dropped.
            if (taskCommandHandler != null)
            {
                this.taskCommandHandler(this, new TaskCommandEventArgs(commandStr));
            }
        }

		#endregion //SendTaskCommand

		#region LogInfo

        private void LogInfo(string message)
        {
            if (logFxn != null)
            {
                logFxn(message);
            }
        }
		#endregion //LogInfo

		#region RemoveRs232Radio

        /// <summary>
        /// Clears serial registrations in two passes. First it removes the radio this task holds,
        /// then the first device whose display name contains the port name, ignoring case: for
        /// example ComPortName "com3" matches "Radio (COM3)". A device found this way is connected
        /// with a 10 second timeout only so it can be removed and disconnected, and the loop stops
        /// after the first one.
        /// </summary>
        private void RemoveRs232Radio()
        {
            if (_radio != null)
            {
                // remove and disconnect
                DeviceManagerSingleton.Instance.RemoveRadioFromSystem(_radio);

                _radio.RemoveNonPnPRadio();

                DeviceManagerSingleton.Instance.DisconnectRadio(_radio);

                _radio = null;
            }

            foreach (CpsDeviceInfoEventArgs devInfo in DeviceManagerSingleton.Instance.GetAllDeviceInfoList())
            {
                if (devInfo.DisplayName.ToUpper(CultureInfo.InvariantCulture).Contains(erfPara.ComPortName.ToUpper(CultureInfo.InvariantCulture)))
                {
                    // A device whose connect returns null is skipped and the search goes on to the
                    // next matching name.
                    IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(devInfo.CpuID, 10 * 1000);
                    if (radio != null)
                    {
                        DeviceManagerSingleton.Instance.RemoveRadioFromSystem(radio);

                        radio.RemoveNonPnPRadio();
                        DeviceManagerSingleton.Instance.DisconnectRadio(radio);

                        break;
                    }
                }
            }
        }
		#endregion //RemoveRs232Radio

		#region CreateClientRadio

        /// <summary>
        /// Subscribes to device changes before TryConnectRs232Radio creates the serial radio, so
        /// the boot ROM attach cannot arrive unseen. It unsubscribes in finally even when detection
        /// throws.
        /// </summary>
        private void DetectRs232Radio()
        {
            LogInfo("------------");
            LogInfo("Detecting Radio on Serial Port:" + erfPara.ComPortName);
           
            try
            {
                // Clears leftovers from an earlier run so a stale CPU id or a set event cannot
                // satisfy this wait.
                _radio = null;
                rs232RadioCpuId = string.Empty;
                rs232RadioAttachEvent.Reset();

                DeviceManagerSingleton.Instance.DeviceChangedEvent += Instance_DeviceChangedEmptyRadioFlash;

                Thread.Sleep(100);

                TryConnectRs232Radio();
            }
            finally
            {
                DeviceManagerSingleton.Instance.DeviceChangedEvent -= Instance_DeviceChangedEmptyRadioFlash;
            }           
        }

        /// <summary>
        /// Makes up to three attempts. Each one clears old registrations, creates a serial radio on
        /// the port, waits up to 60 seconds for the attach handler, and connects by the captured
        /// CPU id with timeout -1. A failure to create the radio skips the wait and moves to the
        /// next attempt. After three misses it logs and throws a CCustomException keyed by a
        /// resource string.
        /// </summary>
        private void TryConnectRs232Radio()
        {
            for (int i = 0; i < 3; i++)
            {
                RemoveRs232Radio();

                LogInfo(string.Format("{0} try to Creating Radio on Serial Port:{1}", (i + 1), erfPara.ComPortName));

                try
                {
                    RadioUtilFactory.Instance.CreateUartRadio(erfPara.ComPortName);
                    Thread.Sleep(100);
                }
                catch
                {
                    LogInfo(string.Format("Failed to CreateUartRadio on {0}", erfPara.ComPortName));
                    continue;
                }

                LogInfo(string.Format("Wating Radio on Serial Port:{0}", erfPara.ComPortName));
                //waiting for radio to attach
                rs232RadioAttachEvent.WaitOne(60000);
                // A timeout only logs a message. The attempt still goes on to ConnectRadio, and
                // the loop retries only when that returns null.
                if (string.IsNullOrEmpty(rs232RadioCpuId))
                {
                    LogInfo(string.Format("No Radio found on COM port:{0} in 60 seconds!", erfPara.ComPortName));
                }

                _radio = DeviceManagerSingleton.Instance.ConnectRadio(rs232RadioCpuId, -1);

                if (_radio != null)
                {
                    logFxn(string.Format("Radio detected! cpuId:{0}", _radio.CpuID));

                    break;
                }

                // Half-second pause before the next attempt.
                Thread.Sleep(500);
            }

            if (_radio == null)
            {
                logFxn(string.Format("CPS Could not detect radio on COM Port:{0}, please power off radio and try again!", erfPara.ComPortName));
                throw new CCustomException("__RadioOperation_UartadioSupport_Find_Radio_Bad_String", "could not find radio on COM port");
            }
        }

        /// <summary>
        /// Accepts only attach events whose first hardware entry is in boot ROM mode, has a
        /// non-empty CPU id known to the device manager, and has a display name that is empty or
        /// contains "COM". The id is stored before the event is set, so the woken thread reads it.
        /// </summary>
        private void Instance_DeviceChangedEmptyRadioFlash(object sender, DeviceChangedEventArgs e)
        {
            if (e.AttachType != DeviceEventType.Attach || e.HwInfoList.Count == 0)
            {
                return;
            }

            // Only the first hardware entry of the event is examined.
            if (e.HwInfoList[0].Value.DeviceMode != DeviceMode.BootRomMode)
            {
                return;
            }

            string uartCpuId = e.HwInfoList[0].Key;
            if (string.IsNullOrEmpty(uartCpuId))
            {
                return;
            }

            CpsDeviceInfoEventArgs deviceInfo = DeviceManagerSingleton.Instance.GetDeviceInfo(uartCpuId);

            if (deviceInfo == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(deviceInfo.DisplayName) || deviceInfo.DisplayName.Contains("COM"))
            {
                rs232RadioCpuId = uartCpuId;
                rs232RadioAttachEvent.Set();
            }
        }
		#endregion

		#region DownloadFactoryUpstartKernel

        /// <summary>
        /// An existing file at FactoryUpstartKernelPathName wins over the kernel embedded in the
        /// firmware file. This local shadows the field, and the caller stores the result into the
        /// field.
        /// </summary>
        private byte[] GetFukBytes()
        {
            byte[] ais = null;
            if (File.Exists(erfPara.FactoryUpstartKernelPathName))
            {
                ais = File.ReadAllBytes(erfPara.FactoryUpstartKernelPathName);
            }
            else
            {
                ais = swZ19.GetFactoryUpstartKernal();
            }

            return ais;
        }

        /// <summary>
        /// Throws before opening the port if no kernel bytes exist. It then opens the port at
        /// 115200 baud, 8 data bits, no parity and one stop bit, boots the kernel, and waits a
        /// second. The finally block closes whichever port instance is current if it is still open.
        /// </summary>
        private void DownloadFactoryUpstartKernel()
        {
            try
            {
                ais = GetFukBytes();
                if (ais == null)
                {
                    throw new CCustomException(@"Factory Upstart Kernel is null!");
                }

                myUART = new SerialPort(erfPara.ComPortName, 115200, System.IO.Ports.Parity.None, 8, StopBits.One);
                myUART.Open();

                // Boot into FUK
                UTIL_boot();

                Thread.Sleep(1000);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (myUART != null && myUART.IsOpen)
                {
                    myUART.Close();
                }
            }
        }

        /// <summary>
        /// Builds a UART-host AIS parser whose read, write and baud-reset callbacks are this
        /// class's methods, with a 50 ms opcode delay and 2000 ms I/O timeout. Only AisStatus.ERROR
        /// from boot counts as failure, and the port is closed in finally either way.
        /// </summary>
        private void UTIL_boot()
        {
            TI.AISLib.AIS_Parser aisParser = new TI.AISLib.AIS_Parser(TI.AISLib.AisHostType.UART,
                TI.AISLib.AisSecureType.CUSTOM, logFxn, UTIL_uartRead, UTIL_uartWrite, UTIL_resetUART, 115200);

            aisParser.waitBOOTME = erfPara.WaitForBootMe;
            aisParser.opcodeDelay = 50;
            aisParser.ioTimeout = 2000;

            try
            {
                // With WaitForBootMe on, the parser waits for the radio's boot announcement, so
                // the user is told to power on or reset it by hand.
                if (aisParser.waitBOOTME == true)
                {
                    logFxn("You need to POWER ON or RESET radio manually when \"AIS Parse\" ask you to reset target!\n");
                }

                // pad ais and try to boot from it
                if (aisParser.boot(ais) == TI.AISLib.AisStatus.ERROR)
                {
                    throw new CCustomException(@"Download Factory Upstart Kernel failed!");
                }
            }
            finally
            {
                UTIL_close_boot();
            }   
         }

        /// <summary>
        /// Reads the field, so it closes the instance UTIL_resetUART may have created rather than
        /// the one opened first.
        /// </summary>
        private void UTIL_close_boot()
        {
            if (myUART.IsOpen)
            {
                myUART.Close();
            }
        }

        /// <summary>
        /// Keeps reading until rcvSize bytes sit in rcvBuf starting at index. For example, with
        /// rcvSize 8 and a first Read of 5 bytes, the second Read asks for 3 bytes at index + 5.
        /// Any exception is logged and returned as ERROR, and a full read returns IN_PROGRESS.
        /// </summary>
        private TI.AISLib.AisStatus UTIL_uartRead(byte[] rcvBuf, int index, int rcvSize, int timeout)
        {
            Int32 rtnSize = 0;

            // this emulates the semantics of serial port
			if (timeout == -1)
			{
				timeout = -1;  // infinite timeout
			}
            myUART.ReadTimeout = timeout;

            // read in chunks until rcvSize bytes are received
            try
            {               
                while (rtnSize < rcvSize)
                {
                    rtnSize +=myUART.Read(rcvBuf, index + rtnSize, rcvSize - rtnSize);
                }
            }
            catch (Exception ex)
            {
                LogInfo("(Serial Port): Read error: " + ex.Message);
                return TI.AISLib.AisStatus.ERROR;
            }

            return TI.AISLib.AisStatus.IN_PROGRESS;
        }

        /// <summary>
        /// Sends xmtSize bytes from index in one Write call. Exceptions are logged and returned as
        /// ERROR, otherwise it returns IN_PROGRESS.
        /// </summary>
        private TI.AISLib.AisStatus UTIL_uartWrite(byte[] xmtBuf, int index, int xmtSize, int timeout)
        {
			if (timeout == -1)
			{
				timeout = -1;  // infinite timeout
			}
            myUART.WriteTimeout = timeout;

            try
            {
                myUART.Write(xmtBuf, index, xmtSize);
            }
            catch (Exception ex)
            {
                LogInfo("(Serial Port): Write error: " + ex.Message);
                return TI.AISLib.AisStatus.ERROR;
            }
            return TI.AISLib.AisStatus.IN_PROGRESS;
        }

        /// <summary>
        /// Called by the parser to change baud rate. It closes the port and opens a new one at
        /// boudRate with 8 data bits, no parity and one stop bit, then discards both buffers so
        /// bytes from the old rate are not read. A closed port is left closed and still reports
        /// IN_PROGRESS.
        /// </summary>
        private TI.AISLib.AisStatus UTIL_resetUART(Int32 boudRate)
        {
            // try to close and reopen UART port 
            try
            {
                if (myUART.IsOpen)
                {
                    LogInfo("(Serial Port): Reseting " + erfPara.ComPortName + ".");

                    myUART.Close();

                    myUART = new SerialPort(erfPara.ComPortName, boudRate, System.IO.Ports.Parity.None, 8, StopBits.One);
                    myUART.Open();
                    myUART.DiscardInBuffer();
                    myUART.DiscardOutBuffer();
                }
            }
            catch (ThreadAbortException)
            {
                return TI.AISLib.AisStatus.ERROR;
            }
            catch (Exception ex)
            {
                LogInfo("(Serial Port): Error reseting " + erfPara.ComPortName + "! (" + ex.Message + ")");
                return TI.AISLib.AisStatus.ERROR;
            }

            return TI.AISLib.AisStatus.IN_PROGRESS;
        }
		#endregion //DownloadFactoryUpstartKernel

		#region EraseRadio

        /// <summary>
        /// Erases one region, the entire memory, reporting progress through the current section. It
        /// then clears the corrupted flag and pins the section at 100.
        /// </summary>
        private void EraseRadio()
        {
            LogInfo("------------");
            LogInfo("Erasing Radio...");            

            List<string> memRegion = new List<string>();
            memRegion.Add(CommConstants.MEM_REGION_ENTIRE);

            RadioUtilFactory.Instance.EraseRadio(_radio, memRegion, _progressProcessor.ReportSectionProgress);

            RadioUtilFactory.Instance.CleanCorruptedFlag(_radio);

            this._progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(100, "EraseFlash"));

            LogInfo("Erasing Radio  done");
        }
		#endregion //EraseRadio

		#region WriteFlashStrap

        /// <summary>
        /// Does nothing without a radio. A user flashstrap file that exists wins. Otherwise a file
        /// name is built from CPVer, the first matching model number for the radio's HwID and the
        /// radio's config sections, then looked up in the pack manager's metadata. Only the first
        /// hit is written, and only if that file exists; with no hit nothing is written.
        /// </summary>
        private void WriteFlashStrap()
        {
           if (_radio != null)
            {
                if (!string.IsNullOrEmpty(erfPara.FlashstrapPathName) && File.Exists(erfPara.FlashstrapPathName))
                {
                    LogInfo("------------");
                    LogInfo("Writing Flashstrap...");
                    WriteImageToRadio(erfPara.FlashstrapPathName);
                }
                else
                {
                    SoftWareName sw = new SoftWareName(erfPara.FwPathName);
                    string matchHWID = Util.GetFirstMatchCommonModelNumber(_radio.HwID, sw.PlatformID);
                    ushort typeID = Convert.ToUInt16(ModelHandlerFactorySingleton.GetInstance().GetModel(matchHWID).ModelType);
                    string fileName = Tetra.Comm.Utility.CommUtil.GetFlashstrapFileName(swZ19.CPVer, matchHWID, _radio.HwConfigSections);
                    string[] files = PackManagerSingleton.Instance.GetMetadata(MetadataType.Flashstrap, string.Empty, fileName, string.Empty, string.Empty, string.Empty);
                    if (files.Length > 0)
                    {
                        fileName = files[0];

                        if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                        {
                            LogInfo("------------");
                            LogInfo("Writing Flashstrap...");
                            WriteImageToRadio(fileName);
                        }
                    }
                }
            }
         }
		#endregion //WriteFlashStrap

		#region WriteHwComponent

        /// <summary>
        /// Runs only with ForceHwComponent. A given path wins; otherwise the record named by
        /// HwComponentFileName is taken from the firmware file, and a missing record or image
        /// writes nothing after the log lines.
        /// </summary>
        private void WriteHwComponent()
        {
            if (erfPara.ForceHwComponent)
            {
                if (!string.IsNullOrEmpty(erfPara.HwComponentPathName))
                {
                    LogInfo("------------");
                    LogInfo("Writing Specified Hardware Component...");
                    WriteImageToRadio(erfPara.HwComponentPathName);
                }
                else
                {
                    LogInfo("------------");
                    LogInfo("Writing Hardware Component...");
                    SRecord record = swZ19.GetHwComponentByFileName(erfPara.HwComponentFileName);
                    if (record != null && record.Image != null)
                    {
                        WriteImageToRadio(record.Image);
                    }
                }
            }
        }
		#endregion //WriteHwComponent

		#region WriteFirmware

        /// <summary>
        /// Skipped when FwPathName is empty. Progress comes through the callback and the section is
        /// pinned at 100 afterwards.
        /// </summary>
        private void WriteFirmware()
        {
            if (!string.IsNullOrEmpty(erfPara.FwPathName))
            {
                LogInfo("------------");
                LogInfo("Writing Firmware...");
                LogInfo("WritingSoftware 0%");

                RadioUtilFactory.Instance.WriteSoftware(_radio, erfPara.FwPathName, this._progressProcessor.ReportSectionProgress);

                this._progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(100, "WritingSoftware"));

                LogInfo("WritingSoftware done");
            }
        }
		#endregion //WriteFirmware

		#region WriteBootLoader

        /// <summary>
        /// When MigrationHelper reports the firmware as not split for this radio, only the
        /// flashstrap is written. Otherwise it writes Bootloader2, then Bootloader2B if the
        /// hardware supports it, then Bootloader3, then the upstart kernel. For each image a user
        /// path wins over the image picked from the firmware file by the radio's HwConfigString.
        /// </summary>
        private void WriteBootLoader()
        {
            if (!MigrationHelper.IsGemstonePlatFileSplitted(erfPara.FwPathName, _radio))
            {
                WriteFlashStrap();
                return;
            }

            // Write BL2
            MemoryImage bl2Mi = null;
            if (!string.IsNullOrEmpty(erfPara.BL2PathName))
            {
                LogInfo("------------");
                LogInfo("Writing Specified Bootloader2...");
                WriteImageToRadio(erfPara.BL2PathName);
            }
            else
            {
                bl2Mi = swZ19.GetBootLoader2(_radio.HwConfigString).Image;
                if (bl2Mi != null)
                {
                    LogInfo("------------");
                    LogInfo("Writing Bootloader2...");
                    WriteImageToRadio(bl2Mi);
                }
            }

            // Write BL2B
            if (TetraUtil.HasBootloader2BSupport(_radio.HwID))
            {
                MemoryImage bl2bMi = null;
                if (!string.IsNullOrEmpty(erfPara.BL2BPathName))
                {
                    LogInfo("------------");
                    LogInfo("Writing Specified Bootloader2B...");
                    WriteImageToRadio(erfPara.BL2BPathName);
                }
                else
                {
                    bl2bMi = swZ19.GetBootLoader2B(_radio.HwConfigString).Image;
                    if (bl2bMi != null)
                    {
                        LogInfo("------------");
                        LogInfo("Writing Bootloader2B...");
                        WriteImageToRadio(bl2bMi);
                    }
                }
            }            

            // Write BL3
            MemoryImage bl3Mi = null;
            if (!string.IsNullOrEmpty(erfPara.BL3PathName))
            {
                LogInfo("------------");
                LogInfo("Writing Specified Bootloader3...");
                WriteImageToRadio(erfPara.BL3PathName);
            }
            else
            {
                bl3Mi = swZ19.GetBootLoader3(_radio.HwConfigString).Image;
                if (bl3Mi != null)
                {
                    LogInfo("------------");
                    LogInfo("Writing Bootloader3...");
                    WriteImageToRadio(bl3Mi);
                }
            }            

            // Write UK
            if (!string.IsNullOrEmpty(erfPara.UKPathName))
            {
                LogInfo("------------");
                LogInfo("Writing Specified Upstart Kernel...");
                WriteImageToRadio(erfPara.UKPathName);
            }
            else
            {
                MemoryImage ukMi = swZ19.GetUpstartKernel(_radio.HwConfigString).Image;
                if (ukMi != null)
                {
                    LogInfo("------------");
                    LogInfo("Writing Upstart Kernel...");
                    WriteImageToRadio(ukMi);
                }
            }
        }
		#endregion //WriteBootLoader
        
		#region CodeplugOperation

        /// <summary>
        /// Opens the backup only when no document is loaded yet and a path was found. It waits for
        /// scheduler resources for this radio's CPU id before touching the file.
        /// </summary>
        private void OpenBackupCp()
        {
            if (_document == null && !string.IsNullOrEmpty(backupCodeplugFile))
            {
                LogInfo("Opening Backup Codeplug...");
                using (TaskRunner runner = new TaskRunner(_radio?.CpuID, 192, MemoryManagement.SchedulerSingleton.Instance))
                {
                    runner.WaitForResources();
                    Functional.Util.FileOpenUtility.OpenDoc(backupCodeplugFile, out _document);
                }
            }
        }

        /// <summary>
        /// Builds a fresh codeplug for the firmware's CPVer and the chosen RadioModel, replacing
        /// _document.
        /// </summary>
        private void CreateDefaultCp()
        {
            logFxn($"{"Creating Default Codeplug "} Version: {swZ19.CPVer} Model: {erfPara.RadioModel}");
            _document = Functional.Util.FileNewUtility.CreateDocument(swZ19.CPVer, erfPara.RadioModel);
        }

        /// <summary>
        /// Picks the codeplug in this order. First comes the first backup scanned for this CPU id,
        /// migrated to CPVer when versions differ. Without a backup, sensitive import either copies
        /// a .cpv file into a default codeplug or migrates sensitiveDoc and then uses it whole or
        /// copies its sensitive data into a default. Otherwise a default is built. For example,
        /// SearchBackupFolder off, ImportSensitive on and "x.CPV" gives the default codeplug plus
        /// the .cpv copy.
        /// </summary>
        private void CodeplugOperation()
        {
            LogInfo("------------");
            LogInfo("Processing Codeplug...");
            if (erfPara.SearchBackupFolder)
            {
                //search property backup codeplug.          
                LogInfo("Searching Backup Codeplug...");
                List<CPEFileInfo> backupCps = EmptyRadioFlashUtil.ScanBackupCodeplugs(erfPara.BackupCodeplugFolder, _radio.CpuID);
                if (backupCps.Count > 0)
                {
                    backupCodeplugFile = backupCps[0].FileName;
                    logFxn($"Backup codeplug found {backupCodeplugFile}");
                    OpenBackupCp();
                    if (_document != null)
                    {
                        logFxn($"Backup Codeplug Model:{_document.RadioInfor.Model} Verison:{_document.RadioInfor.Version}");
                    }
                    else
                    {
                        LogInfo("Can not open Backup Codeplug, it is not supported by current version CPS!");
                    }
                }
                else
                {
                    LogInfo("No backup codeplug found or your codeplug file has been encrypted.");
                }
            }

            // A document opened from a backup takes precedence over every sensitive-import option.
            if (_document != null)
            {
                if (swZ19.CPVer != _document.RadioInfor.Version)
                {
                    logFxn($"Migrating Backup Codeplug to {swZ19.CPVer} ...");
                    EmptyRadioFlashUtil.UpgradeCodeplug(ref _document, swZ19.CPVer);
                }
            }
            else
            {
                if (erfPara.ImportSensitive)
                {
                    string extension = Path.GetExtension(erfPara.SensitiveDataPath);
                    // Path.GetExtension keeps the dot, and the comparison ignores case, so ".CPV"
                    // also matches.
                    if (extension.Equals(".cpv", StringComparison.InvariantCultureIgnoreCase))
                    {
                        CreateDefaultCp();
                        LogInfo("Copy Sensitive Data...");
                        CopyCpvSensitiveData();
                    }
                    else if (sensitiveDoc != null)
                    {
                        LogInfo("Migrating Sensitive Codeplug...");
                        UpgradeSensitiveDataCp();
                        if (erfPara.UseUserData)
                        {
                            _document?.Dispose();
                            _document = sensitiveDoc;
                        }
                        else
                        {
                            CreateDefaultCp();
                            EmptyRadioFlashUtil.CopySensitiveData(sensitiveDoc, _document);
                        }
                    }
                    else
                    {                        
                        // Sensitive import was requested but neither a .cpv file nor a sensitive
                        // document is available.
                        throw new CCustomException("Sensitive Coplug is null!");
                    }
                }
                else
                {
                    CreateDefaultCp();
                }
            }
        }

        /// <summary>
        /// Migrates in place by ref only when the document's version differs from the firmware's
        /// CPVer.
        /// </summary>
        private void UpgradeSensitiveDataCp()
        {
            if (swZ19.CPVer != sensitiveDoc.RadioInfor.Version)
            {
                logFxn($"Migrating Sensitive Codeplug to {swZ19.CPVer} ...");

                EmptyRadioFlashUtil.UpgradeCodeplug(ref sensitiveDoc, swZ19.CPVer);
            }
        }

        /// <summary>
        /// Needs _document already created, since the temporary file takes its version and model.
        /// It deletes any old temporary file, builds one holding only the sensitive data, and
        /// imports it. An invalid .cpv or a failed build imports nothing and raises no error.
        /// </summary>
        private void CopyCpvSensitiveData()
        {
            CpvHandler handler = new CpvHandler(true);
            if (handler.IsValidCpv(erfPara.SensitiveDataPath))
            {
                string tempCpv = SensitiveDataHelper.TempCpvPath(erfPara.SensitiveDataPath);
                string swVer = _document.RadioInfor.Version;
                string model = _document.RadioInfor.Model;
                if (File.Exists(tempCpv))
                {
                    File.Delete(tempCpv);
                }
                SensitiveDataHelper sensitiveDataHelper = new SensitiveDataHelper();
                if (sensitiveDataHelper.CreateNewCpvForSensitiveOnly(swVer, model, erfPara.SensitiveDataPath, tempCpv))
                {
                    handler.ImportCpv(_document, tempCpv);
                }
            }
        }

        /// <summary>
        /// Skipped when no document was prepared. Progress from the write operation goes to
        /// progressChangesHandler, not to the section reporter, and the section is then pinned at
        /// 100.
        /// </summary>
        private void WriteCodeplug()
        {
            if (_document != null)
            {
                LogInfo("------------");
                LogInfo("Writing Codeplug...");
                LogInfo("WritingCP 0%");
                AtomOperation.WriteCPAtomOp writeCP = new AtomOperation.WriteCPAtomOp(new object[] { _radio, _document, false, true, false });
                writeCP.Run(this.progressChangesHandler);
                this._progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(100, "WritingCP"));
                LogInfo("WritingCP done");
            }
        }
        #endregion

        #region WriteFlashPacks
        /// <summary>
        /// Reading ModelType can throw, and 0 is passed on in that case. The other radio properties
        /// select which packs in the firmware file fit this radio.
        /// </summary>
        private void GetFPFromSwFile(out List<PackHeader> packListFromFile)
        {
            UInt32 modelType = 0;
            try
            {
                modelType = _radio.ModelType;
            }
            catch (Exception)
            {
                modelType = 0;
            }

            Tetra.Comm.FlashPack.FPHelper.FPHelper.ReadLanguagePacksFromFile(erfPara.FwPathName, out packListFromFile, _radio.RadioVersion, _radio.ByteOrder, modelType, _radio.HwID, _radio.HwConfigString);
        }

        /// <summary>
        /// Reads the packs on the radio and in the firmware file and merges them into candidates.
        /// It then keeps, for each selected language that is not blank, the first candidate whose
        /// description equals the trimmed name. The radio default language is always added to the
        /// selection, and names with no pack are skipped. If nothing matches, nothing is written
        /// but "done" is still logged.
        /// </summary>
        private void WriteFlashPacks()
        {
            LogInfo("------------");
            LogInfo("Writing Languages...");
            List<string> lanSelList = new List<string>();
        
                List<PackHeader> packsToWrite = new List<PackHeader>();
            List<PackHeader> packListOnRadio = new List<PackHeader>();
            List<PackHeader> packListFromFile = new List<PackHeader>();
            PackHeader progPackTmp;
            //read all packs from radio
            RadioUtilFactory.Instance.ReadLanPacksInfo(_radio, out packListOnRadio, out progPackTmp);
            //get all packs that can be written from swFile
            GetFPFromSwFile(out packListFromFile);
            //get packs that can be written by merging two PackList
            Tetra.Comm.FlashPack.FPHelper.FPHelper.MergePackHeaders(packListOnRadio, packListFromFile, out packsToWrite);
            lanSelList = LanguagesOptions.DefaultSelLanList;
            if (!lanSelList.Contains(CommConstants.RADIO_DEFAULT_LANGUAGE))
            {
                lanSelList.Add(CommConstants.RADIO_DEFAULT_LANGUAGE);
            }

            List<PackHeader> tmpPackListToWrite = new List<PackHeader>();
            tmpPackListToWrite.Clear();

            foreach (string lanName in lanSelList)
            {
                if (!string.IsNullOrWhiteSpace(lanName))
                {
                    // Add selected languages
                    PackHeader pakHead = packsToWrite.Find(it => FPBase.GetPackDescription(it.packid) == lanName.Trim());
                    if (pakHead != null)
                    {
                        tmpPackListToWrite.Add(pakHead);
                    }
                }
            }
            if (tmpPackListToWrite != null && tmpPackListToWrite.Count > 0)
            {
                LogInfo("WritingLanguages 0%");
                RadioUtilFactory.Instance.WriteRadioLP(_radio, tmpPackListToWrite, erfPara.FwPathName, _progressProcessor);
                this._progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(100, "WritingLanguages"));
            }
            LogInfo("Writing Languages done");
        }
        #endregion //WriteFlashPacks

        #region WriteImageToRadio

        /// <summary>
        /// Writes an image file through the factory with progress callbacks, then pins the section
        /// at 100.
        /// </summary>
        private void WriteImageToRadio(string imagePath)
        {
            LogInfo("WriteImage 0%");

            RadioUtilFactory.Instance.WriteFlashImage(_radio, imagePath, this._progressProcessor.ReportSectionProgress);

            this._progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(100, "WriteImage"));

            LogInfo("WriteImage Done");
        }

        /// <summary>
        /// Subscribes to the radio's own progress only for this write and unsubscribes in finally,
        /// so a later write does not report twice.
        /// </summary>
        private void WriteImageToRadio(MemoryImage image)
        {
            try
            {
                LogInfo("WriteImage 0%");
                
                _radio.ProgressChanged += this._progressProcessor.ReportSectionProgress;

                _radio.WriteImage(image);

                this._progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(100, "WriteImage"));

                LogInfo("WriteImage Done");
            }
            finally
            {
                _radio.ProgressChanged -= this._progressProcessor.ReportSectionProgress;
            }
        }

        #endregion //WriteImageToRadio

        #region WriteAdditionalImages

        /// <summary>
        /// A null list writes nothing. Paths are written in list order.
        /// </summary>
        private void WriteAdditionalImages()
        {
            if (erfPara.AdditionalImagePath == null)
            {
                return;
            }
            foreach (string path in erfPara.AdditionalImagePath)
            {
                LogInfo("------------");
                LogInfo("Writing Specified Additional Image: " + path);
                WriteImageToRadio(path);
            }
        }

        #endregion //WriteAdditionalImages

        #endregion //AtomicOps

        #region Task Method

        /// <summary>
        /// Runs the whole flash on a worker thread. A null parameter object throws before the try
        /// block, so it propagates. Any later failure is logged and stored in e.Result instead of
        /// rethrown, so a BackgroundWorker reports completion without an Error and the caller must
        /// inspect Result.
        /// </summary>
        public void OnDoWork(object sender, DoWorkEventArgs e)
        {
            if (erfPara == null)
            {
                throw new CCustomException("Parameter is null!");
            }

            try
            {
                DateTime dtStart = DateTime.UtcNow;

                ResourceServiceSingleton.ResetCurrentThreadCulture();

                _progressProcessor = new ProgressProcessor(CostTime4EmptyRadioFlash);
                this._progressProcessor.ProgressChanged += this.progressChangesHandler;

                // make cancel is enable      
               SendTaskCommand("ENABLE_CANCEL");

               IniZ19Info();     
                RemoveRs232Radio();

                DownloadFactoryUpstartKernel();
                this._progressProcessor.MoveToNextSection();

                SendTaskCommand("DISABLE_CANCEL");
                DetectRs232Radio();
                this._progressProcessor.MoveToNextSection();

               DetectRadioViaUSB();
                this._progressProcessor.MoveToNextSection();

                // Stops before any flash change when no hardware configuration exists for the
                // radio's HwID.
                if (Tetra.Comm.Utility.CommUtil.GetHwIDConfig(_radio.HwID) == null)
                {
                     throw new CCustomException(string.Format("Radio with HWID={0} is not supported by current version CPS", _radio.HwID));
                }

                 // This call is made only when the radio's PwdAuthState is not NotNecessary.
                 if (_radio.PwdAuthState != RadioPwdAuthState.NotNecessary)
                {
                    _radio.Ar(CpaClass.Gup(_radio.ARP), false);
                }

                // The codeplug is prepared while this radio's scheduler resources are held.
                using (TaskRunner runner = new TaskRunner(_radio?.CpuID, 192, MemoryManagement.SchedulerSingleton.Instance))
                {
                    runner.WaitForResources();
                    // code plug operations
                    CodeplugOperation();
                }
                this._progressProcessor.MoveToNextSection();

                SendTaskCommand("DISABLE_CANCEL");
                EraseRadio();
                this._progressProcessor.MoveToNextSection();
				DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, false, true, InfoUpdateSource.User);

                WriteHwComponent();
                this._progressProcessor.MoveToNextSection();

                WriteBootLoader();
                this._progressProcessor.MoveToNextSection();

                WriteFirmware();
                this._progressProcessor.MoveToNextSection();

                WriteCodeplug();
                this._progressProcessor.MoveToNextSection();

                // update device info
                DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);

                // Made unconditionally after the codeplug write and device info reset, before
                // language packs are written.
                _radio.Ar(CpaClass.Gup(_radio.ARP), false);

                WriteFlashPacks();
                this._progressProcessor.MoveToNextSection();

                WriteAdditionalImages();

                this._progressProcessor.ReportEnd(sender, string.Empty);

                RadioUtilFactory.Instance.CleanCorruptedFlag(_radio);

                // Duration makes the span non-negative, and the colons are escaped because the
                // custom TimeSpan format needs them. For example, 75 seconds prints as 00:01:15.
                TimeSpan runTime = default(TimeSpan);
                runTime = DateTime.UtcNow - dtStart;
                LogInfo("------------");
                LogInfo(string.Format("Operation successed! Total time elapsed {0} ", runTime.Duration().ToString("hh\\:mm\\:ss")));
            }
            catch (Exception ex)
            {
                logFxn($"Operation encountered Exception! {(string.IsNullOrEmpty(ex.Message) ? "" : ex.Message)} ");
                if (ex.InnerException!=null && !string.IsNullOrEmpty(ex.InnerException.Message))
                {
                    logFxn($"Operation encountered Exception! {ex.InnerException.Message} ");
                }
                string errorMessage = string.Empty;
                if (ex != null)
                {
                    // Custom exceptions are shown through the language resource entry for their
                    // ErrorCode, and other exceptions show their raw message.
                    CCustomException customException = ex as CCustomException;
                    if (customException != null)
                    {
                        errorMessage = $"Operation Failed.{ResourceServiceSingleton.LanguageResource().GetString(customException.ErrorCode)}";
                    }
                    else
                    {
                        errorMessage = $"Operation Failed.{ex.Message}";
                    }
                }
                else
                {
                    errorMessage = $"Operation Failed.";                    
                }
                logFxn(errorMessage);
                e.Result = ex;
            }
            finally
            {
                // Releases the radio after both success and failure. Every exception here is
                // swallowed so cleanup cannot replace the outcome already logged. The document is
                // disposed inside this radio check.
                if (_radio != null)
                {
                    try
                    {
                        _radio.Dr();
                        Thread.Sleep(50);
                        DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, false, true, InfoUpdateSource.User);
                        DeviceManagerSingleton.Instance.DisconnectRadio(_radio);
                        this._radio = null;                        
                        _document?.Dispose();
                    }
                    catch
                    {
                    } 
                }
            }
        }

        /// <summary>
        /// Closes the boot serial port if it is open, then releases the radio the same way
        /// OnDoWork's finally block does, but leaves the document alone.
        /// </summary>
        public void CancelTask(object sender, EventArgs e)
        {
            if (myUART != null && myUART.IsOpen)
            {
                myUART.Close();
            }

            if (_radio != null)
            {
                _radio.Dr();
                Thread.Sleep(50);

                DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, false, true, InfoUpdateSource.User);
                DeviceManagerSingleton.Instance.DisconnectRadio(_radio);
                this._radio = null;
            }
        }
        #endregion

        #region DetectRadioViaUSB

        /// <summary>
        /// Runs only with SwitchToUsb. It drops the serial registration, sends SWITCH_USB to the
        /// host, and sets NeedCheckUSBAck during a wait of up to five minutes for the same CPU id
        /// to attach in boot ROM mode. It then connects to that id. A timeout or a null connection
        /// throws, and the finally block unsubscribes and clears the flag.
        /// </summary>
        private void DetectRadioViaUSB()
        {
            if (!erfPara.SwitchToUsb)
            {
                return;
            }

            // removing Uart radio, leave the radio and prepare for usb
            RemoveRs232Radio();

            LogInfo("------------");
            SendTaskCommand("SWITCH_USB");

            try
            {
                TetraUtil.NeedCheckUSBAck = true;
                _radio = null;

                usbRadioAttachEvent.Reset();

                DeviceManagerSingleton.Instance.DeviceChangedEvent += Instance_DeviceChangedEmptyRadioFlashSwitchUSB;

                Thread.Sleep(100);

                if (!usbRadioAttachEvent.WaitOne(new TimeSpan(0, 5, 0)))
                {
                    throw new CCustomException("CPS could not detect the radio on USB port during 5 minutes!");
                }

                _radio = DeviceManagerSingleton.Instance.ConnectRadio(rs232RadioCpuId, -1);
                if (_radio != null)
                {
                    logFxn(string.Format("Radio detected! cpuId:{0}", _radio.CpuID));
                }
                else
                {
                    throw new CCustomException("No corresponding radio detected on USB port!");
                }
            }
            finally
            {
                DeviceManagerSingleton.Instance.DeviceChangedEvent -= Instance_DeviceChangedEmptyRadioFlashSwitchUSB;
                TetraUtil.NeedCheckUSBAck = false;
            }
        }

        /// <summary>
        /// Matches the first hardware entry by exact CPU id equality with the id captured on the
        /// serial line, and ignores any other radio.
        /// </summary>
        private void Instance_DeviceChangedEmptyRadioFlashSwitchUSB(object sender, DeviceChangedEventArgs e)
        {
            if (e.AttachType != DeviceEventType.Attach || e.HwInfoList.Count == 0)
            {
                return;
            }

            if (e.HwInfoList[0].Value.DeviceMode != DeviceMode.BootRomMode)
            {
                return;
            }

            if (e.HwInfoList[0].Key.Equals(rs232RadioCpuId))
            {
                usbRadioAttachEvent.Set();
            }
        }
        #endregion

		#region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }
        /// <summary>
        /// Closes and disposes the port only if it is still open, and disposes both events. The
        /// radio is not released here; CancelTask and OnDoWork handle that.
        /// </summary>
        protected virtual void Dispose(bool disposing)

        {
            if (disposing)
            {
                if (myUART != null && myUART.IsOpen)
                {
                    myUART.Close();
                    myUART.Dispose();
                }

                if (usbRadioAttachEvent != null)
                {
                    usbRadioAttachEvent.Dispose();
                }

                if (rs232RadioAttachEvent != null)
                {
                    rs232RadioAttachEvent.Dispose();
                }
            }
        }

		#endregion
	}
}
