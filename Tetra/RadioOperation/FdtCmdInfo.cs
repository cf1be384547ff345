/*
 * Radio info item that holds an FDT command, an FDT unit type and a few plain values: model type,
 * unit version, forced codeplug version and a result text. The enum-typed properties store the raw
 * values. The string properties translate through the two static tables, which pair each enum
 * value with a display text. Text-to-enum lookups fall back to the first table entry when nothing
 * matches, and so do enum-to-text lookups. IsSelected is the only property that raises a change
 * notification.
 */
using System;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;
using System.Diagnostics.CodeAnalysis;

namespace Tetra.RadioOperation
{    public class FdtCmdInfo : RadioInfoBase
    {

        /// <summary>
        /// Backed by _ForceSelected, which starts false, and overrides the base selection state.
        /// </summary>
        public override bool IsSelected
        {
            get
            {
                return _ForceSelected;
            }

            set
            {
                // Raises PropertyChanged only on a real change, so assigning the current value
                // again notifies nobody.
                if (_ForceSelected != value)
                {
                    _ForceSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        #region Definition for FDT_CMD
        /// <summary>
        /// Pairs an FDT command with the text shown for it; FdtCmdTable holds these pairs.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public struct FdtCmd_String
        {
            [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
            public FDT_CMD _fdtCmd;
            [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
            public string _strValue;
            public FdtCmd_String(FDT_CMD fdtCmd, string strValue)
            {
                _fdtCmd = fdtCmd;
                _strValue = strValue;
            }
        }
        /// <summary>
        /// Entry order matters: index 0 (FDT_READ, "Read FDT") is the fallback for both conversion
        /// directions.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2105:ArrayFieldsShouldNotBeReadOnly")]
         public static readonly FdtCmd_String[] FdtCmdTable = { new FdtCmd_String(FDT_CMD.FDT_READ, "Read FDT"), 
                                                                new FdtCmd_String(FDT_CMD.FDT_WRITE_UPDATED, "Write Updated State"), 
                                                                new FdtCmd_String(FDT_CMD.FDT_WRITE_READY, "Write Ready State"),
                                                                new FdtCmd_String(FDT_CMD.FDT_INITIALIZE, "Initialize FDT") };

        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public struct FdtType_String
        {
            [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
            public FDTType _fdtType;
            [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
            public string _strValue;
            public FdtType_String(FDTType fdtType, string strValue)
            {
                _fdtType = fdtType;
                _strValue = strValue;
            }
        }

        /// <summary>
        /// Index 0 (ULTRA_LIGHT, "FDT") is the fallback for both conversion directions, so unknown
        /// text reads back as "FDT".
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2105:ArrayFieldsShouldNotBeReadOnly")]
        public static readonly FdtType_String[] FdtTypeTable = { new FdtType_String(FDTType.ULTRA_LIGHT, "FDT"), 
                                                                new FdtType_String(FDTType.MOTOTRBO_CODEPLUG, "Codeplug"), 
                                                                new FdtType_String(FDTType.MOTOTRBO_SW, "Software"),
                                                                new FdtType_String(FDTType.MOTOTRBO_SW_UNPACKED, "Flash Pack"),
                                                                new FdtType_String(FDTType.MOTOTRBO_FL, "Flashstrap"),
                                                                new FdtType_String(FDTType.LOGGING_DATA, "LoggingData") };
        #endregion

        #region Private Methods
        /// <summary>
        /// Scans the table in order using exact, case-sensitive string equality: "Read FDT" maps to
        /// FDT_READ, but "read fdt" does not match.
        /// </summary>
        private FDT_CMD ConverttoFdtCmd(string strValue)
        {
            for (int i = 0; i < FdtCmdTable.Length; i++)
            {
                if (strValue == FdtCmdTable[i]._strValue)
                    return FdtCmdTable[i]._fdtCmd;
            }
            // Unmatched or null text silently becomes FDT_READ rather than raising an error.
            return FDT_CMD.FDT_READ;
        }

        /// <summary>
        /// Example: "Flash Pack" gives MOTOTRBO_SW_UNPACKED, while "Flashpack" or null falls
        /// through to ULTRA_LIGHT.
        /// </summary>
        private FDTType ConvertToFdtType(string strValue)
        {
            for (int i = 0; i < FdtTypeTable.Length; i++)
            {
                if (strValue == FdtTypeTable[i]._strValue)
                    return FdtTypeTable[i]._fdtType;
            }
            return FDTType.ULTRA_LIGHT;
        }

        /// <summary>
        /// Reverse lookup used by the strFdtCmd getter; returns the text of the first entry with an
        /// equal command.
        /// </summary>
        private string ConvertFromnFdtCmd(FDT_CMD cmd)
        {
            for (int i = 0; i < FdtCmdTable.Length; i++)
            {
                if (cmd == FdtCmdTable[i]._fdtCmd)
                    return FdtCmdTable[i]._strValue;
            }
            // An enum value missing from the table displays as "Read FDT", so the text can
            // disagree with the stored command.
            return FdtCmdTable[0]._strValue;
        }

        /// <summary>
        /// Reverse lookup used by strFdtUnit; an unlisted FDTType displays as "FDT".
        /// </summary>
        private string ConvertFromFdtType(FDTType type)
        {
            for (int i = 0; i < FdtTypeTable.Length; i++)
            {
                if (type == FdtTypeTable[i]._fdtType)
                    return FdtTypeTable[i]._strValue;
            }
            return FdtTypeTable[0]._strValue;
        }
        #endregion
        public FdtCmdInfo()
        {

        }
        /// <summary>
        /// Runs base initialization first, then resets the command and unit to the first table
        /// entries. If the base call throws, the resets are skipped.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                base.OnInitialize();
                _FdtCmd = FDT_CMD.FDT_READ;
                _FdtUnit = FDTType.ULTRA_LIGHT;
            }
            catch (Exception)
            {
            }
        }

        #region Properties
        private string _CmdResult = string.Empty;

        public FDT_CMD FdtCmd
        {
            get { return _FdtCmd; }
            set { _FdtCmd = value; }
        }

        public FDTType FdtUnit
        {
            get { return _FdtUnit; }
            set { _FdtUnit = value; }
        }
        /// <summary>
        /// Setting, then reading, text that is not in the table returns "Read FDT", not the text
        /// that was assigned.
        /// </summary>
        public string strFdtCmd
        {
            get
            {
                return ConvertFromnFdtCmd(_FdtCmd);
            }
            set
            {
                _FdtCmd = ConverttoFdtCmd(value);
            }
        }
        /// <summary>
        /// Same round trip through FdtTypeTable; for example, "Codeplug" is stored as
        /// MOTOTRBO_CODEPLUG and reads back as "Codeplug".
        /// </summary>
        public string strFdtUnit 
        {
            get
            {
                return ConvertFromFdtType(_FdtUnit);
            }
            set
            {
                _FdtUnit = ConvertToFdtType(value);
            }
        }
        /// <summary>
        /// Unlike IsSelected, changes to this property raise no PropertyChanged, so bound views are
        /// not told about new results.
        /// </summary>
        public string CmdResult
        {

            get { return _CmdResult; }
            set
            {
                if (_CmdResult != value)
                {
                    _CmdResult = value;
                }
            }
        }
        public ushort unitVersion
        { set { _unitVersion = value; } get { return _unitVersion; } }
        public ushort modelType
        { set { _ModelType = value; } get { return _ModelType; } }
        public string forceCPVer
        { set { _forceCpVer = value; } get { return _forceCpVer; } }


        private FDT_CMD _FdtCmd;
        private FDTType _FdtUnit;
        private bool _ForceSelected = false;
        private ushort _ModelType=0;
        private ushort _unitVersion=0;
        /// <summary>
        /// Default forced codeplug version text, used until forceCPVer is set.
        /// </summary>
        private string _forceCpVer = "0000";

        
        #endregion
    };
}
