using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Task command event arguments to be used with the TaskCommand event. 
    /// </summary>
    [Serializable]
    public class TaskCommandEventArgs : EventArgs
    {
        /// <summary>
        /// Create and initialize an instance of TaskCommandEventArgs.
        /// </summary>
        /// <param name="taskCmd">Task command string.</param>
        public TaskCommandEventArgs(string taskCmd)
        {
            // The command string is stored as given, with no check, so a null or empty command is
            // kept and reaches every handler unchanged; handlers must test for it before
            // comparing.
            this.TaskCommand = taskCmd;   
        }

        #region Properties

        /// <summary>
        /// Task command that caused the event.
        /// </summary>
        public string TaskCommand
        {
            // The value is read from a compiler-generated backing field, which is also what the
            // Serializable attribute carries when the arguments are serialized.
            get;
            // The setter is public, so any handler can replace the command after the event is
            // raised. All subscribers receive the same instance, so a later handler sees whatever
            // an earlier one wrote, and the raiser can read the final value back once the
            // invocation returns. Keep the setter public if any caller relies on that write-back;
            // making it private or init-only would break such handlers at compile time.
            set;
            
        }
        #endregion

    }

    /// <summary>
    /// Parameter for Empty and Flash
    /// </summary>
    [Serializable]
    public class EmptyRadioFlashPara
    {
        #region property
        /// <summary>
        /// Factory Upstart Kernel Path
        /// </summary>
        public string FactoryUpstartKernelPathName { get; set; }
        /// <summary>
        /// HW Component Path
        /// </summary>
        public string HwComponentPathName { get; set; }
        /// <summary>
        /// BL2 Path
        /// </summary>
        public string BL2PathName { get; set; }
        /// <summary>
        /// BL2B Path
        /// </summary>
        public string BL2BPathName { get; set; }
        /// <summary>
        /// BL3 Path
        /// </summary>
        public string BL3PathName { get; set; }
        /// <summary>
        /// UK Path
        /// </summary>
        public string UKPathName { get; set; }
        /// <summary>
        /// Flashstrap Path
        /// </summary>
        public string FlashstrapPathName { get; set; }
        /// <summary>
        /// FW Path
        /// </summary>
        public string FwPathName { get; set; }
        /// <summary>
        /// COM Port
        /// </summary>
        public string ComPortName { get; set; }
        /// <summary>
        /// Senitive Data Path
        /// </summary>
        public string SensitiveDataPath { get; set; }
        /// <summary>
        /// Backup Codeplug Folder
        /// </summary>
        public string BackupCodeplugFolder { get; set; }
        /// <summary>
        /// Radio Model
        /// </summary>
        public string RadioModel { get; set; }

        /// <summary>
        /// The filename of the hardware component used to start Main Flash
        /// </summary>
        public string HwComponentFileName { get; set; }

        /// <summary>
        /// Flag to search Backup Folder
        /// </summary>
        public bool SearchBackupFolder { get; set; }
        /// <summary>
        /// Flag to Import Sensitive
        /// </summary>
        public bool ImportSensitive { get; set; }
        /// <summary>
        /// Flag to Force Hw Component
        /// </summary>
        public bool ForceHwComponent { get; set; }
        /// <summary>
        /// Flag to Use User Data
        /// </summary>
        public bool UseUserData { get; set; }
        /// <summary>
        /// Flag to Switch to USB
        /// </summary>
        public bool SwitchToUsb { get; set; }
        /// <summary>
        /// Flag to Wait for BootMe
        /// </summary>
        public bool WaitForBootMe { get; set; }
        /// <summary>
        /// Additional Images Path
        /// </summary>
        public IList<string> AdditionalImagePath { get; set; }
        /// <summary>
        /// Sensitive Document
        /// </summary>
        public IDLDocument SenstiveDoc { get; set; }
        #endregion

    }
}
