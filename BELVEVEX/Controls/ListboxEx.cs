/*
 * A CheckedListBox filled from the rows of a DataTable that match a DataTable.Select filter,
 * showing each row's Text column and using its Value column. Each fill first unbinds and clears
 * the list, then binds a new table holding only the matching rows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics.CodeAnalysis;

namespace BELVEVEX.Controls
{
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    public delegate void DependcyDelegate(ref CheckedListBoxEx checkedListBox,ItemCheckEventArgs e);

    public class CheckedListBoxEx:CheckedListBox
    {
        /// <summary>
        /// Raised only when a caller invokes ListboxSelectedChanged; OnSelectedIndexChanged does
        /// not raise it.
        /// </summary>
        public event ButtonClickDelegate listboxSelectedChanged;

        public CheckedListBoxEx()
            :base()
        {
           
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        public void InitListbox()
        {
            if (this.Items != null)
            {
                // Clearing Items while a DataSource is bound throws, so the binding is released
                // first.
                this.DataSource = null;
                this.Items.Clear();
            }

            this.ValueMember = "Value";
            this.DisplayMember = "Text";
            this.CheckOnClick = true;
        }

        public void ListboxSelectedChanged()
        {
            if (listboxSelectedChanged != null)
            {
                listboxSelectedChanged();
            }
        }

        public void InitBandListbox(DataTable listBoxSource, string strQueryByBandFilter, byte bBandValue)
        {
            // The band number is appended to the filter text, so a filter "B = " with value 3
            // becomes "B = 3".
            string strFliter = strQueryByBandFilter+bBandValue;
            // CopyToDataTable throws when no row matches the filter, so an empty clone is used then.
            DataRow[] rows = listBoxSource.Select(strFliter);
            DataTable dt = rows.Length > 0 ? rows.CopyToDataTable() : listBoxSource.Clone();
            InitListbox();

            this.DataSource = dt;
        }

        public void InitBandGroupListbox(DataTable listBoxSource, string strQueryByBandFilter, byte iBandValue, byte iGroupValue)
        {
            // The filter is a format string with {0} for the band and {1} for the group; for
            // example, "B = {0} AND G = {1}" with 2 and 5 gives "B = 2 AND G = 5".
            string strFliter = String.Format(strQueryByBandFilter, iBandValue, iGroupValue);
            DataRow[] rows = listBoxSource.Select(strFliter);
            DataTable dt = rows.Length > 0 ? rows.CopyToDataTable() : listBoxSource.Clone();
            InitListbox();

            this.DataSource = dt;
        }

    }
	
}
