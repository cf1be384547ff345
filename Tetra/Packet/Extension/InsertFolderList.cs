/*
 * Menu command that inserts a blank folder row at the selected grid row by running
 * DataGridInsert.InsertBlankRow inside a wait dialog. IsVisible ties the command to four left-tree
 * nodes and requires the grid's last visible row to be empty. IsEnabled also requires an unlocked
 * document and a single selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Controller;
using Tetra.Packet.Constraints;

namespace Tetra.Packet.Extension
{
    public class InsertFolderList : AbstractMenuCommand
    {
        /// <summary>
        /// Exceptions from the dialog and from the insert are caught and discarded, so a failed
        /// insert shows no message.
        /// </summary>
        public override void Run()
        {
            try
            {
                using (FrmWait frm = new FrmWait(WorkbenchSingleton.Workbench as Form))
                {
                    frm.process += InsertBlank;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        void InsertBlank(object sender, EventArgs e)
        {
            try
            {
                DataGridInsert.InsertBlankRow();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public override bool IsVisible
        {
            get
            {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
                    IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                    if (ZeonUtility.IsZeonCodeplug(doc) == true)
                    {
                        return false;
                    }

                    // The command is hidden for documents that have a record tracker.
                    if (doc.RecordTracker != null)
                    {
                        return false;
                    }
                    if (!(WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView rightView))
                    {
                        return false;
                    }
                    var lefView = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView;
                    // Node 11 qualifies only when the left tree also contains node 10136.
                    if (lefView.SelectedNode.StringID == "11"
                            && lefView.FindNodeById("10136") == null)
                    {
                        return false;
                    }
                    // Besides passing the node check, the last visible grid row must be empty,
                    // because the insert reuses that row.
                    return (lefView.SelectedNode.StringID == "10137"
                           || lefView.SelectedNode.StringID == "11"
                           || lefView.SelectedNode.StringID == "14"
                           || lefView.SelectedNode.StringID == "95")
                        && DataGridInsert.EnableInsertBlank(rightView);
                }
                return false;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                if (!IsVisible)
                {
                    return false;
                }
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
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

                    List<IField> selected = rightView.GetSeletedRowsRange();
                    if (selected == null || selected.Count != 2)
                    {
                        return false;
                    }

                    int startIndex = Convert.ToInt32(selected[0].Cursor.GetValue(0));
                    int endIndex = Convert.ToInt32(selected[1].Cursor.GetValue(0));
                    // A start equal to the end means one row is selected, and that row becomes the
                    // insert position.
                    if (startIndex == endIndex)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
