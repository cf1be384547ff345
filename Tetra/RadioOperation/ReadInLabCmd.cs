/*
 * Menu command that reads a codeplug from each radio the user picks and opens it in a lab-mode
 * editor window. Run creates one "read_labmode_task" per radio, keyed by CPUID, and runs it
 * asynchronously. When a task completes with no error and no cancellation, the first item of its
 * result is used as the document and the second as the raw image. These go to
 * ShowDoccumentInLabMode. The command is shown only to users in the "Lab" role.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.DL.Interface;
using BELVEVEX.TaskManager;
using Tetra.CP;
using Tetra.Functional.Constants;
using Tetra.Functional.LabView;
using BELVEVEX.CPService;

namespace Tetra.RadioOperation
{
	/// <summary>
	/// Tools->LabMode: User can edit and check codeplug in the codeplug editor window in this mode.
	/// </summary>
	public class ReadInLabCmd : AbstractMenuCommand
	{
		public override void Run()
		{
            List<RadioInfoBase> selectedRadioInfo = ReadRadioCmd.SelectRadio();
            // A null selection ends the command without creating any task.
            if (selectedRadioInfo == null)
            {
                return;
            }
            foreach (RadioInfoBase radioInfo in selectedRadioInfo)
            {
                ITask task = TaskManagerSingleton.TaskManager.CreateTask("read_labmode_task", radioInfo.CPUID);
                // The handler is attached before the task is started.
                task.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                {
                    // A failed or cancelled read opens no window.
                    if (e.Error == null && !e.Cancelled)
                    {
                        ReadOnlyCollection<object> result = e.Result as ReadOnlyCollection<object>;
                        // The result must hold at least two items. If the first is not an
                        // IDLDocument, nothing is shown.
                        IDLDocument doc = result[0] as IDLDocument;
                        if (doc == null)
                            return;
                        byte[] data = result[1] as byte[];
                        ShowDoccumentInLabMode(doc, data);
                    }
                };
                TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            }
		}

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

        public static void ShowDoccumentInLabMode(IDLDocument doc, byte[] data)
        {
            // Every later step configures whatever ActiveChildWindow is after this call.
            WorkbenchSingleton.Workbench.ShowDocument(doc);
            WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView = true;
            // The codeplug is taken from the pool by the document's version and model. It is
            // stored with the raw image against the window before Initialize runs.
            LabSwitchStatusBag.SetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow, CodeplugPoolSingleton.Instance.GetCodeplug(doc.RadioInfor.Version, doc.RadioInfor.Model, true));
            LabSwitchStatusBag.SetCodeplugImage(WorkbenchSingleton.Workbench.ActiveChildWindow, data);
            // Initialize runs only after the lab flag, codeplug and image are in place.
            WorkbenchSingleton.Workbench.ActiveChildWindow.Initialize(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(), true);
            WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
        }
	}
}
