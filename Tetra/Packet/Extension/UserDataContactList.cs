/*
 * Converts the status column of pasted contact-list data (node "100") between the legacy
 * True/False form and the newer Not Programmed/Personal form. ConvertUserData runs
 * CheckContactList on the open document's version and model, then again on the source data's. It
 * acts only when both are supported and their layouts differ. It then rewrites the status cell of
 * each row in the first matching section, leaving other columns to normal pasting.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using BELVEVEX.Controller;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.UserData;

namespace Tetra.Packet.Extension
{
    internal class UserDataContactList : IPreImportUserDataHandler
    {
        private const string CONTACTLIST_NODEID = "100";
        private const string STATUS_COLUMN_NAME = "Status";
        private const string OLD_STATUS_FALSE = "False";
        private const string OLD_STATUS_TRUE = "True";
        /// <summary>
        /// A source status of "1" is also read as true when converting into the new layout.
        /// </summary>
        private const string OLD_STATUS_TRUE_FOR_LEGACYCPS = "1";
        private const string NEW_STATUS_NOT_PROGRAMMED = "Not Programmed";
        private const string NEW_STATUS_PERSONAL = "Personal";

        public void ConvertUserData(IChildWindow childWindow, List<CopyData> userDataSectionList, string userDataVersion, string userDataModel)
        {
            IRadioInfor radioInfor = childWindow.GetDocument().RadioInfor;
            bool isLegacyContactList = false;
            // The status column is controlled by CP version. Doesn't check the CP model.
            if (!CheckContactList(radioInfor.Version, radioInfor.Model, ref isLegacyContactList)) {
                return;
            }
            bool isUserDataLegacyContactList = false;
            if (!CheckContactList(userDataVersion, userDataModel, ref isUserDataLegacyContactList)) {
                return;
            }
            // The same layout on both sides means no conversion; for example, data moving between
            // two legacy codeplugs passes through untouched.
            if (isLegacyContactList == isUserDataLegacyContactList) {
                return;
            }
            foreach (CopyData copyData in userDataSectionList) {
                if (copyData.NodeId != CONTACTLIST_NODEID) {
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
                    // Returning rather than continuing means no later section is examined either.
                    return;
                }
                // Other columns use default paste value; status column need to change new value to old value
                for (int rowNum = 0; rowNum < copyData.RowCount; rowNum++) {
                    string newStatus = copyData[rowNum, statusColumnNum];
                    // For a legacy target, Not Programmed becomes False and Personal becomes True.
                    // Any other status blanks every cell of that row, so the row carries no data.
                    if (isLegacyContactList) {
                        if (newStatus == NEW_STATUS_NOT_PROGRAMMED) {
                            copyData[rowNum, statusColumnNum] = OLD_STATUS_FALSE;
                        } else if (newStatus == NEW_STATUS_PERSONAL) {
                            copyData[rowNum, statusColumnNum] = OLD_STATUS_TRUE;
                        } else {
                            for (int colNum = 0; colNum < copyData.Columns.Count; colNum++) {
                                copyData[rowNum, colNum] = string.Empty;
                            }
                        }
                    } else {
                        // For a new target, True or 1 becomes Personal; False, empty or any other
                        // text becomes Not Programmed.
                        if (newStatus == OLD_STATUS_TRUE || newStatus == OLD_STATUS_TRUE_FOR_LEGACYCPS) {
                            copyData[rowNum, statusColumnNum] = NEW_STATUS_PERSONAL;
                        } else {
                            copyData[rowNum, statusColumnNum] = NEW_STATUS_NOT_PROGRAMMED;
                        }
                    }
                }
                // Only the first section with this node id is converted.
                break;
            }
        }

        /// <summary>
        /// Check CP model to determine if the Contact List is the new one or legacy one.
        /// </summary>
        /// <param name="version"></param>
        /// <param name="model"></param>
        /// <param name="isLegacyContactList"></param>
        /// <returns></returns>
        private bool CheckContactList(string version, string model, ref bool isLegacyContactList)
        {
            // Returns false for unsupported or unmatched models, and in that case leaves
            // isLegacyContactList as passed in; otherwise it sets the flag and returns true.
            // Versions are compared as CPVersion values.
            IModelHanlder modelHandler = ModelHandlerFactorySingleton.GetInstance();
            // Not supported models: SpyPod, NG CH and MILAN 2.0.
            if (modelHandler.InModelList(model, "SPYPOD,NGCH,MILAN2")) {
                return false;
            }
            CPVersion cpVersion = new CPVersion(version);
            // Legacy cases include BARNEY at 7031 or FRODO at 149. COMMERCIAL_BARNEY is legacy at
            // every version, since the first clause covers up to 7031 and the second from 7032.
            if ((modelHandler.InModelList(model, "BARNEY,COMMERCIAL_BARNEY,RHINO,FRED2,ATEX") && cpVersion <= new CPVersion("7031"))
                || (modelHandler.InModelList(model, "COMMERCIAL_BARNEY") && cpVersion >= new CPVersion("7032"))
                || (modelHandler.InModelList(model, "MILAN2E") && cpVersion <= new CPVersion("7031"))
                || (modelHandler.InModelList(model, "FRODO") && cpVersion <= new CPVersion("149"))) {
                isLegacyContactList = true;
                return true;
            } else if ((modelHandler.InModelList(model, "BOSAI_PORTABLE") && cpVersion >= new CPVersion("5820"))
                || (modelHandler.InModelList(model, "PATRIOT_PORTABLE") && !modelHandler.InModelList(model, "COMMERCIAL_BARNEY") && cpVersion >= new CPVersion("7032"))
                || (modelHandler.InModelList(model, "BOSAI_MOBILE") && cpVersion >= new CPVersion("5912"))
                || (modelHandler.InModelList(model, "MILAN2E") && !modelHandler.InModelList(model, "BOSAI_MOBILE") && cpVersion >= new CPVersion("7032"))
                || (modelHandler.InModelList(model, "FRODO") && cpVersion >= new CPVersion("150"))) {
                isLegacyContactList = false;
                return true;
            }
            // A model matching no clause gets no conversion, and so does a listed model outside
            // its version range, such as BOSAI_PORTABLE below 5820.
            return false;
        }
    }
}
