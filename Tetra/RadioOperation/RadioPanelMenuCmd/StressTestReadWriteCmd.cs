/*
 * Menu command that creates "stress_test_task_read_write_cp" for the panel's radio and runs it in
 * the background with no further input. It is shown for programmable radios. It is enabled when
 * the panel allows menus, the radio is not bad and CanRadioRead is true, with no partner-task
 * check.
 */
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using Tetra.Functional.Constants;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;
    class StressTestReadWriteCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            RadioPanel radpanel = Owner as RadioPanel;
            if (radpanel == null) return;
            // A new task is created on every click, so repeated clicks queue separate tasks.
            ITask task = TaskManagerSingleton.TaskManager.CreateTask("stress_test_task_read_write_cp", radpanel.RadInfo.CPUID);        
            TaskManagerSingleton.TaskManager.RunTaskAsync(task);
        }
        public override bool IsEnabled
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;

                if (radpanel == null) return false;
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
