/*
 * Inserts a blank row into a folder grid by moving the grid's last visible row, when it is empty,
 * up to the selected position. EnableInsertBlank tests that last row for emptiness. InsertBlankRow
 * finds the row with sumVisibleRows, passes it to InsertBlankAction for the move, and marks the
 * document modified and changed around that move. IsEmptyRecord judges emptiness by walking a
 * record's field tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension
{
    public static class DataGridInsert
    {
        /// <summary>
        /// Returns false for a null view or a null selection; otherwise reports whether the last
        /// visible row of the selected record set is empty, since that is the row an insert would
        /// use up.
        /// </summary>
        public static bool EnableInsertBlank(RightView rightView)
        {
            if (rightView == null)
            {
                return false;
            }
            List<IField> selected = rightView.GetSeletedRowsRange();
            if (selected == null)
            {
                return false;
            }
            // The first selected field's grandparent is taken as the record set that holds the
            // rows.
            IRecSet zoneSet = selected[0].Parent.Parent as IRecSet;
            int visibleRows = sumVisibleRows(zoneSet);
            return IsEmptyRecords(zoneSet, visibleRows - 1, visibleRows - 1);
        }

        public static void InsertBlankRow()
        {
            // The modify flag is set before the move, and the window is told its content changed
            // after it, so the view shows the reordered rows.
            WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().SetModifyFlag();
            List<IField> selected = (WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView as RightView).GetSeletedRowsRange();
            IRecSet zoneSet = selected[0].Parent.Parent as IRecSet;
            int visibleRows = sumVisibleRows(zoneSet);
            InsertBlankAction(zoneSet, visibleRows, selected);
            WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
        }

        /// <summary>
        /// Counts rows up to and including the last visible one by stepping back from the end until
        /// it reaches a row whose first child is visible or is not a field. Row 0 is never
        /// examined. Example: MaxNum 8, with rows 7 and 6 hidden and row 5 visible, gives 6.
        /// </summary>
        private static int sumVisibleRows(IRecSet zoneSet)
        {
            int visibleRows = zoneSet.MaxNum;
            for (int index = zoneSet.MaxNum - 1; index > 0; --index)
            {
                IField visibleField = zoneSet[index].Children[0] as IField;
                if (visibleField == null || visibleField.Visible)
                {
                    break;
                }
                visibleRows--;
            }
            return visibleRows;
        }

        /// <summary>
        /// Acts only on a two-field selection range, where the second field's cursor gives the
        /// target row. If the last visible row is empty, it is moved by a negative offset onto the
        /// target: totalRows 6 and toIndex 2 give MoveRecord(5, 1, -3). Otherwise a drag-and-drop
        /// warning is shown and nothing moves.
        /// </summary>
        public static void InsertBlankAction(IRecSet zoneSet, int totalRows, List<IField> iFields)
        {
            if (iFields != null && iFields.Count == 2)
            {
                int toIndex = Convert.ToInt32(iFields[1].Cursor.GetValue(0));
                if (checked(IsEmptyRecords(zoneSet, totalRows - 1, totalRows - 1)))
                {
                    checked
                    {
                        zoneSet.MoveRecord(totalRows - 1, 1, toIndex - totalRows + 1);
                    }
                }
                else
                {
                    CMsgDialog msgDlg = new CMsgDialog("__WarningMessage_DragDrop", (string[])null);
                    msgDlg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private static bool IsEmptyRecords(IRecSet recSet, int startIndex, int endIndex)
        {
            for (int i = startIndex; i <= endIndex; ++i)
            {
                if (!IsEmptyRecord(recSet[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A field whose full name contains gck_number settles the answer at once: the record
        /// counts as empty only when that range field's value equals its default, and later
        /// children are not checked. Other non-dummy fields must hold their delete value string,
        /// and non-field children are checked recursively.
        /// </summary>
        private static bool IsEmptyRecord(INode record)
        {
            foreach (INode item in record.Children)
            {
                IField field = item as IField;
                if (field != null)
                {
                    if (!(field is IDummyField))
                    {
                        if (field.FullName.Contains("gck_number"))
                        {
                            IRangeField rangeField = field as IRangeField;
                            if (rangeField != null && (double)rangeField.GetFieldValue() == rangeField.Default)
                            {
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            if (field.StrValue != field.DeleteValueString)
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    if (!IsEmptyRecord(item))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
