/*
 * Static helpers for reordering rows of the flat talkgroup-in-zone list, where each zone owns a
 * contiguous block whose length is its talkgroup_list_entries value. The Enable methods read the
 * selected row from the active RightView's cursor and report whether a move or add is allowed.
 * TgMove performs the move with MoveRecord offsets computed from the same block bounds, but checks
 * no bounds itself, so it relies on the matching Enable check. Each method calls SetModifyFlag on
 * the active document before anything else.
 */
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tetra.Packet.Extension
{
  public static class MenuDataTmoTg
  {
    public static bool EnableTgMoveUp()
    {
      IDLDocument document = BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
      document.SetModifyFlag();
      if (!(BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView activeView))
        return false;
      // The row index is the first cursor value of the view's first current field.
      int selectedRow = Convert.ToInt32(document.Root.GetField(activeView.CurrentFields[0]).Cursor.GetValue(0));
      if (activeView.CurrentFields[0].IndexOf("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list", StringComparison.OrdinalIgnoreCase) < 0)
        return false;
      if (!(document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") is IRecSet tgInZoneSet))
        return false;
      // Row 0 starts the whole list, so it can never move up.
      if (selectedRow == 0)
        return false;
      // The selected row's folder reference gives its zone, and Index - 1 is the zero-based row of
      // that zone in nam1_zone_list.
      IRefField refField = tgInZoneSet[selectedRow, "folder"] as IRefField;
      IRecSet zoneSet = document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
      IRecord record = zoneSet[refField.Index - 1];
      // Moves are offered only inside zones whose programmed_entry flag is set.
      if (!(((INoneRecSet) record)[(object) "programmed_entry"] is IBoolField boolField) || !boolField.Value)
        return false;
      // Summing talkgroup_list_entries over every zone row before RecNum gives the first row of
      // this zone's block; for example, zones holding 3 and 4 entries put the second zone's block
      // at rows 3 to 6.
      double entriesBefore = 0.0;
      for (int recNo = 0; recNo < record.RecNum; ++recNo)
        entriesBefore += (zoneSet[recNo, "talkgroup_list_entries"] as IRangeField).Value;
      int blockStart = (int) entriesBefore;
      // The move is disabled when the row is already first in its block.
      return selectedRow != blockStart;
    }

    public static bool EnableTgMoveDown()
    {
      IDLDocument document = BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
      document.SetModifyFlag();
      if (!(BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView activeView))
        return false;
      int selectedRow = Convert.ToInt32(document.Root.GetField(activeView.CurrentFields[0]).Cursor.GetValue(0));
      if (activeView.CurrentFields[0].IndexOf("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list", StringComparison.OrdinalIgnoreCase) < 0)
        return false;
      if (!(document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") is IRecSet tgInZoneSet))
        return false;
      IRefField refField = tgInZoneSet[selectedRow, "folder"] as IRefField;
      IRecSet zoneSet = document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
      IRecord record = zoneSet[refField.Index - 1];
      if (!(((INoneRecSet) record)[(object) "programmed_entry"] is IBoolField boolField) || !boolField.Value)
        return false;
      double entriesBefore = 0.0;
      for (int recNo = 0; recNo < record.RecNum; ++recNo)
        entriesBefore += (zoneSet[recNo, "talkgroup_list_entries"] as IRangeField).Value;
      int blockStart = (int) entriesBefore;
      // The block ends at blockStart + folderEntries - 1; with blockStart 3 and 4 entries, row 6
      // is last and cannot move down.
      int folderEntries = (int) (zoneSet[refField.Index - 1, "talkgroup_list_entries"] as IRangeField).Value;
      return selectedRow != blockStart + folderEntries - 1;
    }

    public static bool EnableAddToFolder()
    {
      IDLDocument document = BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
      document.SetModifyFlag();
      if (!(BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView activeView))
        return false;
      if (!(document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") is IRecSet))
        return false;
      if (!(document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") is IRecSet set))
        return false;
      int selectedRow = Convert.ToInt32(document.Root.GetField(activeView.CurrentFields[0]).Cursor.GetValue(0));
      // Here the row indexes nam1_tg_list, and adding is allowed only when that talkgroup's id is
      // above zero.
      return (set[selectedRow, "id"] as IRangeField).Value > 0.0;
    }

    public static void TgMove(TgMoveStyle moveStyle)
    {
      IDLDocument document = BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
      document.SetModifyFlag();
      IRecSet tgInZoneSet = document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
      if (!(BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView activeView))
        return;
      int selectedRow = Convert.ToInt32(document.Root.GetField(activeView.CurrentFields[0]).Cursor.GetValue(0));
      // MoveRecord takes a relative offset, so each case turns its target position into a distance
      // from selectedRow; MoveUp and MoveDown shift by one.
      switch (moveStyle)
      {
        case TgMoveStyle.MoveUp:
          tgInZoneSet.MoveRecord(selectedRow, -1);
          break;
        case TgMoveStyle.Move2Top:
          IRefField refField1 = tgInZoneSet[selectedRow, "folder"] as IRefField;
          IRecSet zoneSet1 = document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
          IRecord record1 = zoneSet1[refField1.Index - 1];
          double entriesBefore1 = 0.0;
          for (int recNo = 0; recNo < record1.RecNum; ++recNo)
            entriesBefore1 += (zoneSet1[recNo, "talkgroup_list_entries"] as IRangeField).Value;
          int blockStart1 = (int) entriesBefore1;
          int folderEntries1 = (int) (zoneSet1[refField1.Index - 1, "talkgroup_list_entries"] as IRangeField).Value;
          // This is a negative offset back to the block start: row 5 with block start 3 gives -2,
          // landing on row 3.
          int recCount = blockStart1 - selectedRow;
          tgInZoneSet.MoveRecord(selectedRow, recCount);
          break;
        case TgMoveStyle.MoveDown:
          tgInZoneSet.MoveRecord(selectedRow, 1);
          break;
        case TgMoveStyle.Move2Bottom:
          IRefField refField2 = tgInZoneSet[selectedRow, "folder"] as IRefField;
          IRecSet zoneSet2 = document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
          IRecord record2 = zoneSet2[refField2.Index - 1];
          double entriesBefore2 = 0.0;
          for (int recNo = 0; recNo < record2.RecNum; ++recNo)
            entriesBefore2 += (zoneSet2[recNo, "talkgroup_list_entries"] as IRangeField).Value;
          int blockStart2 = (int) entriesBefore2;
          int folderEntries2 = (int) (zoneSet2[refField2.Index - 1, "talkgroup_list_entries"] as IRangeField).Value;
          // This is an offset to the last row of the block: block start 3, 4 entries and row 5
          // give 3 + 4 - 5 - 1 = 1, landing on row 6.
          int recCount1 = blockStart2 + folderEntries2 - selectedRow - 1;
          tgInZoneSet.MoveRecord(selectedRow, recCount1);
          break;
      }
      // The window is notified of the content change after every move style.
      BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
    }

    public static List<int> GetCurrentSelectedIndex()
    {
      IDLDocument document = BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
      document.SetModifyFlag();
      List<int> intList = new List<int>();
      if (!(BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView activeView))
        return intList;
      // The list holds one index per selected row path, in the order the view returns them; it
      // stays empty when the active view is not a RightView.
      List<string> selectedRowFullPath = activeView.GetSelectedRowFullPath();
      for (int index = 0; index < selectedRowFullPath.Count; ++index)
      {
        int num = Convert.ToInt32(document.Root.GetField(selectedRowFullPath[index]).Cursor.GetValue(0));
        intList.Add(num);
      }
      return intList;
    }
  }
}
