/*
 * Reorders talkgroup folders after a drag and drop and moves each folder's talkgroup entries in
 * the flat talkgroup list to match. Run passes the drag parameters to Do, which picks the folder
 * and talkgroup record sets by the selected left-tree node, sums the moved folders'
 * talkgroup_list_entries and calls MoveTGActive. MoveTGActive first computes talkgroup offsets
 * from the original folder order, then moves the folders, then moves the talkgroup block.
 */
using System.Windows.Forms;
using BELVEVEX.DL.Interface;
using BELVEVEX.Base;
using BELVEVEX.Gui;
using BELVEVEX.Controller;
using Tetra.Packet.Constraints;

namespace Tetra.Packet.Extension
{
    public class DragDropFolderList : IDragDropCommand
    {
        public void Run(DragdropPara para)
        {
            Do(para.index, para.target, para.count);
        }

        void Do(int selectedIndex, int targetIndex,int folderMovecount)
        {
            if (WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView as RightView == null)
            {
                return;
            }
            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            doc.SetModifyFlag();
            ILeftView lefView = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView;

            if (lefView.SelectedNode.StringID == "10137" || lefView.SelectedNode.StringID == "14")
            {
                IRecSet zoneSet = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
                // Dragging every folder would leave the order unchanged, so nothing is moved.
                if (folderMovecount == zoneSet.MaxNum)
                {
                    return;
                } 
                // This index is used as the number of folder rows scanned when locating talkgroup
                // offsets.
                int maxNonDgnaFolderIndex = TmoZone.GetMaxNonDgnaFolderIndex();
                int totalTgCount = 0;
                // Every folder adds its talkgroup count, programmed or not, as the offsets count
                // every folder too.
                for (int i = selectedIndex; i < selectedIndex + folderMovecount; ++i)
                {
                    IRangeField range = zoneSet[i, "talkgroup_list_entries"] as IRangeField;
                    totalTgCount += (int)range.Value;
                }
                
                IRecSet zoneSetTG = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
                MoveTGActive(zoneSet, selectedIndex, targetIndex, folderMovecount, maxNonDgnaFolderIndex, totalTgCount, zoneSetTG);
            }
            else if (lefView.SelectedNode.StringID == "95")
            {
                IRecSet zoneSet = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_zone_list") as IRecSet;
                if (folderMovecount == zoneSet.MaxNum)
                {
                    return;
                }
                // For DMO folders, every row except the last is scanned.
                int folderMaxNum = zoneSet.MaxNum - 1;

                IRecSet zoneDMOSetTG = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;
                int totalTgCount = 0;
                for (int i = selectedIndex; i < selectedIndex + folderMovecount; ++i)
                {
                    IRangeField range = zoneSet[i, "talkgroup_list_entries"] as IRangeField;
                    totalTgCount += (int)range.Value;
                }
                MoveTGActive(zoneSet, selectedIndex ,targetIndex , folderMovecount, folderMaxNum, totalTgCount , zoneDMOSetTG);
            }
            // Runs after either branch, and also when neither branch matched, but not after an
            // early return.
            WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
        }


        /// <summary>
        /// perpareTGData must run before DragDropFolderAction because it reads talkgroup counts by
        /// folder index; once the folders move, those indexes would point at other folders.
        /// </summary>
        private void MoveTGActive(IRecSet zoneSet,int selectedIndex, int targetIndex,int count,int totalRows ,int tgMoveCount, IRecSet zoneSetTG)
        {
            int moveTGStartIndex;
            int moveTGTargetIndex;
            perpareTGData(zoneSet, selectedIndex, targetIndex, count,totalRows,out moveTGStartIndex,out moveTGTargetIndex);
            DragDropFolderAction(zoneSet, totalRows, selectedIndex, targetIndex, count);
            dragdropTalkgroupListAction(selectedIndex, targetIndex, count, moveTGStartIndex, moveTGTargetIndex, tgMoveCount, zoneSetTG);
        }

        /// <summary>
        /// A forward drag, with the target at or beyond the end of the block, moves the block to
        /// just before the folder that was at targetIndex: selected 1, count 2 and target 5 give
        /// offset 2, which puts the block at rows 3 and 4. A backward drag moves the block by
        /// targetIndex - selectedIndex. A target inside the block moves nothing.
        /// </summary>
        public void DragDropFolderAction(IRecSet zoneSet,int totalRows, int selectedIndex, int targetIndex,int count)
        {
            if (zoneSet != null)
            {
                if (targetIndex - selectedIndex - count >= 0)
                {
                    zoneSet.MoveRecord(selectedIndex, count, targetIndex - selectedIndex -  count );
                }
                else if (targetIndex < selectedIndex)
                {
                    zoneSet.MoveRecord(selectedIndex, count, targetIndex - selectedIndex);
                }
            }
        }

        /// <summary>
        /// Turns folder indexes into talkgroup-list indexes by summing talkgroup_list_entries in
        /// the original folder order. moveTGStartIndex sums the folders before selectedIndex, and
        /// moveTGTargetIndex sums those before targetIndex. Example: entries 2,3,1,4,2 with
        /// selected 1 and target 4 give start 2 and target 10. Both stay 0 when the drag moves
        /// nothing.
        /// </summary>
        private void perpareTGData(IRecSet zoneSet, int selectedIndex , int targetIndex, int count,int totalRows, out int moveTGStartIndex, out int moveTGTargetIndex)
        {
            moveTGStartIndex = 0;
            moveTGTargetIndex = 0;
            if (zoneSet != null)
            {
                for (int index = 0; index < totalRows; ++index)
                {
                    IRangeField range = zoneSet[index, "talkgroup_list_entries"] as IRangeField;
                    if (targetIndex - selectedIndex - count >= 0)
                    {
                        if (index == targetIndex)
                        {
                            break;
                        }
                        if (index < selectedIndex)
                        {
                            moveTGStartIndex += (int)range.Value;
                        }
                        moveTGTargetIndex += (int)range.Value;
                    }
                    else if (targetIndex < selectedIndex)
                    {
                        if (index == selectedIndex)
                        {
                            break;
                        }
                        if (index < targetIndex)
                        {
                            moveTGTargetIndex += (int)range.Value;
                        }
                        moveTGStartIndex += (int)range.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same forward and backward rules to the talkgroup list. Continuing the
        /// example with 3 talkgroups, offset 10 - 2 - 3 = 5 moves entries 2 to 4 to positions 7 to
        /// 9. That is where folder 1's talkgroups start once the folders are ordered 0,2,3,1,4 (2 +
        /// 1 + 4 = 7).
        /// </summary>
        private void dragdropTalkgroupListAction(int selectedIndex, int targetIndex,int count,int moveTGStartIndex,int moveTGTargetIndex, int tgMoveCount,IRecSet zoneSetTG)
        {
            if (zoneSetTG != null)
            {
                if (targetIndex - selectedIndex - count >= 0)
                {
                    zoneSetTG.MoveRecord(moveTGStartIndex, tgMoveCount, moveTGTargetIndex - moveTGStartIndex - tgMoveCount);
                }
                else if (targetIndex < selectedIndex)
                {
                    zoneSetTG.MoveRecord(moveTGStartIndex, tgMoveCount, moveTGTargetIndex - moveTGStartIndex);
                }
            }
        }

        bool IDragDropCommand.NeedPaintRedLine()
        {
            return NeedPaintRedLine();
        }

        /// <summary>
        /// Returns true for nodes 10137, 14 and 95, the same nodes Do handles, and the result
        /// depends only on that node ID. Each call also sets the document's modify flag.
        /// </summary>
        protected bool NeedPaintRedLine()
        {
            bool RedLine=false;

            if (WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView as RightView == null)
            {
                RedLine = false;
            }
            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            doc.SetModifyFlag();
            ILeftView lefView = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView;

            if (lefView.SelectedNode.StringID == "10137" || lefView.SelectedNode.StringID == "14")
            {
                RedLine = true;
            }
            else if (lefView.SelectedNode.StringID == "95")
            {
                RedLine = true;
            }

            return RedLine;
        }
    }
}
