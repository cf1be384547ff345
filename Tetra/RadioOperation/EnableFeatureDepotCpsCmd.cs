/*
 * Menu command shown only to the Depot or Lab roles and enabled only while no child windows are
 * open. It shows a dialog where the user picks radios and features, then starts one asynchronous
 * "EnableRadioSellingFeature" task per selected radio. Each task is keyed by the radio's CPU ID
 * and receives the selected feature IDs, a sell-feature repository and the dialog's power-off
 * choice. SelectRadio must run before tasks are created, because it sets the shared power-off
 * flag.
 */
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using Tetra.FeatureRepository;
using System.Collections.Generic;


namespace Tetra.RadioOperation
{
    class EnableFeatureDepotCpsCmd : AbstractMenuCommand
    {
        const string _taskID = "EnableRadioSellingFeature";
        /// <summary>
        /// Static, and reset by SelectRadio on each OK, so it holds the last dialog's choice and
        /// every task created in that run gets the same value.
        /// </summary>
        private static bool _powerOffRadio = false;
        #region override AbstractIconMenuCommand
        public override void Run()
        {
            EnableRadioFeature();
        }

        public override bool IsVisible
        {
            get
            {
                if (!base.IsVisible)
                {
                    return false;
                }

                if (!TetraCPSRolesManagerSingleton.IsInRole("Depot")
                    && !TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                {
                    return false;
                }
                return true;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                if (!base.IsEnabled)
                {
                    return false;
                }
                // True only when ChildWindows is null or empty; any open child window disables the
                // command.
                return WorkbenchSingleton.Workbench.ChildWindows == null || WorkbenchSingleton.Workbench.ChildWindows.Length == 0;
            }
        }
        #endregion

        #region internal use
        internal static void EnableRadioFeature()
        {
            IList<SellFeatureRadioInfo> radios = SelectRadio();
            if (null == radios)
            {
                return;
            }
            //before enter TaskManager
            foreach (SellFeatureRadioInfo radio in radios)
            {
                string cmdId = radio.CPUID;
                // The CPU ID serves as the task's command ID, so each selected radio gets its own
                // task.
                ITask task = TaskManagerSingleton.TaskManager.CreateTask(_taskID, cmdId);
                task.Init(radio.SelectedFeatureIDs, SellFeatureRepositoryFactory.GetSellFeatureRepository(), _powerOffRadio);
                TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            }
        }
        /// <summary>
        /// show a form for user to select radios
        /// </summary>
        /// <returns>a list of selected radio</returns>
        static IList<SellFeatureRadioInfo> SelectRadio()
        {
            using (EnableRadioFeatureForm form = new EnableRadioFeatureForm())
            {
                if (DialogResult.OK != form.ShowDialog())
                {
                    return null;
                }
                else
                {
                    _powerOffRadio = form.PowerOffRadio;
                    return form.SelectRadioCpuIdList;
                }
            }
        }
        #endregion
    }
}
