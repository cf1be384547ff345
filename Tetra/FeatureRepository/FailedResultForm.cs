using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Licensing.OfflineSupport;

namespace Tetra.FeatureRepository
{
    /// <summary>Lists what failed (files, or request items by device) under a title and a message.</summary>
    public class FailedResultForm : Form
    {
        /// <summary>Request items that were not taken, by device; the column is named <paramref name="columnTitle"/>.</summary>
        public FailedResultForm(List<LicenseRequestItem> failedItems, string columnTitle)
            : this(failedItems.Select(item => item.DeviceID).ToList(), columnTitle, ResourceServiceSingleton.LanguageResource().GetString("__SellingFeature_FailedResult_Duplicate"))
        {
        }

        /// <summary>The failed names under <paramref name="title"/>, with <paramref name="message"/> above them.</summary>
        public FailedResultForm(List<string> failedNames, string title, string message)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Width = 400;
            Height = 300;
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(failedNames.Cast<object>().ToArray());
            Label label = new Label { Dock = DockStyle.Top, AutoSize = true, Text = message, Visible = !string.IsNullOrEmpty(message) };
            Button ok = new Button { Dock = DockStyle.Bottom, Text = ResourceServiceSingleton.LanguageResource().GetString("__convertModelFrm_btnClose"), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { list, label, ok });
            AcceptButton = ok;
        }
    }
}
