/*
 * Menu command that writes to the radio through the owning RadioPanel's write handler, with itself
 * as sender and null args. It is shown for programmable radios. It is enabled only when menus are
 * allowed, the radio is not bad, CanCPWrite is true and no partner task is running for the radio's
 * CPUID and location.
 */
using BELVEVEX.Base;
namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;
    class WritePhoneCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            RadioPanel radpanel = Owner as RadioPanel;
            if (radpanel == null) return;
            radpanel._radio_window_Write_Terminal(this, null);
        }
        public override bool IsEnabled
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;

                if (radpanel == null) return false;
                return (radpanel.CanMenuEnable && !radpanel.IsBadRadio && radpanel.CanCPWrite() && !NewUtil.HavePartnerRunningTask(radpanel.RadInfo.CPUID, radpanel.RadInfo.UniqueLocation));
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
