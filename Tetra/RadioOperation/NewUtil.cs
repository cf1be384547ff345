using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using BELVEVEX;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using Tetra.Functional.Constants;
using Tetra.MigrationHandler;
using Tetra.Functional.Util;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// The Util Class For The Needed Methods Of TPC UGP Updater
    /// </summary>
    public static class NewUtil
    {
        /// <summary>
        /// Initialize The Wait Time For PMR Radio And Numerical Radio Switch
        /// </summary>
        public static readonly int SWITCH_WAIT_TIME = 30000;

        /// <summary>
        /// Initialize The Wait Time For No Wired Numerical Radio
        /// </summary>
        public static readonly int CONNECTION_WAIT_TIME = 30000;

        /// <summary>
        /// The Name Of Update BootLoader Meetpoint
        /// </summary>
        public static readonly string WAIT_UPDATE_BOOTLOADER = "UpdateBootloader";

        /// <summary>
        /// The Name Of CH Radio Reset Meetpoint
        /// </summary>
        public static readonly string WAIT_CH_RESET = "ChReset";

        /// <summary>
        /// The Name Of Reboot Request Meetpoint
        /// </summary>
        public static readonly string REBOOT_REQUEST = "Reboot";

        /// <summary>
        /// The Array Of The Name Of The Meet Points
        /// </summary>
        public static string[] Meet_Point_Name_Array
        {
            get { return Internal_Meet_Point_Name_Array; }
        }

        /// <summary>
        /// Initialize The Internal Meet Point Array
        /// </summary>
        private static readonly string[] Internal_Meet_Point_Name_Array = new string[] { WAIT_UPDATE_BOOTLOADER, WAIT_CH_RESET };

        /// <summary>
        /// To Determine Whether Current Device Mode Will Reject To Get RadioController
        /// </summary>
        /// <param name="devMode">The Current Device Mode</param>
        /// <param name="hwIdIsValid">Whether HardWare ID Of The Device Is Valid</param>
        /// <returns>True: The Device Will Reject To Get RadioController, False: Otherwise</returns>
        public static bool IsMeetNonProgableRadioConditions(DeviceMode devMode, bool hwIdIsValid)
        {
            // Programming and None modes both count as non-programmable, so any mode other than
            // Normal with a valid hardware ID returns true here or below.
            if (devMode == DeviceMode.Programming || devMode == DeviceMode.None)
            {
                return true;
            }

            // NewNumerical is rejected regardless of whether the hardware ID is valid.
            if (devMode == DeviceMode.NewNumerical)
            {
                return true;
            }

            // Normal mode is accepted only when the hardware ID is valid; hwIdIsValid is ignored
            // for every other mode.
            if (devMode == DeviceMode.Normal && !hwIdIsValid)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reset The Current Thread's Culture
        /// </summary>
        public static void ResetCurrentThreadCulture()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// To Determine Whether this radio can power off
        /// </summary>
        /// <param name="hwIdValid">Whether hwId is valid</param>
        /// <param name="devMode">The mode of this radio</param>
        /// <param name="pid">PID of this radio</param>
        /// <returns>True: this radio can power off, False: otherwise</returns>
        public static bool CanPowerOff(bool hwIdValid, DeviceMode devMode, string pid)
        {
            // Only programming mode can power off; pid is not read in any other mode, so a null
            // pid is allowed then.
            if (devMode != DeviceMode.ProgMode)
            {
                return false;
            }

            if (hwIdValid)
            {
                return true;
            }

            // With an invalid hardware ID only the exact PID "9010" qualifies, compared
            // case-insensitively; a null pid throws here.
            return pid.Equals("9010", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// To determine whether port name is valid.
        /// </summary>
        /// <param name="portName">port name</param>
        /// <returns>True: port name is valid, False: invalid</returns>
        public static bool PortNameIsValid(string portName)
        {
            bool ret = true;
            if (string.IsNullOrEmpty(portName))
            {
                return false;
            }

            // "COM" plus one to three digits gives a length of 4 to 6, e.g. "COM1" is 4 and
            // "COM255" is 6.
            if (portName.Length < 4 || portName.Length > 6)
            {
                return false;
            }

            // The prefix must be at index 0, so "XCOM1" fails even though it contains "COM".
            if (portName.IndexOf("COM", StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                return false;
            }

            string seq = portName.Substring(3);
            try
            {
                // Convert.ToDecimal uses the current culture and throws on non-numeric text, which
                // the catch turns into false; "COM1.5" parses, so only the range is checked.
                decimal val = Convert.ToDecimal(seq);
                if (val < 1 || val > 255)
                {
                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// To determine whether auto switch to programming mode is suppressed
        /// </summary>
        /// <param name="cpuId">CPUID</param>
        /// <returns>true: suppressed, false: otherwise</returns>
        public static bool ShouldSuppressAutoSwitchToProgMode(string cpuId)
        {
            if (string.IsNullOrEmpty(cpuId))
            {
                // An empty string is rejected with ArgumentNullException as well as null.
                throw new ArgumentNullException("cpuId");
            }

            return DeviceManagerSingleton.Instance.IsRadioDisallowToProgMode(cpuId);
        }

        /// <summary>
        /// To group radios(move same components' cpuid to one mobile combination list)
        /// </summary>
        /// <typeparam name="T"><see cref="RadioInfoBase"/></typeparam>
        /// <param name="selectedRadioInfos">inputted list</param>
        /// <param name="mobileCombinations">pure mobile combination list</param>
        /// <param name="singelRadios">pure singel radio list</param>
        public static void GroupRadios<T>(List<T> selectedRadioInfos, out List<MobileCombination> mobileCombinations,
            out List<RadioInfoBase> singelRadios) where T : RadioInfoBase
        {
            if (selectedRadioInfos == null)
            {
                throw new ArgumentNullException("selectedRadioInfos");
            }

            mobileCombinations = new List<MobileCombination>();
            singelRadios = new List<RadioInfoBase>();
            // Working copy so that grouped items can be removed without changing the caller's
            // list.
            List<RadioInfoBase> radioList = new List<RadioInfoBase>();
            foreach (var item in selectedRadioInfos)
            {
                RadioInfoBase itemBase = (RadioInfoBase)item;
                radioList.Add(itemBase);
            }

            // Device snapshot taken once; all locations are matched against this same list.
            List<CpsDeviceInfoEventArgs> deviceList = DeviceManagerSingleton.Instance.GetAllDeviceInfoList();
            List<RadioInfoBase> selectedComponets = null;
            List<CpsDeviceInfoEventArgs> allDedviceInfoList = null;
            CpsDeviceInfoEventArgs chDeviceArgs = null;
            while (radioList.Count > 0)
            {
                RadioInfoBase baseInfo = radioList[0];
                // Components match by UniqueLocation ignoring case, so one location yields one
                // group and the first item is always included, keeping the loop progressing.
                selectedComponets = radioList.FindAll(it => string.Equals(it.UniqueLocation, baseInfo.UniqueLocation, StringComparison.InvariantCultureIgnoreCase));
                allDedviceInfoList = deviceList.FindAll(it => string.Equals(it.UniqueLocation,
                    baseInfo.UniqueLocation, StringComparison.InvariantCultureIgnoreCase));
                if (selectedComponets == null || allDedviceInfoList == null)
                {
                    throw new CCustomException("Invalid Operation in NewUtil.GroupRadios");
                }

                // More than one connected device at a location makes it a mobile combination even
                // if only one of its units was selected.
                if (selectedComponets.Count > 0 && allDedviceInfoList.Count > 1)
                {
                    MobileCombination mobileCom = new MobileCombination();
                    mobileCom.SelectedComponents = selectedComponets;
                    foreach (var item in selectedComponets)
                    {
                        // Stops at the first selected unit whose hardware ID marks it as a CH
                        // radio.
                        chDeviceArgs = deviceList.Find(it => string.Equals(it.CpuID, item.CPUID, StringComparison.InvariantCultureIgnoreCase));
                        if (chDeviceArgs != null && CommUtil.IsCHRadio(chDeviceArgs.HwID))
                        {
                            mobileCom.ChRadioSelected = true;
                            break;
                        }
                    }

                    if (!mobileCom.ChRadioSelected)
                    {
                        // When no CH unit was selected, the location's CH device, if any, is
                        // recorded so a separate sync task can be created for it.
                        chDeviceArgs = allDedviceInfoList.Find(it => string.Equals(it.UniqueLocation, selectedComponets[0].UniqueLocation, StringComparison.InvariantCultureIgnoreCase) &&
                        CommUtil.IsCHRadio(it.HwID));
                        if (chDeviceArgs != null)
                        {
                            mobileCom.UnSelectedChCpuId = chDeviceArgs.CpuID;
                        }
                    }

                    mobileCombinations.Add(mobileCom);
                }
                else if (selectedComponets.Count == 1 && allDedviceInfoList.Count == 1)
                {
                    singelRadios.Add(selectedComponets[0]);
                }
                else
                {
                    throw new CCustomException("Invalid Operation in NewUtil.GroupRadios");
                }

                // Removing the whole group guarantees the while loop ends after one pass per
                // distinct location.
                foreach (var item in selectedComponets)
                {
                    radioList.Remove(item);
                }
            }
        }

        /// <summary>
        /// Schedule Refresh Task to given selected radios 
        /// </summary>
        /// <typeparam name="T"><see cref="RadioInfoBase"/></typeparam>
        /// <param name="selectedRadioInfos">selected radio info list</param>
        /// <param name="taskName">Name of task to be schedule</param>
        /// <param name="taskPairList">The pair of task and related radioInfo</param>
        public static void ScheduleRefreshTask<T>(List<T> selectedRadioInfos, string taskName,
            out List<TaskRadioInfPair> taskPairList) where T : RadioInfoBase
        {
            if (selectedRadioInfos == null)
            {
                throw new ArgumentNullException("selectedRadioInfos");
            }

            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException("taskName");
            }

            List<MobileCombination> mobileCombinations;
            List<RadioInfoBase> singelRadios;
            GroupRadios(selectedRadioInfos, out mobileCombinations, out singelRadios);

            taskPairList = new List<TaskRadioInfPair>();
            foreach (MobileCombination item in mobileCombinations)
            {
                // An unselected CH radio gets its own sync task, so it is counted as one extra
                // participant, e.g. 2 selected components without CH give 3.
                int synNumber = item.ChRadioSelected ? item.SelectedComponents.Count : item.SelectedComponents.Count + 1;
                // The sync number must be set before any task for this location is created so all
                // participants meet at the same count.
                TaskSyn.SetSynNumber(item.SelectedComponents[0].UniqueLocation, synNumber);
                if (!item.ChRadioSelected)
                {
                    TaskRadioInfPair dedicatedChSynTaskPair = new TaskRadioInfPair();
                    dedicatedChSynTaskPair.Task = CreateDedicatedChSynTask(item.UnSelectedChCpuId);                   
                    taskPairList.Add(dedicatedChSynTaskPair);
                }

                foreach (var selItem in item.SelectedComponents)
                {
                    TaskRadioInfPair taskPair = new TaskRadioInfPair();
                    taskPair.Task = CreateRefreshTask(selItem.CPUID, taskName);
                    taskPair.RadioInfo = selItem;
                    taskPairList.Add(taskPair);
                }
            }

            foreach (var item in singelRadios)
            {
                // A single radio waits only for itself, so its count is 1.
                TaskSyn.SetSynNumber(item.UniqueLocation, 1);
                TaskRadioInfPair taskPair = new TaskRadioInfPair();
                taskPair.Task = CreateRefreshTask(item.CPUID, taskName);
                taskPair.RadioInfo = item;
                taskPairList.Add(taskPair);
            }
        }

        /// <summary>
        /// To synchornize information of all paired radio infos
        /// </summary>
        /// <typeparam name="T"><see cref="RadioInfoBase"/></typeparam>
        /// <param name="allPairedComponents">All paired radio components</param>
        public static void SynPariedInfoList<T>(List<T> allPairedComponents) where T : RadioInfoBase
        {
            if (allPairedComponents == null)
            {
                throw new ArgumentNullException("allPairedComponents");
            }

            // Sorting by ordinal SortString fixes the order of every PairInfoList built below.
            allPairedComponents.Sort((x, y) =>
            {
                return string.CompareOrdinal(x.SortString, y.SortString);
            });

            RadioInfoBase chInfo = null;
            for (int i = 0; i < allPairedComponents.Count; i++)
            {
                // The first component with RadioType 1 after sorting becomes PrimeTrInfo for all
                // components; if none matches it stays null.
                if (allPairedComponents[i].RadioType == 1)
                {
                    chInfo = (RadioInfoBase)allPairedComponents[i];
                    break;
                }
            }

            foreach (T info in allPairedComponents)
            {
                if (info.PairInfoList == null)
                {
                    info.PairInfoList = new List<RadioInfoBase>();
                }
                else
                {
                    // Existing lists are cleared rather than replaced, so anyone holding the list
                    // reference sees the new pairing.
                    info.PairInfoList.Clear();
                }

                info.PrimeTrInfo = chInfo;
                foreach (T other in allPairedComponents)
                {
                    // Each component lists every other component but not itself, e.g. 3 components
                    // give each a list of 2.
                    if (!info.Equals(other))
                    {
                        info.PairInfoList.Add(other);
                    }
                }
            }
        }

        /// <summary>
        /// For specified cpu info, remove invalid MRC Suite Software
        /// </summary>
        /// <param name="cpuId">CPU ID</param>
        /// <param name="cpChoiceList">Software List</param>
        /// <param name="cpNoSwList">Codeplug list without sotware info</param>
        /// <param name="restoreInfoList">restore Info List</param>
        /// <param name="isRecovery">whether is recover mode(like mrc suite recovery, fw/os recovery, data recovery<true> or just upgrade<flase>)</param>
        public static void FliterOutInvalidMRCSuiteSw(string cpuId, List<SwInfo4Gui> cpChoiceList,
            IList<CodeplugNoSw> cpNoSwList, List<RestoreRecord> restoreInfoList, bool isRecovery)
        {
            if (string.IsNullOrEmpty(cpuId))
            {
                throw new ArgumentNullException("cpuId");
            }

            if (cpChoiceList == null)
            {
                throw new ArgumentNullException("cpChoiceList");
            }

            if (cpNoSwList == null)
            {
                throw new ArgumentNullException("cpNoSwList");
            }

            // Removal happens inside the allocator's scope because every migration check needs its
            // Radio and RadioVersion.
            using (SmartRadioAllocator smarter = new SmartRadioAllocator(cpuId))
            {
                // MRC Suite Codeplug which can not be write into terminal should be removed from the selected software list.                
                List<SwInfo4Gui> tempList = new List<SwInfo4Gui>();
                // Entries are collected first and removed afterwards, because removing from
                // cpChoiceList while enumerating it would throw.
                foreach (SwInfo4Gui its in cpChoiceList)
                {
                    if (!MetadataFactory.MRCSuiteCanMigrate(smarter.Radio, smarter.Radio.RadioVersion, its.FullName, isRecovery))
                    {
                        tempList.Add(its);
                    }
                }

                foreach (SwInfo4Gui its in tempList)
                {
                    cpChoiceList.Remove(its);
                    // Only the first restore record with the same codeplug version is removed per
                    // dropped entry; restoreInfoList may be null.
                    if (restoreInfoList != null && restoreInfoList.Exists(x => x.CpVer.Equals(its.CPVer)))
                    {
                        restoreInfoList.Remove(restoreInfoList.Find(x => x.CpVer.Equals(its.CPVer)));
                    }
                }
                
                // Try to search MRC Suite Codeplug without software info
                List<CodeplugNoSw> missingFileList = new List<CodeplugNoSw>();
                foreach (CodeplugNoSw its in cpNoSwList)
                {
                    // Entries without ExpectedSoftware are kept because there is nothing to check
                    // them against.
                    if (its.ExpectedSoftware != null && !MetadataFactory.MRCSuiteCanMigrate(smarter.Radio, smarter.Radio.RadioVersion, its.ExpectedSoftware, isRecovery))
                    {
                        missingFileList.Add(its);
                    }
                }

                // MRC Suite Codeplug missing software file which can not be write into terminal should be removed from the selected software list.
                foreach (CodeplugNoSw its in missingFileList)
                {
                    cpNoSwList.Remove(its);
                }
            }
        }

        /// <summary>
        /// If It Is A OTAP Radio, Append CH Radio's Task
        /// </summary>
        /// <param name="cpuId">PMR Radio's Cpu ID</param>
        /// <param name="syncNumber">The Sync Number Of CH Radio Task</param>
        /// <param name="chResetTask">The CH Radio's Task</param>
        public static void AppendResetRadioTaskIfNeeded(string cpuId, int syncNumber, out ITask chResetTask)
        {
            chResetTask = null;
            if (string.IsNullOrEmpty(cpuId))
            {
                throw new ArgumentNullException("cpuId");
            }

            var deviceInfo = DeviceManagerSingleton.Instance.GetDeviceInfo(cpuId);
            if (deviceInfo == null)
            {
                throw new InvalidOperationException("DeviceInfo is null!");
            }

            // Only OTAP radios get a CH task; for other types chResetTask stays null.
            if (deviceInfo.Profile.RadioType == TetraRadioType.Otap)
            {
                var chRadioInfo = DeviceManagerSingleton.Instance.GetDeviceInfoList().FirstOrDefault(it=>it.UniqueLocation.
                    Equals(deviceInfo.UniqueLocation, StringComparison.InvariantCultureIgnoreCase) && it.Profile.RadioType == TetraRadioType.Ch);
                if (chRadioInfo == null)
                {
                    throw new InvalidOperationException("CH DeviceInfo is null!");
                }

                // The sync number is applied to the OTAP radio's location, which is shared with
                // the CH radio found above.
                TaskSyn.SetSynNumber(deviceInfo.UniqueLocation, syncNumber);
                chResetTask = CreateDedicatedChSynTask(chRadioInfo.CpuID);
            }
        }

        /// <summary>
        /// To release meet point
        /// </summary>
        /// <param name="radio">instance of <see cref="IRadio"/>the given radio</param>
        /// <param name="meetPointName">Name of meet point to release</param>
        public static void ReleaseMeetPoint(IRadio radio, string meetPointName)
        {
            if (radio == null)
            {
                throw new ArgumentNullException("radio");
            }

            if (string.IsNullOrEmpty(meetPointName))
            {
                throw new ArgumentNullException("meetPointName");
            }

            var meetPoint = TaskSyn.GetMeetPoint(radio.Profile.UniqueLocation, meetPointName, false);
            // A meet point is marked arrived only once per radio; the false argument to
            // GetMeetPoint means a missing point is skipped.
            if (meetPoint != null && !meetPoint.IsConditionArrived(radio.CpuID))
            {
                meetPoint.ConditionArrive(radio.CpuID);
            }
        }

        /// <summary>
        /// To Clean Up The Task Syn For UGP
        /// </summary>
        /// <param name="radio">Radio Instance</param>
        public static void CleanUpTaskSyn(IRadio radio)
        {
            if (radio == null)
            {
                throw new ArgumentNullException("radio");
            }

            // Reboot synchronisation is cleared before the listed meet points are released.
            TaskSyn.CleanReboot(radio.Profile.UniqueLocation, radio.CpuID);
            ReleaseAllMeetPoints(radio, Meet_Point_Name_Array);
        }

        /// <summary>
        /// To determine whether partner radio have running task
        /// </summary>
        /// <param name="cpuId">CPU ID of radio</param>
        /// <param name="uniqueLocation">Unique Location of radio</param>
        /// <returns>True: partner radio have running task, false: otherwise</returns>
        public static bool HavePartnerRunningTask(string cpuId, string uniqueLocation)
        {
            if (string.IsNullOrEmpty(cpuId))
            {
                throw new ArgumentNullException("cpuId");
            }

            if (string.IsNullOrEmpty(uniqueLocation))
            {
                throw new ArgumentNullException("uniqueLocation");
            }

            bool ret = false;
            List<CpsDeviceInfoEventArgs> partners =
                DeviceManagerSingleton.Instance.GetAllDeviceInfoList().FindAll(it =>
                    it.CpuID != cpuId && it.UniqueLocation == uniqueLocation && it.State == CpsRadioState.Online);
            if (partners.Count > 0)
            {
                foreach (var info in partners)
                {
                    try
                    {
                        // The task list is read again for each partner, and a failure skips only
                        // that partner.
                        ITask[] tasks = TaskManagerSingleton.TaskManager.Tasks;
                        if (tasks.Length > 0)
                        {
                            bool isRunning = tasks.Any(n => n.CpuId == info.CpuID && n.State == TaskState.Running);
                            if (isRunning)
                            {
                                ret = true;
                                break;
                            }
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Create Refresh Task
        /// </summary>
        /// <param name="cpuId">Cpu Id Of Radio</param>
        /// <param name="taskName">Task Name</param>
        /// <returns>The Created Task</returns>
        private static ITask CreateRefreshTask(string cpuId, string taskName)
        {
            return TaskManagerSingleton.TaskManager.CreateTask(taskName, cpuId);
        }

        /// <summary>
        /// Create Dedicated CH Synchornized Task
        /// </summary>
        /// <param name="chCpuId">CPU Id of CH radio</param>
        /// <returns>The Created Task</returns>
        private static ITask CreateDedicatedChSynTask(string chCpuId)
        {
            // This task name must match the task registered for CH synchronisation.
            return TaskManagerSingleton.TaskManager.CreateTask("ch_synchornizer_task", chCpuId);
        }

        /// <summary>
        /// Release Meetpoints
        /// </summary>
        /// <param name="radio">Radio Instance</param>
        /// <param name="meetPointArray">Array of the name of the meet points</param>
        private static void ReleaseAllMeetPoints(IRadio radio, string[] meetPointArray)
        {
            // Names come from Meet_Point_Name_Array, which does not include REBOOT_REQUEST; reboot
            // is handled by CleanReboot.
            foreach (string pointName in meetPointArray)
            {                
                ReleaseMeetPoint(radio, pointName);                
            }
        }
    }
}
