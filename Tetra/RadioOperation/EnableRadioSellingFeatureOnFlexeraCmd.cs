/*
 * Lets an admin pick radios and features in a dialog, then starts one asynchronous task per chosen
 * radio to enable those features. SelectRadio shows the dialog and stores its power-off choice in
 * a static field, which each task then receives as an init argument. The command is enabled only
 * while the workbench has no child windows open.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using Tetra.FeatureRepository;


namespace Tetra.RadioOperation
{
    class EnableRadioSellingFeatureOnFlexeraCmd : AbstractMenuCommand
    {
        private const string _taskID = "EnableRadioSellingFeature";
        /// <summary>
        /// Overwritten by SelectRadio each time the dialog closes, and read when each task is
        /// initialised.
        /// </summary>
        private static bool _powerOffRadio = false;

        public override void Run()
        {
            EnableRadioFeatureOnFlexera();
        }


        public override bool IsVisible
        {
            get
            {
                if (!base.IsVisible)
                {
                    return false;
                }
                return TetraCPSRolesManagerSingleton.IsInRole("Admin");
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
                // A null child-window array counts as no open windows.
                return WorkbenchSingleton.Workbench.ChildWindows == null || WorkbenchSingleton.Workbench.ChildWindows.Length == 0;
            }
        }


        internal static void EnableRadioFeatureOnFlexera()
        {
            IList<SellFeatureRadioInfo> radioInfos = SelectRadio();
            // Null means the dialog was not confirmed, so no tasks start; an empty list starts
            // none either.
            if (radioInfos == null)
                return;

            foreach (SellFeatureRadioInfo radioInfo in radioInfos)
            {
                string cpUID = radioInfo.CPUID;
                ITask task = TaskManagerSingleton.TaskManager.CreateTask(_taskID, cpUID);
                // The task receives its arguments in this order: feature IDs, repository,
                // power-off flag.
                task.Init(new object[] { radioInfo.SelectedFeatureIDs, SellFeatureRepositoryFactory.GetSellFeatureRepository(), _powerOffRadio });
                TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            }
        }


        private static IList<SellFeatureRadioInfo> SelectRadio()
        {
            IList<SellFeatureRadioInfo> radioInfos;
            using (FlexeraEnableRadioFeatureForm form = new FlexeraEnableRadioFeatureForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    radioInfos = null;
                }
                else
                {
                    radioInfos = form.SelectRadioCpuIdList;
                }

                // Read on every close, including cancel, while the form is still undisposed.
                _powerOffRadio = form.PowerOffRadio;
            }

            return radioInfos;
        }
    }
}
