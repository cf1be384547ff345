/*
 * Menu command that moves a selected block of empty rows in a folder grid to the end of the
 * visible rows. IsVisible limits the command to three left-tree nodes outside Zeon codeplugs.
 * IsEnabled also requires an unlocked document and a two-field selection whose rows are all empty.
 * Run repeats the visibility, lock and selection checks, but not the emptiness test, and then
 * moves the block inside a wait dialog.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Controller;
using BELVEVEX.Gui;
using System.Linq;
using Tetra.Packet.Constraints;

namespace Tetra.Packet.Extension
{
    public class DeleteEmptyFolder : AbstractMenuCommand
    {
        /// <summary>
        /// Field names whose values are ignored when deciding whether a row is empty, so rows that
        /// differ only in these fields still count as empty.
        /// </summary>
        static string[] LABFIELDS_IGNORE_COMPARE = { "slot_state_in_CPS", "first_talkgroup_index", "last_selected_TG" };

        public override bool IsVisible
        {
            get
            {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
                    if (ZeonUtility.IsZeonCodeplug(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument()) == true)
                    {
                        return false;
                    }

                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView)
                    {
                        var lefView = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView;
                        // Only the nodes with string IDs 10137, 14 and 95 show this command.
                        if (lefView.SelectedNode.StringID == "10137" || lefView.SelectedNode.StringID == "14" || lefView.SelectedNode.StringID == "95")
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                if (IsVisible == false)
                {
                    return false;
                }
                IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                if (doc != null && doc.IsLocked)
                {
                    return false;
                }
                RightView rightView = WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView as RightView;
                if (rightView == null)
                {
                    return false;
                }
                System.Collections.Generic.List<IField> selected = rightView.GetSeletedRowsRange();
                if (selected == null || selected.Count != 2)
                {
                    return false;
                }
                // The two cursors are put in order, so a range selected bottom-up is handled the
                // same as one selected top-down.
                int startIndex = Convert.ToInt32(selected[0].Cursor.GetValue(0));
                int endIndex = Convert.ToInt32(selected[1].Cursor.GetValue(0));
                if (startIndex > endIndex)
                {
                    int temp = startIndex;
                    startIndex = endIndex;
                    endIndex = temp;
                }
                return IsEmptyRecords(selected[0].Parent.Parent as IRecSet, startIndex, endIndex, LABFIELDS_IGNORE_COMPARE);
            }
        }

        public override void Run()
        {
            if (IsVisible == false)
            {
                return;
            }

            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            if (doc != null && doc.IsLocked)
            {
                return;
            }

            RightView rightView = WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView as RightView;
            if (rightView == null)
            {
                return;
            }
            System.Collections.Generic.List<IField> selected = rightView.GetSeletedRowsRange();
            if (selected == null || selected.Count != 2)
            {
                return;
            }

            using (FrmWait frm = new FrmWait(WorkbenchSingleton.Workbench as Form))
            {
                frm.process += (object sender, EventArgs e) =>
                {
                    IRecSet recSet = selected[0].Parent.Parent as IRecSet;
                    int startIndex = Convert.ToInt32(selected[0].Cursor.GetValue(0));
                    int endIndex = Convert.ToInt32(selected[1].Cursor.GetValue(0));
                    if (startIndex > endIndex)
                    {
                        int temp = startIndex;
                        startIndex = endIndex;
                        endIndex = temp;
                    }
                    // Example: 10 visible rows with rows 2 to 4 selected give count 3 and toIndex
                    // 10 - 4 - 1 = 5, so MoveRecord(2, 3, 5) shifts the block to rows 7 to 9, the
                    // last visible ones.
                    int count = endIndex - startIndex + 1;
                    int visibleRows = CountVisibleRows(recSet);
                    int toIndex = visibleRows - endIndex - 1;

                    doc.SetModifyFlag();
                    recSet.MoveRecord(startIndex, count, toIndex);

                    WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
                };
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns true only if every row from startIndex to endIndex inclusive is empty; when
        /// start is above end, the range is empty and the result is true.
        /// </summary>
        public static bool IsEmptyRecords(IRecSet recSet, int startIndex, int endIndex, string[] labOnlyFields)
        {
            for (int i = startIndex; i <= endIndex; ++i)
            {
                if (!IsEmptyRecord(recSet[i], labOnlyFields))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A row stops counting as empty as soon as a non-dummy field outside the ignore list holds
        /// a string other than its delete value. Nested non-field nodes are searched recursively,
        /// and a row with no children counts as empty.
        /// </summary>
        private static bool IsEmptyRecord(INode record, string[] labOnlyFields)
        {
            foreach (INode item in record.Children)
            {
                IField field = item as IField;
                if (field != null)
                {
                    if (!(field is IDummyField) && !labOnlyFields.Contains(field.Name) && field.StrValue != field.DeleteValueString)
                    {
                        return false;
                    }
                }
                else
                {
                    if (!IsEmptyRecord(item, labOnlyFields))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Subtracts from MaxNum each record whose first child field is hidden, wherever that
        /// record lies in the set, instead of stopping at the first visible one.
        /// </summary>
        public static int CountVisibleRows(IRecSet recSet)
        {
            int visibleRows = recSet.MaxNum;
            foreach (IRecord item in recSet)
            {
                if ((item.Children[0] as IField).Visible == false)
                {
                    visibleRows--;
                }
            }
            return visibleRows;
        }
    }
}
