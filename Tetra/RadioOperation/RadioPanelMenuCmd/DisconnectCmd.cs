/*
 * Menu command that disconnects an RS232-connected radio by calling the owning RadioPanel's
 * disconnect handler directly, with itself as sender and null event args. The item is shown only
 * for a radio in CP mode whose RadInfo allows an RS232 disconnect. It is enabled only when the
 * panel also allows menu actions.
 */
using BELVEVEX.Base;
using Pritatro.Common.Communication.CommonUtil;
namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;

    class DisconnectCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            RadioPanel radpanel = Owner as RadioPanel;
            if (radpanel == null) return;
            radpanel._radio_window_Disconnect_RS232_Radio(this, null);
        }
        public override bool IsEnabled
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;
                if (radpanel == null) return false;
                return (radpanel.CanMenuEnable && radpanel.RadInfo.CanDisconnectRS232Radio);
            }
        }
        public override bool IsVisible
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;
                if (radpanel == null) return false;
                return ((radpanel.RadInfo.RadioMode == DeviceMode.CP) && radpanel.RadInfo.CanDisconnectRS232Radio);
            }
        }
    }
}
