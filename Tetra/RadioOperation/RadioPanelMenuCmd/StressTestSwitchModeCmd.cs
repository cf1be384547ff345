/*
 * Menu command that runs a mode-switch stress test on the panel's radio. Run sets the static
 * RadioIndicator.IsDisable flag and creates "stress_test_task_switch_mode". It then asks for test
 * settings in a SwitchTestForm, and on OK hands them to the task through Init and runs it in the
 * background. Visibility and enabling match the read-based stress-test commands.
 */
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using Tetra.Functional.Constants;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;
    class StressTestSwitchModeCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            RadioPanel radpanel = Owner as RadioPanel;
            if (radpanel == null) return;
            // The flag is set before the dialog appears and stays set if the user cancels, since
            // nothing in this class clears it.
            DisableRadioIndicator();

            // The task is created before the dialog, but it only runs after OK.
            ITask task = TaskManagerSingleton.TaskManager.CreateTask("stress_test_task_switch_mode", radpanel.RadInfo.CPUID);
            using (SwitchTestForm inputBox = new SwitchTestForm())
            {
                if (inputBox.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Init receives, in order, the pure-switch choice, the P2P, P2A and A2P check
                    // flags, their three delays and the maximum round time.
                    task.Init(
                        inputBox.IsPureSwitchTask,
                        inputBox.IsCheckTCVP2P,
                        inputBox.IsCheckTCVP2A,
                        inputBox.IsCheckTCVA2P,
                        inputBox.DelayP2P,
                        inputBox.DelayP2A,
                        inputBox.DelayA2P,
                        inputBox.MaxRoundTime);
                    TaskManagerSingleton.TaskManager.RunTaskAsync(task);
                }
            }
        }

        void DisableRadioIndicator()
        {
            RadioIndicator.IsDisable = true;
        }

        public override bool IsEnabled
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;

                if (radpanel == null) return false;
                // Readiness is judged by CanRadioRead, with no partner-task check.
                return (radpanel.CanMenuEnable && !radpanel.IsBadRadio && radpanel.CanRadioRead());
            }
        }
        public override bool IsVisible
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;
                if (radpanel == null) return false;
                return radpanel.RadInfo.IsProgrammable;
            }
        }
    }
}
