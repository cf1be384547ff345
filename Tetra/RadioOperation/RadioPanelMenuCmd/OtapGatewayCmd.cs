/*
 * Checkable menu command that turns OTAP gateway mode on or off for the panel's radio through the
 * shared gateway manager. IsChecked reports whether this radio is the gateway and the link is
 * Established, and Run toggles on that value. A checked item switches gateway mode off. An
 * unchecked one switches it on when no gateway exists, or moves the gateway to this radio after a
 * Yes/No prompt. OtapGwStateChanged is handed to the manager as the state-change callback.
 * IsEnabled and IsVisible limit the command to settled gateway states, idle panels and suitable
 * radio families or product lines.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.CommonUtil;
using BELVEVEX.Tetra.PackManager;
using Tetra.SdsOtap.GatewayManager;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;

    internal partial class OtapGatewayCmd : AbstractMenuCommand
    {
        // Member variables
        readonly ISdsOtapGwManager _gwManager = SdsOtapGwManagerSingleton.Instance;

        public override void Run()
        {
            RadioPanel iPanel = Owner as RadioPanel;
            if (iPanel != null)
            {
                // IsChecked is read again at click time, so the action follows the gateway state
                // now rather than when the menu was drawn.
                if (IsChecked)
                {
                    _gwManager.SwitchOffGatewayMode();
                }
                else
                {
                    // NonGateway means no radio holds gateway mode, so this radio can take it
                    // without asking.
                    if (_gwManager.RadioState == SdsOtapGwRadioState.NonGateway)
                    {
                        _gwManager.SwitchOnGatewayMode(iPanel.RadInfo.CPUID, OtapGwStateChanged);
                    }
                    else
                    {
                        IResourceService lang = ResourceServiceSingleton.LanguageResource();
                        // Right-to-left UI cultures get right-to-left reading and right alignment,
                        // and all other cultures pass no extra options (0).
                        MessageBoxOptions optend = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0;
                        // Replacing the current gateway needs the user's confirmation, and Button1
                        // (Yes) is the default button.
                        DialogResult result = MessageBox.Show(
                            lang.GetString("__RadioOperation_SdsOtap_Replace_Text"),
                            lang.GetString("__RadioOperation_SdsOtap_Replace_Caption"),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1, optend);
                        if (result == DialogResult.Yes)
                        {
                            // ChangeGateway moves gateway mode to this radio's CPUID, with the
                            // same callback as switching on.
                            _gwManager.ChangeGateway(iPanel.RadInfo.CPUID, OtapGwStateChanged);
                        }
                    }
                }
            }
        }

        public override bool IsEnabled
        {
            get
            {
                RadioPanel iPanel = Owner as RadioPanel;

                if (iPanel == null) return false;
                // Any state other than Established or NonGateway disables the item, so no toggle
                // starts while the gateway is between states.
                if (_gwManager.RadioState == SdsOtapGwRadioState.Established ||
                    _gwManager.RadioState == SdsOtapGwRadioState.NonGateway)
                {
                    if (iPanel.CanMenuEnable && !iPanel.IsBadRadio)
                    {
                        // The item is also disabled while NewUtil.HavePartnerRunningTask reports a
                        // running task for this radio's CPUID and UniqueLocation.
                        bool isBusy = NewUtil.HavePartnerRunningTask(iPanel.RadInfo.CPUID, iPanel.RadInfo.UniqueLocation);
                        return !isBusy;
                    }
                }
                return false;
            }
        }

        public override bool IsChecked
        {
            get
            {
                RadioPanel iPanel = Owner as RadioPanel;
                if (iPanel == null) return false;
                return _gwManager.IsRadioInOtapGwMode(iPanel.RadInfo.CPUID) &&
                        _gwManager.RadioState == SdsOtapGwRadioState.Established;
            }
        }
        public override bool IsVisible
        {
            get
            {
                RadioPanel iPanel = Owner as RadioPanel;
                if (iPanel == null) return false;
                DeviceMode iMode = iPanel.RadInfo.RadioMode;

                // Only Online and CP modes can show the item, and every other mode hides it.
                switch (iMode)
                {
                    case DeviceMode.Online:
                    {
                        // In Online mode the item is hidden for control heads, legacy portables,
                        // transceivers and unknown families.
                        return iPanel.RadInfo.FamilyMember != RadioFamily.ControlHead &&
                               iPanel.RadInfo.FamilyMember != RadioFamily.Legacy_Portable &&
                               iPanel.RadInfo.FamilyMember != RadioFamily.Transceiver &&
                               iPanel.RadInfo.FamilyMember != RadioFamily.Unknown;
                    }
                    case DeviceMode.CP:
                    {
                        Pritatro.Common.Communication.CommonUtil.ProductName product;

                        // The model type is looked up to get its ProductLine string, which is
                        // parsed into a ProductName. A missing model yields null, TryParse then
                        // fails, and the item is hidden.
                        if (System.Enum.TryParse(ModelHandlerFactorySingleton.GetInstance().GetModel(iPanel.RadInfo.ModelType)?.ProductLine, out product))
                        {
                            switch (product)
                            {
                                // Banff and Other hide the item, and any other parsed product line
                                // shows it.
                                case Pritatro.Common.Communication.CommonUtil.ProductName.Banff:
                                case Pritatro.Common.Communication.CommonUtil.ProductName.Other:
                                    return false;
                            }

                            return true;

                        }
                        else
                        {
                            return false;
                        }
                    }
                    default:
                        return false;
                }
            }
        }
    }
}
