/*
 * Reads the codeplug from connected radios and opens each result in the workbench. Run gets its
 * targets from SelectRadio and queues one asynchronous "read_task" per radio, keyed by CPUID. When
 * a task succeeds, the returned document goes through PreCheckOpen, which runs the plug-in
 * pre-checks and refuses a radio whose read is already open. Refused documents are disposed and
 * accepted ones are shown.
 */
using System.Collections.Generic;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.DL.Interface;
using BELVEVEX.TaskManager;
using Tetra.Comm.Interfaces;
using BELVEVEX.Constant;
using System.IO;
using BELVEVEX.Gui;
using System.Windows.Forms;
using BELVEVEX.Controller;
using System.ComponentModel;
using Tetra.Functional.Util;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.RadioOperation
{
    public class ReadRadioCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            // A null list means the user cancelled the dialog; an empty list falls through and
            // queues nothing.
            List<RadioInfoBase> selectedRadioList = SelectRadio();
            if (selectedRadioList == null)
            {
                return;
            }

            foreach (var selectedRadio in selectedRadioList)
            {
                var task = TaskManagerSingleton.TaskManager.CreateTask("read_task", selectedRadio.CPUID);

                // On an error, a cancellation or a non-IDLDocument result nothing is shown; a
                // document this handler declines to open is disposed here.
                task.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                                               {
                                                   if (e.Error == null && !e.Cancelled)
                                                   {
                                                       
                                                       var readDocument = e.Result as IDLDocument;
                                                       if (readDocument == null)
                                                       {
                                                           return;
                                                       }
                                                       if(PreCheckOpen(readDocument))
                                                       {
                                                           WorkbenchSingleton.Workbench.ShowDocument(readDocument);
                                                       }
                                                       else
                                                       {
                                                           readDocument.Dispose();
                                                       }
                                                   }
                                               };
                TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            }
        }
        /// <summary>
        /// Returns the radios to read, or null on cancel. The dialog is skipped only when exactly
        /// one programmable radio is in the IdentifiedDataService state, it initialises without an
        /// exception and no partner task is running on it. With zero or several such radios, or
        /// either problem, ReadCPSelectRadioDlg decides.
        /// </summary>
        internal static List<RadioInfoBase> SelectRadio()
        {
            var allOnlineRadio = DeviceManagerSingleton.Instance.GetDeviceInfoList().FindAll(it =>
                                                                                             it.State ==
                                                                                             CpsRadioState.IdentifiedDataService &&
                                                                                             it.ProgrammableDevice
                );

            List<RadioInfoBase> selectRadioList = null;
            bool needToDisplaySelectRadioDlg = false;
            if (allOnlineRadio.Count == 1)
            {
                using (var selectRadio = new RadioInfoBase())
                {
                    selectRadio.CPUID = allOnlineRadio[0].CpuID;
                    selectRadio.IsSelected = true;                                       
                    selectRadio.Initialize();

                    selectRadioList = new List<RadioInfoBase>();
                    selectRadioList.Add(selectRadio);

                    //异常对话框或者Read对话框
                    if(selectRadio.InitException != null || selectRadio.HavePartnerRunningTask())
                    {
                        needToDisplaySelectRadioDlg = true;
                    }
                }
            }
            else
            {
                needToDisplaySelectRadioDlg = true;
            }


            if (needToDisplaySelectRadioDlg)
            {
                using (ReadCPSelectRadioDlg dlg = new ReadCPSelectRadioDlg())
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Only entries left ticked are returned, so OK with nothing ticked yields
                        // an empty list.
                        selectRadioList = new List<RadioInfoBase>(dlg.SelectedResultList).FindAll(it => it.IsSelected);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return selectRadioList;
        }

        /// <summary>
        /// Returns false if any plug-in pre-check refuses the document, or if a read document for
        /// the same CPU id is already open; in that case the open window is selected and a warning
        /// is shown.
        /// </summary>
        public static bool PreCheckOpen(IDLDocument doc)
        {
            if(!RunPreReadCPExt(doc))
            {
                return false;
            }

            bool isSameRadio = false;
            // The CPU id comes from the incoming document before the out argument replaces the
            // local doc with the match found.
            isSameRadio = DocumentIsOpened(GetCpuId(doc), out doc);
            if (isSameRadio)
            {
                CMsgDialog msgboxTip = new CMsgDialog("__frmDefaultWorkbench_TopMenu_File_Readphone_Sameradio_warning");
                msgboxTip.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return !isSameRadio;
        }

        static bool DocumentIsOpened(string cpuId, out IDLDocument doc)
        {
            // Users in the Lab role skip the duplicate check, so the same radio's read can be
            // opened more than once.
            if (TetraCPSRolesManagerSingleton.IsInRole(("Lab")))
            {
                doc = null;
                return false;
            }

            IChildWindow[] cws = WorkbenchSingleton.Workbench.ChildWindows;
            foreach (var cw in cws)
            {
                // Only windows whose archive path has no extension count; the first one with the
                // same CPU id is selected and returned.
                var dl = cw.GetDocument();
                //判断是不是tdp的打开的，或者是不是读回来的
                if (string.IsNullOrEmpty(Path.GetExtension(dl.ArchFilePath)) && cpuId == GetCpuId(dl))
                {
                    cw.Select();
                    doc = dl;
                    return true;
                }
            }
            doc = null;
            return false;
        }

        /// <summary>
        /// Returns null when the path holds no string field, and two such documents then compare
        /// equal in DocumentIsOpened.
        /// </summary>
        private static string GetCpuId(IDLDocument doc)
        { 
            string cpuId = null;
            IStrField cpuIdField = doc.Root.GetField("/cp_all_t/cp_root_block/root_data/cpu_id") as IStrField;
            if(cpuIdField != null)
            {
                cpuId = cpuIdField.StrValue;
            }
            return cpuId;
        }

        /// <summary>
        /// Each item registered under ChildFrameReadCPExt is cast to IPreCheck and run in order,
        /// and the first false stops the loop. With no tree node the document passes.
        /// </summary>
        private static bool RunPreReadCPExt(IDLDocument doc)
        {
            IPlugInTreeNode treeNode = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.ChildFrameReadCPExt);
            if (treeNode != null)
            {
                foreach (object item in treeNode.BuildChildItems(null))
                {
                    if (!((IPreCheck)item).RunCheck(doc, (IWin32Window)WorkbenchSingleton.Workbench.ActiveChildWindow))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }


}
