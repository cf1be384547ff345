/*
 * Carries out general-operation commands against an in-memory simulated radio and returns the
 * result object expected for each command code. Run handles the password, key, FDT, radio and
 * repeater codes itself and hands every other code to AtCommand, which first parses the radio's
 * mode and lets most commands act only in Normal mode. All state lives on the SimulatedRadio
 * (keys, files, FDT entries, mode, partition health), and mode changes go through the service's
 * SwitchMode. A code that neither switch knows ends in a SimulatedRadioException carrying
 * NOT_SUPPORT_ERROR.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Stubs.DeviceService;
using Tetra.Comm.Interfaces;

namespace Tetra.Comm.CccProxy
{
    /// <summary>
    /// The GeneralOperation commands on a simulated radio: input and result are the objects
    /// DeviceProxy serializes for each TetraGeneralCommandCode.
    /// </summary>
    internal static class SimulatedGeneralCommand
    {
        /// <summary>
        /// Key into radio.Files for the DMS data; AT_GET_DMS reads it and AT_ERASE_DMS removes it.
        /// </summary>
        private const string DmsFile = "dms";

        /// <summary>
        /// The input must already have the type cast for its code, or the cast throws
        /// InvalidCastException; commands with nothing to report return null.
        /// </summary>
        public static object Run(SimulatedDeviceService service, SimulatedRadio radio, TetraGeneralCommandCode code, object input)
        {
            switch (code)
            {
                #region Password
                case TetraGeneralCommandCode.ACCESS_REQUEST:
                    radio.Authenticate((byte[])input);
                    return null;
                case TetraGeneralCommandCode.DENY_REQUEST:
                    radio.Deauthenticate();
                    return null;
                case TetraGeneralCommandCode.SET_PASSWD:
                    SetPasswdParam passwd = (SetPasswdParam)input;
                    radio.ChangePassword(passwd.Passwd, passwd.OldPasswd);
                    return null;
                case TetraGeneralCommandCode.GET_SBEP_STATUS:
                    // Returned as a boxed byte, 1 when authenticated and 0 otherwise.
                    return radio.Authenticated ? (byte)1 : (byte)0;
                #endregion

                #region Keys and FDT
                case TetraGeneralCommandCode.READ_KEYS:
                    return ReadKeys(radio);
                case TetraGeneralCommandCode.WRITE_KEYS:
                    // Each unit's data is cloned, so later changes to the caller's image do not
                    // reach radio.Keys; addresses already stored are overwritten and the other
                    // keys are kept.
                    foreach (IMemoryUnit unit in (MemoryImage)input)
                    {
                        radio.Keys[unit.Address] = (byte[])unit.Data.Clone();
                    }
                    return null;
                case TetraGeneralCommandCode.ERASE_KEYS:
                    radio.Keys.Clear();
                    return null;
                // Both codes share one path, and the completion flag passed to SetFdt is true only
                // for END_UPDATE_FDT.
                case TetraGeneralCommandCode.BEGIN_UPDATE_FDT:
                case TetraGeneralCommandCode.END_UPDATE_FDT:
                    FDTParameters fdt = (FDTParameters)input;
                    radio.SetFdt(fdt.Type.ToString(), fdt.Version, fdt.ModelType, fdt.Info, code == TetraGeneralCommandCode.END_UPDATE_FDT);
                    return null;
                case TetraGeneralCommandCode.MIGRATE_FDT:
                    MigrateFDTPatrameters migrate = (MigrateFDTPatrameters)input;
                    // Migration keeps the info field (index 2) of the existing codeplug entry, or
                    // an empty string if there is none, and writes the entry as complete with the
                    // destination version and model.
                    string[] entry = radio.GetFdt(FDTType.FDT_TYPE_CODEPLUG.ToString());
                    radio.SetFdt(FDTType.FDT_TYPE_CODEPLUG.ToString(), migrate.DstCPVersion, migrate.DstModelType, entry == null ? string.Empty : entry[2], true);
                    return null;
                case TetraGeneralCommandCode.TEST_FDT_COMMAND:
                    return TestFdt(radio, (TestFDTCmdInfo)input);
                case TetraGeneralCommandCode.CLEAN_CORRUPTED_FLAG:
                    // Bit 0 of PartitionHealth is the flag these two codes change: health 3
                    // becomes 2 on clean, while set leaves 3 as it is, so SetPartitionHealth sees
                    // no change.
                    SetPartitionHealth(service, radio, radio.PartitionHealth & ~1);
                    return null;
                case TetraGeneralCommandCode.SET_CORRUPTED_FLAG:
                    SetPartitionHealth(service, radio, radio.PartitionHealth | 1);
                    return null;
                #endregion

                #region Radio
                case TetraGeneralCommandCode.SWITCHMODE_NO_WAIT:
                    // The DeviceMode's name is passed, the same string form the radio's Mode
                    // holds.
                    service.SwitchMode(radio.RadioId, ((DeviceMode)input).ToString());
                    return null;
                case TetraGeneralCommandCode.GET_GEMSTONE_PLATFORM_INFO:
                    // A copy is returned, so the caller cannot alter the radio's own dictionary.
                    return new Dictionary<string, string>(radio.PlatformInfo);
                case TetraGeneralCommandCode.FLASH_REGION_OPERATION:
                    return FlashRegion(radio, (FlashRegionOperation)input);
                #endregion

                #region Repeater / RP
                case TetraGeneralCommandCode.GET_RP_VERSION:
                    return new RPVersionInfo { OperationResult = CommRC.SUCCESS, MobileTransFwVersion = radio.SoftwareVersion };
                // Always answers SUCCESS and changes nothing.
                case TetraGeneralCommandCode.VERIFICATION_REQUEST_REPLY:
                    return CommRC.SUCCESS;
                case TetraGeneralCommandCode.STATUS_INDICATION:
                    return new RPStatusIndicationInfo
                    {
                        OperationResult = CommRC.SUCCESS, DevMode = Mode(radio), TerminalId = radio.Tei,
                        Status = RPTerminalStatus.VPSNREGISTER, IsMRC = false,
                    };
                case TetraGeneralCommandCode.GET_TERMINAL_ID:
                    return new RPTerminalIDInfo
                    {
                        OperationResult = CommRC.SUCCESS, CpuID = radio.CpuId, PairedCpuID = string.Empty,
                        ChSN = string.Empty, ChDieID = string.Empty, TermianlType = RPTerminalType.IP,
                    };
                case TetraGeneralCommandCode.GET_MULTI_ID:
                    RPMultipleUnit self = new RPMultipleUnit { CpuID = radio.CpuId, UnitType = TetraRadioType.Radio };
                    return new RPMultipleId { ReturnCode = CommRC.SUCCESS, IdList = new List<RPMultipleUnit> { self } };
                #endregion

                // Every code not handled above, AT or not, falls through to AtCommand.
                default:
                    return AtCommand(service, radio, code, input);
            }
        }

        /// <summary>A radio whose partition health changes restarts in its mode and is announced with the new health.</summary>
        private static void SetPartitionHealth(SimulatedDeviceService service, SimulatedRadio radio, int health)
        {
            // Only a real change switches mode, so repeating a set or clean does not restart the
            // radio; SwitchMode is given the radio's current mode.
            if (radio.PartitionHealth != health)
            {
                radio.PartitionHealth = health;
                service.SwitchMode(radio.RadioId, radio.Mode);
            }
        }

        /// <summary>The AT commands; a radio outside normal mode answers DEVICE_MODE_ERROR.</summary>
        private static object AtCommand(SimulatedDeviceService service, SimulatedRadio radio, TetraGeneralCommandCode code, object input)
        {
            // Most AT answers carry rc as their result, but AT_GET_DEVICE_MODE always reports
            // SUCCESS because it only reports the mode.
            CommRC rc = Mode(radio) == DeviceMode.Normal ? CommRC.SUCCESS : CommRC.DEVICE_MODE_ERROR;
            bool ok = rc == CommRC.SUCCESS;
            switch (code)
            {
                case TetraGeneralCommandCode.AT_RESET_RADIO:
                    if (ok)
                    {
                        // A reset in Normal mode moves the radio to ProgMode through the service;
                        // outside Normal mode nothing happens and DEVICE_MODE_ERROR is returned.
                        service.SwitchMode(radio.RadioId, DeviceMode.ProgMode.ToString());
                    }
                    return rc;
                case TetraGeneralCommandCode.AT_GET_DEVICE_MODE:
                    return new ATDeviceMode { OperationResult = CommRC.SUCCESS, DevMode = Mode(radio) };
                case TetraGeneralCommandCode.AT_SET_RP_STATE:
                    if (ok)
                    {
                        // The mode is written straight to radio.Mode rather than through
                        // service.SwitchMode.
                        radio.Mode = ((RPDeivceState)input).Mode.ToString();
                    }
                    return rc;
                case TetraGeneralCommandCode.AT_BATTERY_STATUS:
                    // BCS is fixed at 0, and the fields are filled even when rc is an error.
                    return new BatteryStatus { OperationResult = rc, BCS = 0, BCL = radio.BatteryLevel };
                case TetraGeneralCommandCode.AT_READ_EMERGENCY_STATUS:
                    return new ATEmergencyStatus { OperationResult = rc, InEmergency = radio.InEmergency };
                case TetraGeneralCommandCode.AT_READ_RADIO_MANU_INFO:
                    RadioManuInfo manu = new RadioManuInfo { Manufacturer = "Simulated", Model = radio.ModelNumber, Revision = radio.SoftwareVersion, SerialNumber = radio.SerialNumber };
                    return new ATRadioManuInfo { OperationResult = rc, RadioATInfo = manu };
                case TetraGeneralCommandCode.AT_EXECUTE_CUST_CMD:
                    // Reply is null both outside Normal mode and for an unknown command, so either
                    // case answers NOT_SUPPORT_ERROR with the text "ERROR".
                    string reply = ok ? Reply(radio, (string)input) : null;
                    return new CustomerATMsg { OperationResult = reply == null ? CommRC.NOT_SUPPORT_ERROR : rc, CustomerMsg = reply ?? "ERROR" };
                case TetraGeneralCommandCode.AT_GET_DMS:
                    // A mode error is reported here as PWD_VERIFY_FAIL as well; with a correct
                    // code but no DMS file the result is SUCCESS with an empty message.
                    bool codeOk = ok && (string)input == radio.DmsAccessCode;
                    byte[] dms;
                    radio.Files.TryGetValue(DmsFile, out dms);
                    return new CustomerATMsg
                    {
                        OperationResult = codeOk ? CommRC.SUCCESS : CommRC.PWD_VERIFY_FAIL,
                        CustomerMsg = codeOk && dms != null ? Encoding.UTF8.GetString(dms) : string.Empty,
                    };
                case TetraGeneralCommandCode.AT_ERASE_DMS:
                    // Outside Normal mode the answer is DEVICE_MODE_ERROR, and in Normal mode a
                    // wrong code gives PWD_VERIFY_FAIL; with a correct code the answer is SUCCESS
                    // even if no DMS file exists.
                    if (!ok || (string)input != radio.DmsAccessCode)
                    {
                        return ok ? CommRC.PWD_VERIFY_FAIL : rc;
                    }
                    radio.Files.Remove(DmsFile);
                    return CommRC.SUCCESS;
                case TetraGeneralCommandCode.AT_CHANGE_DMS_CODE:
                    ATChangeDMSCodeInfo change = (ATChangeDMSCodeInfo)input;
                    // DefaultAccessCode must equal the current code before AccessCode replaces it.
                    if (!ok || change.DefaultAccessCode != radio.DmsAccessCode)
                    {
                        return ok ? CommRC.PWD_VERIFY_FAIL : rc;
                    }
                    radio.DmsAccessCode = change.AccessCode;
                    return CommRC.SUCCESS;
                case TetraGeneralCommandCode.AT_RETRIEVE_MOBILITY_LOG:
                    // The three log commands differ only in the radio.Files key they read.
                    return Log(radio, "log/mobility", rc);
                case TetraGeneralCommandCode.AT_RETRIEVE_SDS_MSG:
                    return Log(radio, "log/sds", rc);
                case TetraGeneralCommandCode.AT_RETRIEVE_ARCHIVED_CALLOUT:
                    return Log(radio, "log/callout", rc);
                default:
                    throw new SimulatedRadioException(CommRC.NOT_SUPPORT_ERROR.ToString(), "The simulated radio does not support " + code);
            }
        }

        private static DeviceMode Mode(SimulatedRadio radio)
        {
            DeviceMode mode;
            // Parsing ignores case, so "normal" maps to Normal; a null or unknown string gives
            // Unknown, which AtCommand treats as outside Normal mode.
            return Enum.TryParse(radio.Mode, true, out mode) ? mode : DeviceMode.Unknown;
        }

        /// <summary>Answers of the identification AT commands; null for any other command.</summary>
        private static string Reply(SimulatedRadio radio, string command)
        {
            // Null becomes empty, and the text is trimmed and upper-cased, so " at+cgmr " matches
            // "AT+CGMR".
            switch ((command ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "AT":
                    return "OK";
                case "AT+CGSN":
                    return radio.Esn;
                case "AT+CGMR":
                    return radio.SoftwareVersion;
                case "AT+CGMM":
                    return radio.ModelNumber;
                case "AT+CNUM":
                    return radio.Issi.ToString();
                default:
                    return null;
            }
        }

        private static ATRetriveLogData Log(SimulatedRadio radio, string file, CommRC rc)
        {
            byte[] data;
            radio.Files.TryGetValue(file, out data);
            // With SUCCESS, a missing log file gives an empty array; with any error, LogData is
            // null.
            return new ATRetriveLogData { OperationResult = rc, LogData = rc == CommRC.SUCCESS ? (data ?? new byte[0]) : null };
        }

        private static MemoryImage ReadKeys(SimulatedRadio radio)
        {
            // A radio with no keys yields null rather than an empty image.
            if (radio.Keys.Count == 0)
            {
                return null;
            }
            MemoryImage image = new MemoryImage();
            foreach (KeyValuePair<uint, byte[]> key in radio.Keys)
            {
                FlashMemoryUnit unit = new FlashMemoryUnit();
                unit.ChargeUnit(key.Key, key.Value);
                image.AddItem(unit);
            }
            return image;
        }

        /// <summary>read shows an entry; any other command writes it (ready when the command says so).</summary>
        private static string TestFdt(SimulatedRadio radio, TestFDTCmdInfo cmd)
        {
            // Commands match by case-insensitive substring, so "Read" and "readall" both read, and
            // a command containing "read" never writes.
            string command = (cmd._fdtCmd ?? string.Empty).ToLowerInvariant();
            if (command.Contains("read"))
            {
                string[] entry = radio.GetFdt(cmd._fdtType);
                // The entry fields are version, model, info and a ready flag, where "1" shows as
                // ready and any other value as updating.
                return entry == null ? cmd._fdtType + ": not present"
                    : string.Format("{0}: version {1}, model {2}, info {3}, {4}", cmd._fdtType, entry[0], entry[1], entry[2], entry[3] == "1" ? "ready" : "updating");
            }
            // A non-empty _forceCpVer replaces _unitVersion, the info field is cleared, and the
            // entry is complete only if the command contains "ready" or "init".
            radio.SetFdt(cmd._fdtType, string.IsNullOrEmpty(cmd._forceCpVer) ? cmd._unitVersion : cmd._forceCpVer, cmd._modelType, string.Empty, command.Contains("ready") || command.Contains("init"));
            return cmd._fdtType + ": " + cmd._fdtCmd + " done";
        }

        /// <summary>Backs the firmware region up to a file, or restores it from one.</summary>
        private static FlashRegionOperation FlashRegion(SimulatedRadio radio, FlashRegionOperation op)
        {
            if (op.OperationType == FlashOperationType.Backup)
            {
                // The backup goes to the temp folder as CpuId_RegionType.bin, overwriting any
                // earlier backup of that region, and holds the bytes from address 0 up to
                // CodeplugAddress.
                op.FilePathForOperation = Path.Combine(Path.GetTempPath(), radio.CpuId + "_" + op.RegionType + ".bin");
                File.WriteAllBytes(op.FilePathForOperation, radio.Read(0, radio.CodeplugAddress));
                op.OperationResult = true;
                op.ErrorReason = CommRC.SUCCESS;
            }
            else if (File.Exists(op.FilePathForOperation) && new FileInfo(op.FilePathForOperation).Length <= radio.CodeplugAddress)
            {
                // A restore runs only when the file exists and is no longer than CodeplugAddress,
                // so writing from address 0 cannot go past that address.
                radio.Write(0, File.ReadAllBytes(op.FilePathForOperation));
                op.OperationResult = true;
                op.ErrorReason = CommRC.SUCCESS;
            }
            else
            {
                // A missing file, a null path or an oversized file all end here as INVALID_INPUT.
                op.OperationResult = false;
                op.ErrorReason = CommRC.INVALID_INPUT;
            }
            // The same operation object that came in is updated and returned.
            return op;
        }
    }
}
