using System;
using System.Globalization;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Tetra.SdsOtap.GatewayManager;

namespace Tetra.Functional.Basic.OtapGateway.OtapTracking
{
    /// <summary>
    /// A row of the tracking grid that shows one send operation (address, OTAP ID, status,
    /// time of the last update) and follows its updates.
    /// </summary>
    public class OtapSendOperationRow : DataGridViewRow
    {
        public ISdsOtapSendOperation SendOperation { get; private set; }

        /// <summary>The localized status text ("__Functional_OTAPTracking_Status_" + state), else the state's name.</summary>
        public static string GetStatusText(SdsOtapSendOperationState state)
        {
            string key = "__Functional_OTAPTracking_Status_" + state;
            string text = ResourceServiceSingleton.LanguageResource().GetString(key);
            return string.IsNullOrEmpty(text) || text == key ? state.ToString() : text;
        }

        /// <summary>Shows the operation in this row (which must be in a grid) and follows its updates.</summary>
        public void AttachSendOperation(ISdsOtapSendOperation operation)
        {
            DetachSendOperation();
            SendOperation = operation;
            SendOperation.OperationUpdated += OnOperationUpdated;
            Refresh();
        }

        public void DetachSendOperation()
        {
            if (SendOperation != null)
            {
                SendOperation.OperationUpdated -= OnOperationUpdated;
            }
        }

        private void OnOperationUpdated(object sender, EventArgs e)
        {
            DataGridView grid = DataGridView;
            if (grid != null && grid.InvokeRequired)
            {
                grid.BeginInvoke((Action)Refresh);
                return;
            }
            Refresh();
        }

        private void Refresh()
        {
            if (DataGridView == null || SendOperation == null)
            {
                return;
            }
            Cells[0].Value = SendOperation.Address;
            Cells[1].Value = SendOperation.OtapId;
            Cells[2].Value = GetStatusText(SendOperation.State);
            Cells[3].Value = SendOperation.LastUpdateTime.ToString("G", CultureInfo.CurrentCulture);
        }
    }
}
