using System;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.Functional.Basic.OtapGateway.OtapTracking
{
    /// <summary>
    /// Context menu of the tracking grid: delete the row it was opened on, or every row whose
    /// send operation is completed.
    /// </summary>
    public class OtapTrackingContextMenu : ContextMenuStrip
    {
        private readonly OtapTrackingFrm _form;
        private readonly ToolStripMenuItem _deleteItem;
        private DataGridViewRow _trackedRow;

        public OtapTrackingContextMenu(OtapTrackingFrm form)
        {
            _form = form;
            _deleteItem = new ToolStripMenuItem(Text("__Functional_OTAPTracking_Menu_Delete", "Delete"));
            _deleteItem.Click += (s, e) =>
            {
                if (_trackedRow != null)
                {
                    _form.DeleteOtapRow(_trackedRow);
                }
            };
            ToolStripMenuItem deleteCompleted = new ToolStripMenuItem(Text("__Functional_OTAPTracking_Menu_DeleteCompleted", "Delete all completed"));
            deleteCompleted.Click += (s, e) => _form.DeleteAllOtapRowsWithCompletedOperation();
            Items.Add(_deleteItem);
            Items.Add(deleteCompleted);
        }

        /// <summary>The row the menu acts on; set on each right click that opens it.</summary>
        public void TrackRowWhileVisible(DataGridViewRow row)
        {
            _trackedRow = row;
            _deleteItem.Enabled = row != null;
        }

        private static string Text(string key, string fallback)
        {
            string text = ResourceServiceSingleton.LanguageResource().GetString(key);
            return string.IsNullOrEmpty(text) || text == key ? fallback : text;
        }
    }
}
