/*
 * Converts the status column of pasted DMO talkgroup list data (node "94") between the legacy
 * True/False form and the newer Not Programmed/Programmed/Individual Only form. It follows the
 * same steps as the contact-list handler. CheckDMOTgList classifies both the open document and the
 * source, and only differing layouts trigger the rewrite of the first matching section. The column
 * name and the new status strings come from the language resource, so matching uses the text of
 * the current language.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.CPService;
using BELVEVEX.DL.Interface;
using BELVEVEX.Controller;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.UserData;

namespace Tetra.Packet.Extension
{
    internal class UserDataDMOTgListStatus : IPreImportUserDataHandler
    {
        private const string DMOTGLIST_NODEID = "94";
        /// <summary>
        /// Instance fields are read from the language resource when the handler is constructed; the
        /// pasted header and cells must match these exact strings.
        /// </summary>
        private string STATUS_COLUMN_NAME = ResourceServiceSingleton.LanguageResource().GetString("Choice_DMOTg_Status_Column");
        private const string OLD_STATUS_FALSE = "False";
        private const string OLD_STATUS_TRUE = "True";
        private string NEW_STATUS_NOT_PROGRAMMED = ResourceServiceSingleton.LanguageResource().GetString("Choice_DMOTg_Status_Not_Programmed");
        private string NEW_STATUS_PROGRAMMED = ResourceServiceSingleton.LanguageResource().GetString("Choice_DMOTg_Status_Programmed");
        private string NEW_STATUS_INDIVIDUAL_ONLY = ResourceServiceSingleton.LanguageResource().GetString("Choice_DMOTg_Status_Individual_Only");

        public void ConvertUserData(IChildWindow childWindow, List<CopyData> userDataSectionList, string userDataVersion, string userDataModel)
        {
            IRadioInfor radioInfor = childWindow.GetDocument().RadioInfor;
            bool isLegacyDMOTgList = false;
            // The status column is controlled by CP version. Doesn't check the CP model.
            if (!CheckDMOTgList(radioInfor.Version, radioInfor.Model, ref isLegacyDMOTgList)) {
                return;
            }
            bool isUserDataLegacyDMOTgList = false;
            if (!CheckDMOTgList(userDataVersion, userDataModel, ref isUserDataLegacyDMOTgList)) {
                return;
            }
            if (isLegacyDMOTgList == isUserDataLegacyDMOTgList) {
                return;
            }
            foreach (CopyData copyData in userDataSectionList) {
                if (copyData.NodeId != DMOTGLIST_NODEID) {
                    continue;
                }

                int statusColumnNum = -1;
                for (int colNum = 0; colNum < copyData.Columns.Count; colNum++) {
                    if (copyData.Columns[colNum] == STATUS_COLUMN_NAME) {
                        statusColumnNum = colNum;
                        break;
                    }
                }
                // Normally status column always can be found. If status can not be found, then return.
                if (statusColumnNum == -1) {
                    return;
                }
                // Other columns use default paste value; status column need to change new value to old value
                for (int rowNum = 0; rowNum < copyData.RowCount; rowNum++) {
                    string newStatus = copyData[rowNum, statusColumnNum];
                    if (isLegacyDMOTgList) {
                        if (newStatus == NEW_STATUS_NOT_PROGRAMMED) {
                            copyData[rowNum, statusColumnNum] = OLD_STATUS_FALSE;
                        } else if (newStatus == NEW_STATUS_PROGRAMMED || newStatus == NEW_STATUS_INDIVIDUAL_ONLY) {
                            copyData[rowNum, statusColumnNum] = OLD_STATUS_TRUE;
                        } else {
                            for (int colNum = 0; colNum < copyData.Columns.Count; colNum++) {
                                copyData[rowNum, colNum] = string.Empty;
                            }
                        }
                    } else {
                        // For a new target, only an exact True becomes Programmed; anything else,
                        // including False or empty, becomes Not Programmed.
                        if (newStatus == OLD_STATUS_TRUE) {
                            copyData[rowNum, statusColumnNum] = NEW_STATUS_PROGRAMMED;
                        } else {
                            copyData[rowNum, statusColumnNum] = NEW_STATUS_NOT_PROGRAMMED;
                        }
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Returns false only for NGCH and MILAN2. Every other model returns true with the ref set,
        /// so a model matching no clause counts as legacy.
        /// </summary>
        private bool CheckDMOTgList(string version, string model, ref bool isLegacyContactList)
        {
            IModelHanlder modelHandler = ModelHandlerFactorySingleton.GetInstance();
            // Supported models: BARNEY, COMMERCIAL_BARNEY, RHINO, FRED2 and ATEX.
            // Not supported models: NG CH and MILAN 2.0.
            if (modelHandler.InModelList(model, "NGCH,MILAN2")) {
                return false;
            }
            // The version must be a decimal integer string. A null string gives 0, which is
            // legacy; non-numeric text throws FormatException and too large a value throws
            // OverflowException, and neither is caught here.
            int intVersion = Convert.ToInt32(version);
            // && binds tighter than ||, so each model is paired with its own threshold. BARNEY at
            // 29729 is legacy and at 29730 is new; FRODO switches at 544.
            if (modelHandler.InModelList(model, "BARNEY,COMMERCIAL_BARNEY,RHINO,FRED2,ATEX") && intVersion >= 29730
                || modelHandler.InModelList(model, "MILAN2E") && intVersion >= 29730
                || modelHandler.InModelList(model, "FRODO") && intVersion >= 544
                || modelHandler.InModelList(model, "FREON_PORTABLE") && intVersion >= 101
                || modelHandler.InModelList(model, "WOLVERINE") && intVersion >= 1100) {
                isLegacyContactList = false;
            } else {
                isLegacyContactList = true;
            }
            return true;
        }
    }
}
