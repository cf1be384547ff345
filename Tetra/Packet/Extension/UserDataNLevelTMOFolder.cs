using System;
using System.Collections.Generic;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using Tetra.Packet.Constraints;
using Tetra.UserData;
using System.Text.RegularExpressions;
using System.Linq;
using BELVEVEX.Tetra.PackManager;
using Tetra.Packet.Extension;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// On import, raises the document's max TMO folder depth to fit the imported folder paths, and
    /// clears talkgroup-in-zone links that would point at DGNA or unassigned zones.
    /// </summary>
    internal class UserDataNLevelTMOFolder : IPreImportUserDataHandler
    {
        private const string PARENTFOLDER_COLUMN_REGEX = @"Parent\sFolder";
        public void ConvertUserData(IChildWindow childWindow, List<CopyData> userDataSectionList, string userDataVersion, string userDataModel)
        {
            IDLDocument idlDoc = childWindow.GetDocument();
            IRangeField maxTmoTgFolderDepthField = idlDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam_header/nam_hdr_data/max_tmo_tg_folder_depth") as IRangeField;
            // For no N-level used CPs, the value is Null
            if (maxTmoTgFolderDepthField != null) {
                foreach (CopyData copyData in userDataSectionList) {
                    // "10137" is the section that carries the Parent Folder column.
                    if (copyData.NodeId != "10137") {
                        continue;
                    }
                    // Find out parentFolder column
                    int parentFolderColNum = -1;
                    for (int colNum = 0; colNum < copyData.Columns.Count; colNum++) {
                        if (Regex.IsMatch(copyData.Columns[colNum], PARENTFOLDER_COLUMN_REGEX)) {
                            parentFolderColNum = colNum;
                            break;
                        }
                    }
                    // If no parentFolder column, return
                    if (parentFolderColNum == -1) {
                        // Returns from the whole method, which also skips the talkgroup-in-zone
                        // cleanup at the end.
                        return;
                    }
                    // Find out the max depth of TMO folder in current data
                    int userDataMaxTmoTgFolderDepth = 0;
                    for (int rowNum = 0; rowNum < copyData.RowCount; rowNum++) {
                        string parentFolderName = copyData[rowNum, parentFolderColNum];
                        int curTmoTgFolderDepth = GetDepthOfTMOFolder(parentFolderName);
                        if (curTmoTgFolderDepth > userDataMaxTmoTgFolderDepth) {
                            userDataMaxTmoTgFolderDepth = curTmoTgFolderDepth;
                        }

                        // Can not paste null string. Need to adjust it.
                        if (string.IsNullOrEmpty(parentFolderName)) {
                            // A single space stands in for an empty parent, because an empty cell
                            // cannot be pasted.
                            copyData[rowNum, parentFolderColNum] = " ";
                        }
                    }
                    // Set the value for max depth
                    if (userDataMaxTmoTgFolderDepth > maxTmoTgFolderDepthField.Value) {
                        maxTmoTgFolderDepthField.Value = userDataMaxTmoTgFolderDepth;
                    }

                    // Reset the index of parentFolder of Zone records, which are not in DGNA folder, to 0
                    foreach (IRecord curRec in (IRecSet)idlDoc.Root.GetNode("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list")) {
                        if (TmoZone.IsInDGNARecord(curRec)) {
                            continue;
                        }
                        IRefField parentFolderRefField = curRec["parent_folder"] as IRefField;
                        if (parentFolderRefField != null) {
                            if (parentFolderRefField.AbsIndex != 0) {
                                parentFolderRefField.AbsIndex = 0;
                            }
                        }
                    }
                }

            }
            // Clear tg_zone records which connected with tgList record removed by assigning zone to folder
            // Clear unassigned tg in zone record
            ClearTgInZoneRecordsWithDgnaOrUnassignZone(childWindow, userDataSectionList);
        }

        private void ClearTgInZoneRecordsWithDgnaOrUnassignZone(IChildWindow childWindow, List<CopyData> userDataSectionList)
        {
            // Check if user data has Talkgroup section
            if (userDataSectionList.Find((CopyData element) => { return element.NodeId == "10136"; }) == null) {
                return;
            }
            // Get tgInZoneSet
            IRecSet tgInZoneSet = childWindow.GetDocument().Root.GetNode("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
            if (tgInZoneSet == null) {
                return;
            }
            // Clear tgInZoneRecord which connected with tgList
            tgInZoneSet.Where(IsTgInZoneRecordAssignedToTg)
            // Clear tgInZoneRecord which connected with dgna zone or unassigned zone
                .Where(IsTgInZoneRecordWithDgnaOrUnassignZone)
                .ToList()
                .ForEach(ClearTgInZoneRecord);
        }

        /// <summary>
        /// Check if curRecord's INT(index of tg) field connected with tg.
        /// </summary>
        /// <param name="tgInZoneRecord"></param>
        /// <returns></returns>
        private bool IsTgInZoneRecordAssignedToTg(IRecord tgInZoneRecord)
        {
            bool isAssignedToTg = false;
            IRefField indexOfTgRefField = ((INoneRecSet)tgInZoneRecord)["index_of_tg"] as IRefField;
            if (indexOfTgRefField != null) {
                isAssignedToTg = indexOfTgRefField.Index != 0;
            }
            return isAssignedToTg;
        }

        /// <summary>
        /// Check if curRecord's assigned zone (REF FOLDER) is dgna zone or unassigned zone
        /// </summary>
        /// <param name="tgInZoneRecord"></param>
        /// <returns></returns>
        private bool IsTgInZoneRecordWithDgnaOrUnassignZone(IRecord tgInZoneRecord)
        {
            bool isAssignedToDgnaOrUnAssignZone = false;
            IRefField folderRefField = ((INoneRecSet)tgInZoneRecord)["folder"] as IRefField;
            if (folderRefField != null) {
                isAssignedToDgnaOrUnAssignZone = TmoZone.IsDgnaFolderIndex(folderRefField.Index) || folderRefField.Index == 0;
            }
            return isAssignedToDgnaOrUnAssignZone;
        }

        private void ClearTgInZoneRecord(IRecord record)
        {
            IRefField indexOfTgField = ((INoneRecSet)record)["index_of_tg"] as IRefField;
            if (indexOfTgField != null) {
                // Sets the reference to its delete choice instead of assigning an index directly.
                indexOfTgField.SetStrValue(indexOfTgField.AllChoices, indexOfTgField.DeleteValueString);
            }
        }

        private int GetDepthOfTMOFolder(string parentFolder)
        {
            if (string.IsNullOrEmpty(parentFolder) == true) {
                return 0;
            }
            // Depth equals the number of colon-separated parts, so "A:B:C" gives 3 and "A" gives
            // 1.
            return parentFolder.Split(@":".ToCharArray()).GetLength(0);
        }
    }
}
