/*
 * Menu command that moves the OTAP gateway to another serial port. Run fills a dialog with the
 * serial port names the system reports and, on OK, passes the chosen name to the shared gateway
 * manager. IsVisible shows the item only while this panel's radio is the gateway radio and the
 * gateway link is Established.
 */
using System.IO.Ports;
using System.Windows.Forms;
using BELVEVEX.Base;
using Tetra.RadioOperation.RadioPanelCmds;
using Tetra.SdsOtap.GatewayManager;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;

    public class ChangePortCmd : AbstractMenuCommand
    {
        // Member variables
        readonly ISdsOtapGwManager _gwManager = SdsOtapGwManagerSingleton.Instance;

        public override void Run()
        {
            if (this.Owner is RadioPanel)
            {
                using (ChangePortWindow changePortForm = new ChangePortWindow())
                {
                    // SerialPort.GetPortNames lists the serial ports the operating system
                    // currently knows and may return an empty array.
                    changePortForm.FillPortNames(SerialPort.GetPortNames());

                    if (changePortForm.ShowDialog() == DialogResult.OK)
                    {
                        _gwManager.ChangePort(changePortForm.GetNewPortName());
                    }
                }
            }
        }

        public override bool IsVisible
        {
            get
            {
                RadioPanelInfor info = (this.Owner as RadioPanel)?.RadInfo;

                if (info == null) return false;
             
                // Both checks must hold: this radio must be in gateway mode, and the manager's
                // state must be Established.
                bool isGwMode = (_gwManager.IsRadioInOtapGwMode(info.CPUID) &&
                    (_gwManager.RadioState == SdsOtapGwRadioState.Established));

                return isGwMode;
            }
        }
    }
}
