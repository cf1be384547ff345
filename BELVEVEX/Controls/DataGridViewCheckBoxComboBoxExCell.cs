using System.Collections.Generic;

namespace BELVEVEX.Controls
{
    /// <summary>
    /// Check box combo cell that keeps ForceCheckItems always checked and lets items be disabled
    /// (their check cannot be changed) and carry a tooltip.
    /// </summary>
    public class DataGridViewCheckBoxComboBoxExCell : DataGridViewCheckBoxComboBoxCell
    {
        private List<string> disabledItems = new List<string>();
        private Dictionary<string, string> itemToolTips = new Dictionary<string, string>();

        /// <summary>
        /// Items that are always checked, e.g. the mandatory languages of a radio.
        /// </summary>
        public IList<string> ForceCheckItems
        {
            get;
            set;
        }

        /// <summary>
        /// Disables these items, replacing the ones disabled before.
        /// </summary>
        public void SetItemsDisableStatus(IEnumerable<string> items)
        {
            disabledItems = new List<string>(items);
        }

        /// <summary>
        /// Sets the tooltip shown when the pointer rests on an item of the list.
        /// </summary>
        public void SetItemToolTip(string item, string toolTip)
        {
            itemToolTips[item] = toolTip;
        }

        internal override bool IsItemChecked(string item, ICollection<string> valueItems)
        {
            return IsForced(item) || base.IsItemChecked(item, valueItems);
        }

        internal override bool IsItemLocked(string item)
        {
            return IsForced(item) || disabledItems.Contains(item);
        }

        internal override string GetItemToolTip(string item)
        {
            string toolTip;
            return itemToolTips.TryGetValue(item, out toolTip) ? toolTip : null;
        }

        private bool IsForced(string item)
        {
            return ForceCheckItems != null && ForceCheckItems.Contains(item);
        }

        public override object Clone()
        {
            DataGridViewCheckBoxComboBoxExCell clone = (DataGridViewCheckBoxComboBoxExCell)base.Clone();
            clone.ForceCheckItems = ForceCheckItems;
            clone.disabledItems = new List<string>(disabledItems);
            clone.itemToolTips = new Dictionary<string, string>(itemToolTips);
            return clone;
        }
    }
}
