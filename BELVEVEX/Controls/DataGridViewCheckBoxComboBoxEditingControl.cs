using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BELVEVEX.Controls
{
    /// <summary>
    /// Read-only box showing the checked items, with a drop-down checked list of the cell's
    /// DataSource; each change of a check rewrites the text and marks the cell dirty.
    /// </summary>
    internal class DataGridViewCheckBoxComboBoxEditingControl : TextBox, IDataGridViewEditingControl
    {
        private readonly CheckedListBox listBox = new CheckedListBox();
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        private readonly ToolTip toolTip = new ToolTip();
        private DataGridViewCheckBoxComboBoxCell cell;
        /// <summary>
        /// Set while checks are loaded from a value, so the lock and dirty handling is skipped.
        /// </summary>
        private bool loading;

        public DataGridViewCheckBoxComboBoxEditingControl()
        {
            ReadOnly = true;
            listBox.CheckOnClick = true;
            listBox.IntegralHeight = false;
            listBox.BorderStyle = BorderStyle.None;
            listBox.ItemCheck += new ItemCheckEventHandler(listBox_ItemCheck);
            listBox.MouseMove += new MouseEventHandler(listBox_MouseMove);
            ToolStripControlHost host = new ToolStripControlHost(listBox);
            host.Margin = Padding.Empty;
            host.AutoSize = false;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
        }

        /// <summary>
        /// Fills the list with the cell's DataSource and checks the items of value.
        /// </summary>
        internal void LoadCell(DataGridViewCheckBoxComboBoxCell owner, string value)
        {
            cell = owner;
            EditingControlValueChanged = false;
            listBox.Items.Clear();
            if (owner.DataSource != null)
            {
                foreach (string item in owner.DataSource)
                {
                    listBox.Items.Add(item);
                }
            }
            SetChecks(value);
        }

        /// <summary>
        /// Checks the listed items named in value and those the cell forces; the text becomes the
        /// checked items. A text that differs from value (a forced item added, an unlisted one
        /// dropped) is a change to save.
        /// </summary>
        private void SetChecks(string value)
        {
            List<string> valueItems = DataGridViewCheckBoxComboBoxCell.SplitValue(value);
            loading = true;
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                listBox.SetItemChecked(i, cell.IsItemChecked((string)listBox.Items[i], valueItems));
            }
            loading = false;
            Text = JoinChecked(-1, false);
            if (Text != string.Join(DataGridViewCheckBoxComboBoxCell.Separator.ToString(), valueItems.ToArray()))
            {
                NotifyChanged();
            }
        }

        /// <summary>
        /// The checked items in list order, taking the item at changedIndex as changedChecked.
        /// </summary>
        private string JoinChecked(int changedIndex, bool changedChecked)
        {
            List<string> items = new List<string>();
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                if (i == changedIndex ? changedChecked : listBox.GetItemChecked(i))
                {
                    items.Add((string)listBox.Items[i]);
                }
            }
            return string.Join(DataGridViewCheckBoxComboBoxCell.Separator.ToString(), items.ToArray());
        }

        private void NotifyChanged()
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null && EditingControlDataGridView.IsCurrentCellInEditMode)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }

        private void listBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (loading)
            {
                return;
            }
            // Forced and disabled items keep their check.
            if (cell.IsItemLocked((string)listBox.Items[e.Index]))
            {
                e.NewValue = e.CurrentValue;
                return;
            }
            Text = JoinChecked(e.Index, e.NewValue == CheckState.Checked);
            NotifyChanged();
        }

        private void listBox_MouseMove(object sender, MouseEventArgs e)
        {
            int index = listBox.IndexFromPoint(e.Location);
            string tip = index >= 0 ? cell.GetItemToolTip((string)listBox.Items[index]) : null;
            if (tip != toolTip.GetToolTip(listBox))
            {
                toolTip.SetToolTip(listBox, tip);
            }
        }

        /// <summary>
        /// Opens the list under the box, as wide as the box and at most 12 items high.
        /// </summary>
        private void ShowDropDown()
        {
            if (cell == null || listBox.Items.Count == 0 || dropDown.Visible || !Visible)
            {
                return;
            }
            listBox.Size = new Size(Width, Math.Min(listBox.Items.Count, 12) * listBox.ItemHeight + 4);
            dropDown.Items[0].Size = listBox.Size;
            dropDown.Show(this, 0, Height);
            // Mono lays the hosted list out below the drop-down's area, where it is not seen.
            listBox.Bounds = new Rectangle(Point.Empty, dropDown.Items[0].Size);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ShowDropDown();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || e.KeyCode == Keys.Space || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowDropDown();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                dropDown.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                dropDown.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #region IDataGridViewEditingControl

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            listBox.Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public DataGridView EditingControlDataGridView
        {
            get;
            set;
        }

        /// <summary>
        /// Setting a value re-checks the list from it, so forced items stay in.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                if (cell == null)
                {
                    Text = value as string ?? string.Empty;
                }
                else
                {
                    SetChecks(value as string);
                }
            }
        }

        public int EditingControlRowIndex
        {
            get;
            set;
        }

        public bool EditingControlValueChanged
        {
            get;
            set;
        }

        /// <summary>
        /// F4, Alt+Down and Space open the list; other keys stay with the grid.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return keyData == Keys.F4 || keyData == Keys.Space || keyData == (Keys.Alt | Keys.Down) || !dataGridViewWantsInputKey;
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        /// <summary>
        /// The list opens as soon as editing starts.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            ShowDropDown();
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        #endregion
    }
}
