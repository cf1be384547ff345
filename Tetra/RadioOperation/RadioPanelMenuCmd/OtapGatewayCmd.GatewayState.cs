using System;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Tetra.SdsOtap.GatewayManager;

namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    internal partial class OtapGatewayCmd
    {
        /// <summary>
        /// Called by the gateway manager on every state change of a switch-on: a failure is
        /// shown to the user; the panels show the other states themselves.
        /// </summary>
        private static void OtapGwStateChanged(SdsOtapGwRadioState state)
        {
            if (state != SdsOtapGwRadioState.Error)
            {
                return;
            }
            IResourceService lang = ResourceServiceSingleton.LanguageResource();
            MessageBox.Show(lang.GetString("__RadioOperation_SdsOtap_SwitchOn_Failed_Text"),
                lang.GetString("__RadioOperation_SdsOtap_Replace_Caption"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
