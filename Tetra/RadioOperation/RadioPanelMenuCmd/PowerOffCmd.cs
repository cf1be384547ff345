/*
 * Menu command that powers the panel's radio off by creating "turn_off_radio_task" for its CPUID
 * and running it in the background. IsEnabled allows the click only when RadInfo permits
 * power-off, the panel allows menu actions, the radio is not marked bad and no partner task is
 * running for it.
 */
using BELVEVEX.Base;
using Tetra.Comm.Interfaces;
using BELVEVEX.TaskManager;
using Tetra.RadioOperation;
namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    class PowerOffCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            RadioPanel radpanel = Owner as RadioPanel;
            if (radpanel == null) return;
            ITask task = TaskManagerSingleton.TaskManager.CreateTask("turn_off_radio_task", radpanel.RadInfo.CPUID);
            TaskManagerSingleton.TaskManager.RunTaskAsync(task);
        }
        public override bool IsEnabled
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;

                if(radpanel == null) return false;
                // Checked first, so a radio that cannot power off is disabled whatever the panel's
                // state.
                if (!radpanel.RadInfo.CanPowerOff)
                {
                    return false;
                }

                if (radpanel.CanMenuEnable)
                {
                    IDeviceInfo info = DeviceManagerSingleton.Instance.GetDeviceInfo(radpanel.RadInfo.CPUID);
                    // The busy check only runs when CanMenuEnable is true, because the final
                    // return is false otherwise anyway.
                    bool isBusy = NewUtil.HavePartnerRunningTask(radpanel.RadInfo.CPUID,radpanel.RadInfo.UniqueLocation);
                    if (isBusy)
                    {
                        return false;
                    }
                }

                return (radpanel.CanMenuEnable && !radpanel.IsBadRadio);
            }
        }
    }
}
