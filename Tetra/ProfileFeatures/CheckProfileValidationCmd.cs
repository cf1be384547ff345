/*
 * Checks whether the active codeplug's data would become invalid if it were copied into a new
 * blank document of the same version and model, then reports the affected paths. Run minimizes the
 * active child window and runs the check on a wait form's background worker. When the worker
 * finishes, the completion handler closes the wait form and shows either a list of invalid paths
 * or a success message. The worker fills the captured pathList and the completion handler reads
 * it. Every completion path restores the window's saved state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using BELVEVEX.Base;
using BELVEVEX.DL.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using Tetra.ProfileHandler;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util;
using Tetra.Functional.Util.Diagnostics;


namespace Tetra.ProfileFeatures
{
	public class CheckProfileValidationCmd : AbstractMenuCommand
	{
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public override void Run()
        {
            // Pushes any pending edit in the active view into the document first, so the check
            // works on the values currently entered.
            WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView.CommitValue();
            List<string> pathList = null;
            IDLDocument sourceDoc = (IDLDocument)WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(); 
            Form winForm = WorkbenchSingleton.Workbench.ActiveChildWindow as Form;
            // The state is saved before minimizing so the completion handler can put it back.
            // DoEvents lets the minimize take effect before the wait form opens.
            FormWindowState winState = winForm.WindowState;
            winForm.WindowState = FormWindowState.Minimized;
            Application.DoEvents();
            FrmWait fw = new FrmWait(WorkbenchSingleton.Workbench as Form);
            fw.DoWork += delegate
            {
                // 预加载分区列表
                IList<string> srcCpGroupIdList = null;
                IProfileDocument profileDoc = sourceDoc as IProfileDocument;
                // Documents that are not CustomProfileDocument keep the type NONE. A non-profile
                // document also leaves the group list null, and both values are passed to the
                // handler unchanged.
                ProfileType sourceProfileType = ProfileType.NONE;
                if (null != profileDoc)
                {
                    srcCpGroupIdList = profileDoc.GroupList;

                    if (profileDoc is CustomProfileDocument)
                    {
                        sourceProfileType = ProfileType.CUSTOM;
                    }
                }
                // The target is a blank document built from the source's version and model. It
                // only serves as the copy destination for the comparison and is disposed as soon
                // as the list is built.
                using (
                    IDLDocument targetDoc =
                        FileNewUtility.CreateDocument(sourceDoc.RadioInfor.Version, sourceDoc.RadioInfor.Model))
                {
                    IProfileHandler handler = ProfileHandlerFactory.CreateHandler(sourceProfileType);
                    pathList = handler.GetCopyPotentialInvalidList(sourceDoc, targetDoc, srcCpGroupIdList);
                }

            };
            fw.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
            {
                // The wait form is closed and DoEvents runs before any result dialog opens, so the
                // result does not appear while the wait form is still up.
                if (null != fw)
                {
                    fw.Hide();
                    fw.Close();
                    fw = null;
                    Application.DoEvents();
                }

                // A worker failure is rethrown here, but the window state is restored first so the
                // child window does not stay minimized.
                if (e.Error != null)
                {
                    winForm.WindowState = winState;
                    throw e.Error;
                }

                // A null list and an empty list both count as success and lead to the OK message.
                if (null != pathList && pathList.Count > 0)
                {
                    using (ProfileInvalidListFrm frm = new ProfileInvalidListFrm(pathList))
                    {
                        winForm.WindowState = winState;
                        frm.ShowDialog(WorkbenchSingleton.Workbench as IWin32Window);
                    }
                }
                else
                {
                    CMsgDialog msg = new CMsgDialog("__frmDefaultWorkbench_TopMenu_CodeplugProfile_Verify_OK");
                    msg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                winForm.WindowState = winState;
            };
            try
            {
                fw.ShowDialogEx(null, null);
            }
            catch (TargetInvocationException ex)
            {
                // A TargetInvocationException leads to the memory warning dialog only when
                // MemoryDiagnostics classifies it as caused by insufficient memory.
                if (MemoryDiagnostics.IsExceptionRaisedByInsufficientMemory(ex))
                {
                    MemoryDiagnostics.ShowInsufficientWarningDialog(WorkbenchSingleton.Workbench as IWin32Window);
                }
            }
        }
        public override bool IsEnabled
        {
            get
            {
                // The conditions short-circuit left to right, so the document casts run only once
                // an active child window is known to exist. The command stays disabled for lab
                // views, locked documents and SdsProfileDocument.
                return BELVEVEX.Base.WorkbenchSingleton.Workbench.ChildWindows.Length != 0 && BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow != null && !BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView && !((IDLDocument)BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument()).IsLocked && (!(((IDLDocument)BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() is SdsProfileDocument)));
            }
        }
	}
}
