/*
 * Menu command that reads the radio through the owning RadioPanel's read handler, with itself as
 * sender and null args. It is shown for programmable radios. It is enabled only when menus are
 * allowed, the radio is not bad, CanRadioRead is true and no partner task is running for its CPUID
 * and location.
 */
using BELVEVEX.Base;
namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;
    class ReadPhoneCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            RadioPanel radpanel = Owner as RadioPanel;
            if (radpanel == null) return;
            radpanel._radio_window_Read_Terminal(this, null);
        }
        public override bool IsEnabled
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;
                if (radpanel == null) return false;
                // The partner-task check comes last, so it is skipped whenever an earlier
                // condition already fails.
                return (radpanel.CanMenuEnable && !radpanel.IsBadRadio && radpanel.CanRadioRead() && !NewUtil.HavePartnerRunningTask(radpanel.RadInfo.CPUID, radpanel.RadInfo.UniqueLocation));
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
