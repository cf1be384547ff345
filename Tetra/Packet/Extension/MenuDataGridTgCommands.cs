/*
 * Menu and grid commands for the talkgroup folder table of a codeplug document, plus an open-time
 * service hook. The three move commands share one shape: Run opens a wait form whose process event
 * calls MenuDataTmoTg.TgMove with a direction, while IsVisible and IsEnabled gate the menu item on
 * the active child window, its view, the selected left-tree node and the document lock.
 * MenuDataGridTgDeleteFolder acts on a full-width row selection in the right-hand grid. It asks
 * for confirmation at most once, marks the document modified, then resets each selected zone
 * record, recursing through subfolders and clearing the talkgroup-in-zone entries each folder
 * points at. UpdateBeforeOpen implements the service hooks with empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Tetra.ProfileHandler;
using Tetra.UserData;
using Tetra.Packet.Constants;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Controller;
using BELVEVEX.CPService;
using Tetra.Packet.Constraints;
using Tetra.Functional.Util;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// Menu command that calls the shared TgMove routine with TgMoveStyle.Move2Top.
    /// </summary>
    public class MenuDataGridTgMove2Top : AbstractMenuCommand {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public override void Run() {
            try {
                // The workbench is passed as the owner form; the as-cast gives null if the
                // workbench is not a Form.
                BELVEVEX.Gui.FrmWait frmWait = new BELVEVEX.Gui.FrmWait(WorkbenchSingleton.Workbench as System.Windows.Forms.Form);
                // The handler is attached before Show, so the move runs when the wait form raises
                // process; Run itself touches no data.
                frmWait.process += new EventHandler(TgMoveToTop);
                frmWait.Show();
            } catch (Exception ex) {
                // The exception is caught and its string result is discarded, so a failure here
                // shows nothing to the user.
                ex.ToString();
            }
        }
        /// <summary>
        /// Event target for the wait form; sender and event arguments are ignored.
        /// </summary>
        void TgMoveToTop(object sender, EventArgs e) {
            try {
                MenuDataTmoTg.TgMove(TgMoveStyle.Move2Top);
            } catch (Exception ex) {
                ex.ToString();
            }
        }

        /// <summary>
        /// Visible only when all of these hold: an active child window exists, its document is not
        /// a Zeon codeplug, the focused view is a RightView, the left tree's selected node has
        /// StringID "10136", and MenuDataTmoTg.EnableTgMoveUp reports true.
        /// </summary>
        public override bool IsVisible {
            get {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null) {
                    if (ZeonUtility.IsZeonCodeplug(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument())) return false;
                    if (!(WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView)) return false;
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode.StringID == "10136" && MenuDataTmoTg.EnableTgMoveUp())
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Disabled when there is no child window or the document is locked; otherwise the base
        /// class decides. A null document falls through to the base result.
        /// </summary>
        public override bool IsEnabled {
            get {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null) {
                    IDLDocument idlDoc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                    if (idlDoc != null && idlDoc.IsLocked) return false;
                    return base.IsEnabled;
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Same flow as MenuDataGridTgMove2Top, with TgMoveStyle.MoveDown and visibility tied to
    /// EnableTgMoveDown.
    /// </summary>
    public class MenuDataGridTgMoveDown : AbstractMenuCommand {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public override void Run() {
            try {
                BELVEVEX.Gui.FrmWait frmWait = new BELVEVEX.Gui.FrmWait(WorkbenchSingleton.Workbench as System.Windows.Forms.Form);
                frmWait.process += new EventHandler(TgMoveDown);
                frmWait.Show();
            } catch (Exception ex) {
                ex.ToString();
            }
        }
        void TgMoveDown(object sender, EventArgs e) {
            try {
                MenuDataTmoTg.TgMove(TgMoveStyle.MoveDown);
            } catch (Exception ex) {
                ex.ToString();
            }
        }

        public override bool IsVisible {
            get {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null) {
                    if (ZeonUtility.IsZeonCodeplug(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument())) return false;
                    if (!(WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView)) return false;
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode.StringID == "10136" && MenuDataTmoTg.EnableTgMoveDown())
                        return true;
                }
                return false;
            }
        }

        public override bool IsEnabled {
            get {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null) {
                    IDLDocument idlDoc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                    if (idlDoc != null && idlDoc.IsLocked) return false;
                    return base.IsEnabled;
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Same flow as MenuDataGridTgMove2Top, passing TgMoveStyle.MoveUp.
    /// </summary>
    public class MenuDataGridTgMoveUp : AbstractMenuCommand {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public override void Run() {
            try {
                BELVEVEX.Gui.FrmWait frmWait = new BELVEVEX.Gui.FrmWait(WorkbenchSingleton.Workbench as System.Windows.Forms.Form);
                frmWait.process += new EventHandler(TgMoveUp);
                frmWait.Show();
            } catch (Exception ex) {
                ex.ToString();
            }
        }
        void TgMoveUp(object sender, EventArgs e) {
            try {
                MenuDataTmoTg.TgMove(TgMoveStyle.MoveUp);
            } catch (Exception ex) {
                ex.ToString();
            }
        }

        public override bool IsVisible {
            get {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null) {
                    if (ZeonUtility.IsZeonCodeplug(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument())) return false;
                    if (!(WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView)) return false;
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode.StringID == "10136" && MenuDataTmoTg.EnableTgMoveUp())
                        return true;
                }
                return false;
            }
        }

        public override bool IsEnabled {
            get {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow != null) {
                    IDLDocument idlDoc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                    if (idlDoc != null && idlDoc.IsLocked) return false;
                    return base.IsEnabled;
                }
                return false;
            }
        }
    }
    /// <summary>
    /// Grid extension that the right view calls with its current selection. Run returns true when
    /// it performed the deletion and false when it left the request alone.
    /// </summary>
    public class MenuDataGridTgDeleteFolder : BELVEVEX.Base.ICommandWithRet {
        /// <summary>
        /// Both fields are set on each Run call and read by the private helpers, so those helpers
        /// are valid only during a Run.
        /// </summary>
        IRightView _rightView;
        BELVEVEX.Gui.DataGridExtHandlerArgs _dataGridExtHandlerArgs;

        public bool Run(object sender, object param) {
            _rightView = sender as IRightView;
            _dataGridExtHandlerArgs = param as BELVEVEX.Gui.DataGridExtHandlerArgs;
            // A sender that is not an IRightView, or a null param, stops here.
            if (param == null || _rightView == null) {
                return false;
            }
            // Only a selection spanning every column counts as whole rows. With 6 view columns,
            // StartCol 0 and EndCol 5 pass because 5 + 1 == 6; any partial selection returns
            // false.
            if (_dataGridExtHandlerArgs.StartCol == 0 && _dataGridExtHandlerArgs.EndCol + 1 == _dataGridExtHandlerArgs.ViewTotalCol) {
                TgDeleteFolder();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks rows StartRow through EndRow inclusive of nam1_zone_list, after a single
        /// confirmation.
        /// </summary>
        void TgDeleteFolder() {
            IDLDocument doc = _rightView.ParentView.GetDocument();
            IRecSet nam1ZoneList = doc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            // Cancelling the warning returns before SetModifyFlag, so the document is neither
            // changed nor marked modified.
            if (CheckAndShowWarning() == false) {
                return;
            }
            doc.SetModifyFlag();
            for (int rowNum = _dataGridExtHandlerArgs.StartRow; rowNum <= _dataGridExtHandlerArgs.EndRow; rowNum++) {
                // DGNA folder rows are never altered by this command.
                if (Tetra.Packet.Constraints.TmoZone.IsDgnaFolderIndex(rowNum)) {
                    continue;
                }
                IRecord curEntry = nam1ZoneList[rowNum];
                curEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list");
                // Programmed rows are deleted; unprogrammed rows only have their leftover values
                // reset.
                if ((bool)(curEntry["programmed_entry"] as IBoolField).Value) {
                    // Records with a parent_folder reference take the folder-tree path, so the
                    // whole subtree is deleted. Records without one go through the older zone
                    // precheck and lose only their own contents.
                    if (curEntry["parent_folder"] is IRefField) {
                        // The precheck decides per row whether deletion goes ahead; a false result
                        // leaves that row as it was.
                        if (Tetra.Packet.Constraints.TmoZone.PreCheck_Constraint_TmoZone_programme_entry(
                            curEntry.GetNode("programmed_entry"),
                            false)) {
                            MenuDataGridTgDeleteFolder.DeleteOneFolder(curEntry);
                        }
                    } else if (Tetra.Packet.Constraints.TmoZone.PreCheck_Constraint_TmoZone_programme_entry_ZoneOld(
                        curEntry.GetNode("programmed_entry"),
                        false)) {
                        MenuDataGridTgDeleteFolder.DeleteOneTgFolderStatus(curEntry, false);
                    }
                } else {
                    // Change other fields except for status to default value 
                    MenuDataGridTgDeleteFolder.ClearUnusedFolder(curEntry);
                }
            }
        }

        /// <summary>
        /// Shows at most one OK/Cancel dialog. The first selected row that is programmed and whose
        /// tg-in-zone set resolves ends the scan, returning false on Cancel and true on OK. If no
        /// row qualifies, it returns true without asking.
        /// </summary>
        bool CheckAndShowWarning() {
            IRecSet nam1ZoneList = _rightView.ParentView.GetDocument().Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            for (int rowNum = _dataGridExtHandlerArgs.StartRow; rowNum <= _dataGridExtHandlerArgs.EndRow; rowNum++) {
                IRecord curEntry = nam1ZoneList[rowNum];
                IRecSet tgInZoneSet = curEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
                // For TM, can not delete connected talkgroup (zone) manually
                // Warn user, and discard the change
                if ((bool)(curEntry["programmed_entry"] as IBoolField).Value
                    && tgInZoneSet != null) {
                    string msg = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_TmoZone_Delete_Folder");
                    string caption = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_caption");
                    // The message takes no format arguments, so an empty array is passed.
                    BELVEVEX.Base.CMsgDialog dlg = new BELVEVEX.Base.CMsgDialog(msg, Array.Empty<string>());
                    if (dlg.Show(null,
                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Cancel) {
                        return false;
                    }
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Resets a row whose programmed_entry is false. Alias becomes empty; entry count, parent
        /// folder reference and both zone timers become zero; receive_only becomes false. Only
        /// parent_folder is null-checked, matching the records that lack it.
        /// </summary>
        static void ClearUnusedFolder(IRecord curEntry) {
            INoneRecSet entry = curEntry as INoneRecSet;
            var status = entry["programmed_entry"];
            var aliasField = entry["alias"] as IStrField;
            var talkGroupListEntriesField = entry["talkgroup_list_entries"] as IRangeField;
            var parentFolderField = entry["parent_folder"] as IRefField;
            var receiveOnlyField = entry["receive_only"] as IBoolField;
            INode zoneTimerNode = curEntry.GetNode("zone_timer");
            var timer1Field = zoneTimerNode.GetField("timer_1") as IRangeField;
            var timer2Field = zoneTimerNode.GetField("timer_2") as IRangeField;
            aliasField.Value = string.Empty;
            talkGroupListEntriesField.Value = 0;
            if (parentFolderField != null)
                parentFolderField.AbsIndex = 0;
            receiveOnlyField.Value = false;
            timer1Field.Value = 0;
            timer2Field.Value = 0;
        }

        /// <summary>
        /// Works depth first: each subfolder, with its own subfolders, is cleared before the folder
        /// itself. It returns true in both branches.
        /// </summary>
        private static bool DeleteOneFolder(IRecord curFolderEntry) {
            IList<IRecord> subFoldersFromFolders = Tetra.Packet.Constraints.TmoZone.GetAllSubFolders(curFolderEntry);
            if (subFoldersFromFolders.Count < 1) {
                DeleteOneTgFolderStatus(curFolderEntry, false);
                return true;
            } else {
                foreach (IRecord subFolderEntry in subFoldersFromFolders) {
                    DeleteOneFolder(subFolderEntry);
                }
                DeleteOneTgFolderStatus(curFolderEntry, false);
                return true;
            }
        }

        /// <summary>
        /// Clears one folder record and the talkgroup entries it owns. active is written to
        /// programmed_entry, and every call in this class passes false.
        /// </summary>
        private static void DeleteOneTgFolderStatus(IRecord curEntry, bool active) {
            INoneRecSet entry = curEntry as INoneRecSet;
            (entry["programmed_entry"] as IBoolField).Value = active;
            var aliasField = entry["alias"] as IStrField;
            var talkGroupListEntriesField = entry["talkgroup_list_entries"] as IRangeField;
            var talkGroupIndexField = entry["first_talkgroup_index"] as IRangeField;
            var parentFolderField = entry["parent_folder"] as IRefField;
            var receiveOnlyField = entry["receive_only"] as IBoolField;
            INode zoneTimerNode = curEntry.GetNode("zone_timer");
            var timer1Field = zoneTimerNode.GetField("timer_1") as IRangeField;
            var timer2Field = zoneTimerNode.GetField("timer_2") as IRangeField;
            // preTgEntries is used as the start index and nTgs as the slot count. Both are read
            // before talkgroup_list_entries is reset below; after that reset nTgs would be 0 and
            // no slot would be cleared.
            int preTgEntries = TmoZone.CalTmoFolderDefinedStartOrPreTgEntries(curEntry);
            int nTgs = (int)(entry["talkgroup_list_entries"] as IRangeField).Value;
            if (preTgEntries >= 0 && nTgs > 0) { // TMO Folder used towards zoneTable2
                IRecSet tgInZoneSet = curEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
                if (tgInZoneSet != null) {
                    // Clears the range [preTgEntries, preTgEntries + nTgs). With preTgEntries 4
                    // and nTgs 3, records 4, 5 and 6 get programmed_entry 0 and an index_of_tg
                    // reference of 0.
                    for (int i = preTgEntries; i < preTgEntries + nTgs; i++) {
                        IRecord curWholeInTg = tgInZoneSet[i];
                        (curWholeInTg["programmed_entry"] as IListField).Value = 0;
                        (curWholeInTg["index_of_tg"] as IRefField).AbsIndex = 0;
                    }
                } else {
                    // Reached only when the document has no tg-in-zone set. The same range is then
                    // cleared in nam1_tg_list, blanking status, alias and id.
                    if (preTgEntries >= 0 && nTgs > 0) { // TMO Folder used towards tgList which no longer supported
                        IRecSet tgListSet = curEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
                        for (int i = preTgEntries; i < preTgEntries + nTgs; i++) {
                            IRecord curWholeInTg = tgListSet[i];
                            (curWholeInTg["programmed_entry"] as IListField).Value = 0;
                            (curWholeInTg["alias"] as IStrField).Value = String.Empty;
                            (curWholeInTg["id"] as IRangeField).Value = 0;
                        }
                    }
                }
            }

            // Each reset is null-checked, so a record lacking any of these fields is still
            // processed.
            if (aliasField != null)
                aliasField.Value = string.Empty;
            if (talkGroupListEntriesField != null)
                talkGroupListEntriesField.Value = 0;
            if (talkGroupIndexField != null)
                talkGroupIndexField.Value = 0;
            if (parentFolderField != null)
                parentFolderField.Index = 0;
            if (receiveOnlyField != null)
                receiveOnlyField.Value = false;
            // The timers are reset only when both fields exist.
            if (timer1Field != null && timer2Field != null) {
                timer1Field.Value = 0;
                timer2Field.Value = 0;
            }
        }
    }   // end of MenuDataGridTgDeleteFolder

    /// <summary>
    /// Extension for updating CP file during opening CP file.
    /// </summary>
    public class UpdateBeforeOpen : BELVEVEX.CPService.ICpServiceExt
    {
        /// <summary>
        /// All three hooks have empty bodies, so a document passes through creation, unpacking and
        /// pre-pack without change from this extension.
        /// </summary>
        public void OnCreatedDefaultData(BELVEVEX.DL.Interface.IDLDocument doc)
        {
        }

        public void OnUnpackedData(BELVEVEX.DL.Interface.IDLDocument doc)
        {
        }

        public void OnPrePackData(BELVEVEX.DL.Interface.IDLDocument doc)
        {
        }
    }
}
