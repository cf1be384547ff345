/*
 * Lab-only menu command that starts an asynchronous flash report task for each radio selected in a
 * dialog. Radios with an empty export file name or unparsable hexadecimal addresses are skipped
 * and collected. Only after all other tasks are started is the first collected problem thrown as a
 * CCustomException, so later problems go unreported. Radios whose initialization failed are always
 * sent as the flash range region.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    public class FlashReportCmd : AbstractMenuCommand
    {
        public FlashReportCmd() { }

        public override bool IsVisible
        {
            get
            {
                try
                {
                    // Any exception from the role check hides the command instead of propagating.
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    return false;
                }
            }
        }
        public override void Run()
        {
            // These keep their values across loop iterations: a radio outside the address-parsing
            // branch is passed whatever an earlier radio set, or zero if none did.
            UInt32 startAddress = 0;
            UInt32 endAddress = 0;
            List<KeyValuePair<string, string>> errorTEIList = new List<KeyValuePair<string, string>>();           
            
            using (FlashReportSelectRadioDlg dlg = new FlashReportSelectRadioDlg())
            {
                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                {

                    for (int i = 0; i < dlg.SelectedResultList.Count; i++)
                    {
                        if (dlg.SelectedResultList[i].IsSelected)
                        {
                            if (string.IsNullOrEmpty(dlg.SelectedResultList[i].FileNameToExport))
                            {
                                KeyValuePair<string, string> errorTEI = new KeyValuePair<string, string>(dlg.SelectedResultList[i].TEI, "Empty file name");
                                errorTEIList.Add(errorTEI);
                                continue;
                            }

                            // Addresses are parsed only for the flash range region or after an
                            // init failure, since that case is also sent as flash range below.
                            if (dlg.SelectedResultList[i].MappedSelectedZone == CommConstants.MEM_REGION_FLASH_RANGE ||
                                dlg.SelectedResultList[i].InitException != null)
                            {
                                String startStringFiled = dlg.SelectedResultList[i].StartAddress;
                                String endStringFiled = dlg.SelectedResultList[i].EndAddress;

                                try
                                {
                                    // Parsed as hexadecimal, e.g. "1A00" gives 6656; a value that
                                    // fails to parse records the radio as having an invalid
                                    // address and skips it.
                                    startAddress = Convert.ToUInt32(startStringFiled, 16);
                                    endAddress = Convert.ToUInt32(endStringFiled, 16);
                                }
                                catch (Exception)
                                {
                                    KeyValuePair<string, string> errorTEI = new KeyValuePair<string, string>(dlg.SelectedResultList[i].TEI, "Invalid flash address");
                                    errorTEIList.Add(errorTEI);
                                    continue;
                                }
                            }

                            ITask flashReportTask = TaskManagerSingleton.TaskManager.CreateTask("flash_report_task", dlg.SelectedResultList[i].CPUID);
                            // Arguments in order: region, file name, start, end, DataBytes,
                            // PowerOff; an init failure overrides the mapped zone.
                            flashReportTask.Init(new object[] { dlg.SelectedResultList[i].InitException != null ? CommConstants.MEM_REGION_FLASH_RANGE : dlg.SelectedResultList[i].MappedSelectedZone,
                                        dlg.SelectedResultList[i].FileNameToExport, startAddress, endAddress, dlg.DataBytes, dlg.PowerOff });
                            TaskManagerSingleton.TaskManager.RunTaskAsync(flashReportTask);
                        }
                    }

                    // Throwing happens after every valid task was started, so one radio's error
                    // doesn't cancel others; the first entry ends the loop.
                    foreach (KeyValuePair<string, string> errorTEI in errorTEIList)
                    {
                        string errorMessage = "Radio which TEI is " + errorTEI.Key + " has error of " + errorTEI.Value;
                        if (errorTEI.Value == "Empty file name")
                        {
                            throw new Pritatro.Common.Communication.TetraUtility.CCustomException(Pritatro.Common.Communication.CommonUtil.CommRC.Empty_File_Name.ToString(), errorMessage);
                        }
                        else if (errorTEI.Value == "Invalid flash address")
                        {
                            throw new Pritatro.Common.Communication.TetraUtility.CCustomException(Pritatro.Common.Communication.CommonUtil.CommRC.Input_Parameter_Invalid.ToString(), errorMessage);
                        }
                    }
                }
            }
        }
    }
}
