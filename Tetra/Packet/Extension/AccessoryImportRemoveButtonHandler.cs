/*
 * Imports accessory descriptor (.add) files into the codeplug's ADD_table and removes rows from
 * it, driven by two button handlers. Import runs a fixed chain of checks, each of which can end it
 * before anything is written. It loads every picked file, stops if any fails to load or if MBC
 * files meet a codeplug without MBC support, and keeps only the highest version among files
 * sharing a formatted model number. It then matches files to existing rows by model number and
 * reserves MBC room, before writing into empty rows or into rows the user picks to overwrite.
 * Removal blanks the chosen rows, renumbers the "Accessory N" names and resets dropdown fields
 * that pointed at removed rows.
 */
using BELVEVEX.Base;
using BELVEVEX.CPService;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.CP;
using Pritatro.Common.Communication.TetraUtility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tetra.Functional.Util;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// Holds no fields, so no state survives between calls. Each helper re-reads ADD_table from the
    /// document it is given, and every table scan skips the rows that IsProtectedADD reports for
    /// the radio's version and model.
    /// </summary>
    public static class AccessoryImportRemoveButtonHandler
    {
        /// <summary>
        /// Get list of accessory in codeplug which can be removed.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="lstADDForImport"></param>
        /// <returns></returns>
        private static List<ADDAgent> GetADDAgentList(IDLDocument doc, List<AccessoryDeviceDescriptor> lstADDForImport)
        {
            // Builds the rows a user may pick to remove or overwrite: rows that are not protected,
            // not already targeted by an import file, and that hold a non-empty model number.
            // Returns null when ADD_table is missing, which callers treat as "do nothing".
            var recordSet = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (recordSet == null)
            {
                return null;
            }
            var accessoryList = new List<ADDAgent>();
            // Only the first four characters of the version string are parsed, so a version
            // starting "0123" gives 123. A string shorter than four characters makes Substring
            // throw, and non-digits make Convert.ToInt32 throw.
            var radioVersion = Convert.ToInt32(doc.RadioInfor.Version.Substring(0, 4));
            var radioModel = doc.RadioInfor.Model;

            for (var i = 0; i < recordSet.TotalNum; i++)
            {
                if (AccessoryDeviceDescriptorUtility.IsProtectedADD(i, radioVersion, radioModel))
                {
                    // This is the protected ADDTable index which can't be removed.
                    continue;
                }

                // With an import list, rows already matched by a file (IndexOfPlace set in
                // PrepareADDListForImport) are left out, so they are not offered for overwriting.
                // The remove handler passes null, which keeps every row.
                if (lstADDForImport != null)
                {
                    var isCheck = false;
                    // Linear scan per row, so the work grows as rows times files.
                    for (var j = 0; j < lstADDForImport.Count; j++)
                    {
                        if (lstADDForImport[j].IndexOfPlace == i)
                        {
                            isCheck = true;
                            break;
                        }
                    }
                    if (isCheck)
                    {
                        continue;
                    }
                }

                var aADD = new ADDAgent();
                var modelNumber = recordSet[i, "model_number"] as IStrField;
                var version = recordSet[i, "Version_Number"] as IRangeField;
                var mbcId = recordSet[i, "mbc_id"] as IRangeField;

                // A row lacking either the model_number or the Version_Number field is skipped
                // entirely, not added with partial data.
                if (modelNumber != null && version != null)
                {
                    aADD.ModelNumber = Convert.ToString(modelNumber.Value);
                    // Convert.ToByte throws OverflowException for a version value outside 0 to
                    // 255.
                    aADD.VersionNumber = Convert.ToByte(version.Value);
                    aADD.ADDTableIndex = i;

                    // An mbc_id of 0 or less means no MBC lookup, and MBCTableIndex is not
                    // assigned here. A positive id is turned into its row position in the
                    // accessory MBC table, which the import paths later test against -1.
                    if (mbcId != null && mbcId.Value > 0)
                    {
                        var mbcRecordSet = doc.Root.GetSet("/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy") as IRecSet;
                        aADD.MBCTableIndex = MbcRecordHandler.GetIndexOfMbcIdInMbcTable((int)mbcId.Value, mbcRecordSet);
                    }

                    // Rows with an empty model number are free slots, so the result holds only
                    // occupied, removable rows.
                    if (!string.IsNullOrEmpty(aADD.ModelNumber))
                    {
                        accessoryList.Add(aADD);
                    }
                }
            }
            return accessoryList;
        }

        /// <summary>
        /// Get the list of place in accessory table which is empty.
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static List<int> GetAccessoryListEmptyPlace(IDLDocument doc)
        {
            // Returns the indexes, in ascending order, of non-protected rows whose model_number is
            // empty; these are the free slots an import can fill. Returns null when ADD_table is
            // missing.
            var aRecSet = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (aRecSet == null)
            {
                return null;
            }

            var lstAccessoryIndex = new List<int>();
            var radioVersion = Convert.ToInt32(doc.RadioInfor.Version.Substring(0, 4));
            var radioModel = doc.RadioInfor.Model;

            for (var i = 0; i < aRecSet.TotalNum; i++)
            {
                if (AccessoryDeviceDescriptorUtility.IsProtectedADD(i, radioVersion, radioModel))
                {
                    // This is the protected ADDTable index which can't be imported.
                    continue;
                }

                var addRow = aRecSet[i, "model_number"] as IStrField;
                // string.IsNullOrEmpty counts a null value as empty too. A row whose model_number
                // is not an IStrField is not listed.
                if (addRow != null && string.IsNullOrEmpty(addRow.Value))
                {
                    lstAccessoryIndex.Add(i);
                }
            }
            return lstAccessoryIndex;
        }

        /// <summary>
        /// Get the list of place in accessory table which is empty and is used.
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static List<int> GetAccessoryListWholePlace(IDLDocument doc)
        {
            // Returns every non-protected row that has a model_number field, occupied or not, so
            // its count is the total capacity import can reach by overwriting. Example: 10 rows
            // with 2 protected gives 8 indexes.
            var aRecSet = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (aRecSet == null)
            {
                return null;
            }

            var lstAccessoryIndex = new List<int>();
            var radioVersion = Convert.ToInt32(doc.RadioInfor.Version.Substring(0, 4));
            var radioModel = doc.RadioInfor.Model;

            for (var i = 0; i < aRecSet.TotalNum; i++)
            {
                if (AccessoryDeviceDescriptorUtility.IsProtectedADD(i, radioVersion, radioModel))
                {
                    // This is the protected ADDTable index which can't be imported.
                    continue;
                }

                if (aRecSet[i, "model_number"] is IStrField)
                {
                    lstAccessoryIndex.Add(i);
                }
            }
            return lstAccessoryIndex;
        }

        /// <summary>
        /// Get list of ADD object record from codeplug. (by reading from codeplug)
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static List<AccessoryDeviceDescriptor> GetADDListFromCodeplug(IDLDocument doc)
        {
            // Reads a descriptor for each non-protected row and keeps only those whose
            // LoadKeyInfoFromCodeplug returns true. The result is matched by model number in
            // PrepareADDListForImport and scanned for MBC descriptors in
            // PrepareADDWithMbcToImport.
            var lstAccessory = new List<AccessoryDeviceDescriptor>();
            lstAccessory.Clear();

            var recordSet = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (recordSet == null)
            {
                return null;
            }
            var radioVersion = Convert.ToInt32(doc.RadioInfor.Version.Substring(0, 4));
            var radioModel = doc.RadioInfor.Model;

            for (var i = 0; i < recordSet.TotalNum; i++)
            {
                if (AccessoryDeviceDescriptorUtility.IsProtectedADD(i, radioVersion, radioModel))
                {
                    // This is the protected ADDTable index which can't be imported.
                    continue;
                }

                // The runtime type of the returned object matters: PrepareADDListForImport
                // compares it with AccessoryDeviceDescriptorWithMbc to detect a change to or from
                // MBC.
                var aad = AccessoryDeviceDescriptorCreator.CreateSpecificAccessoryDeviceDescriptorObjectFromCodeplug(doc, i, recordSet);
                if (aad.LoadKeyInfoFromCodeplug(doc, i))
                {
                    lstAccessory.Add(aad);
                }
            }
            return lstAccessory;
        }

        /// <summary>
        /// Update accessory's display index when import or remove accessory.
        /// </summary>
        /// <param name="doc"></param>
        private static void UpdateAccessoryDisplayIndex(IDLDocument doc)
        {
            // Numbers occupied rows consecutively in table order, protected rows included, since
            // no protection check is made here. Example: rows 0 and 2 occupied and row 1 empty
            // become "Accessory 1" and "Accessory 2", and row 1's name is left unchanged. Callers
            // run this after all writes or removals so the numbering reflects the final table.
            int index = 0;
            var recordSet = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (recordSet != null)
            {
                for (int i = 0; i < recordSet.TotalNum; i++)
                {
                    var modelNumber = Convert.ToString((recordSet[i, "model_number"] as IStrField).Value);
                    if (!string.IsNullOrEmpty(modelNumber))
                    {
                        index++;
                        (recordSet[i, "virtual_field_name"] as IStrField).Value = "Accessory " + Convert.ToString(index);
                    }
                }
            }
        }

        /// <summary>
        /// Remove ADD in the codeplug.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="lstADDAgent"></param>
        /// <returns></returns>
        private static bool RemoveADDInCodeplug(IDLDocument doc, List<ADDAgent> lstADDAgent)
        {
            // Returns false only when ADD_table is missing. Otherwise it returns true, even if
            // every agent was skipped as protected.
            var recordSet = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (recordSet == null)
            {
                return false;
            }
            var radioVersion = Convert.ToInt32(doc.RadioInfor.Version.Substring(0, 4));
            var radioModel = doc.RadioInfor.Model;

            for (var j = 0; j < lstADDAgent.Count; j++)
            {
                var element = lstADDAgent[j];

                // The protection test is repeated here so that a protected index in the passed
                // list is never blanked.
                if (AccessoryDeviceDescriptorUtility.IsProtectedADD(element.ADDTableIndex, radioVersion, radioModel))
                {
                    // This is the protected ADDTable index which can't be removed.
                    continue;
                }

                var modelNumberObject = recordSet[element.ADDTableIndex, "model_number"] as IStrField;
                var modelTypeObject = recordSet[element.ADDTableIndex, "model_type"] as IListField;
                var accessoryTypeObject = recordSet[element.ADDTableIndex, "accessory_type"] as IListField;
                var addVersionObject = recordSet[element.ADDTableIndex, "Version_Number"] as IRangeField;

                // Releases the MBC entry the agent refers to, if any, before the row's own fields
                // are blanked.
                MbcRecordHandler.RemoveMBCTableIndexFromCodeplugByADDAgentIfNecessary(element, doc);

                // An empty model number is what marks the row as free: GetAccessoryListEmptyPlace
                // then lists it, and GetADDAgentList and UpdateAccessoryDisplayIndex skip it.
                modelNumberObject.SetFieldValue(string.Empty);
                modelTypeObject.SetFieldValue(0);
                accessoryTypeObject.SetFieldValue(0);
                addVersionObject.SetFieldValue(0);
            }
            return true;
        }

        /// <summary>
        /// Check list has duplicate model number or not.
        /// </summary>
        /// <param name="lstADDForImport">list of ADD to check</param>
        /// <param name="duplicateFiles">duplicated files will be returned if have duplicated model number</param>
        /// <param name="selectedFiles">selected files will be returned if have duplicated model number</param>
        /// <returns></returns>
        static bool ListHasDuplicateModelNumber(
            List<AccessoryDeviceDescriptor> lstADDForImport,
            out string duplicateFiles,
            out string selectedFiles)
        {
            // Groups files by FormatModelNumber. For each group with two or more files, it keeps
            // the one with the highest VersionNumber and removes the others from lstADDForImport
            // in place. It returns true when any group had a duplicate, with the out strings
            // listing each group's files and the kept file.
            duplicateFiles = "";
            selectedFiles = "";
            var ret = false;

            // The default string comparer is ordinal and case-sensitive, so grouping depends
            // entirely on what FormatModelNumber returns.
            IDictionary<string, IList<AccessoryDeviceDescriptor>> dict = new Dictionary<string, IList<AccessoryDeviceDescriptor>>();
            foreach (var add in lstADDForImport)
            {
                var formatModelNumber = add.FormatModelNumber;
                if (!dict.ContainsKey(formatModelNumber))
                {
                    IList<AccessoryDeviceDescriptor> list = new List<AccessoryDeviceDescriptor>();
                    list.Add(add);
                    dict.Add(formatModelNumber, list);
                }
                else
                {
                    dict[formatModelNumber].Add(add);
                    ret = true;
                }
            }

            // With no duplicates, both out strings stay empty and the list is untouched.
            if (!ret)
            {
                return ret;
            }

            var dupFiles = new StringBuilder();
            var selFiles = new StringBuilder();
            foreach (var list in dict.Values)
            {
                if (list.Count > 1)
                {
                    // Because the comparison below uses a strict greater-than, the earliest-loaded
                    // file wins among equal versions.
                    var highestVersionFile = list[0];

                    dupFiles.Append("{");
                    for (var j = 0; j < list.Count; j++)
                    {
                        var addFile = list[j];
                        if (addFile.VersionNumber > highestVersionFile.VersionNumber)
                        {
                            highestVersionFile = addFile;
                        }

                        // A line break goes before every fifth name in a group (j = 4, 8, ...).
                        // Six files give four names, a break, then two names.
                        if (j > 0 && (j % 4 == 0))
                        {
                            dupFiles.Append("\r\n");
                        }

                        dupFiles.Append(Path.GetFileName(addFile.FileName));
                        dupFiles.Append(", ");
                    }
                    // Drops the ", " left after the group's last name before the closing brace.
                    dupFiles.Remove(dupFiles.Length - 2, 2);
                    dupFiles.Append("}, ");
                    dupFiles.Append("\r\n");

                    selFiles.Append("{");
                    foreach (var add in list)
                    {
                        // We will keep the file with highest version and remove remains.
                        if (add == highestVersionFile)
                        {
                            selFiles.Append(Path.GetFileName(add.FileName));
                        }
                        else
                        {
                            // The removal targets lstADDForImport, not the group list being
                            // enumerated, so the caller's list ends with one file per formatted
                            // model number.
                            lstADDForImport.Remove(add);
                        }
                    }
                    selFiles.Append("}, ");
                    selFiles.Append("\r\n");
                }
            }

            // Each group ends with "}, \r\n", and removing the last two characters leaves "}, ".
            // Example: "{a.add, b.add}, \r\n" becomes "{a.add, b.add}, ", and the caller then
            // strips the final ", " with Remove(Length - 2).
            if (dupFiles.Length >= 2)
            {
                dupFiles.Remove(dupFiles.Length - 2, 2);
            }
            duplicateFiles = dupFiles.ToString();

            if (selFiles.Length >= 2)
            {
                selFiles.Remove(selFiles.Length - 2, 2);
            }
            selectedFiles = selFiles.ToString();

            return ret;
        }

        /// <summary>
        /// Prepare ADD for import.
        /// </summary>
        /// <param name="lstADDForImport">List ADD for importing to codeplug.</param>
        /// <param name="lstADDFromCodeplug">List ADD from codeplug. (by reading codeplug)</param>
        /// <param name="existingFiles">Files existing in codeplug.</param>
        /// <returns></returns>
        static int PrepareADDListForImport(List<AccessoryDeviceDescriptor> lstADDForImport, List<AccessoryDeviceDescriptor> lstADDFromCodeplug, out string existingFiles)
        {
            // For each file, compares its model number with every codeplug descriptor after
            // cutting at the first NUL, trimming and upper-casing with the invariant culture. On a
            // match it copies IndexOfPlace so the file is written over that row, records the file
            // name, and notes any switch between plain and MBC descriptors. Returns the number of
            // matches found.
            var numberOfADDInCodeplug = 0;
            existingFiles = "";
            for (var i = 0; i < lstADDForImport.Count; i++)
            {
                var lstElement = lstADDForImport[i];
                var addToImportModelNumber = lstElement.ModelNumber;
                // A fixed-width model number such as "ABC\0\0\0" is cut to "ABC" so padding does
                // not block a match.
                var endIndex = addToImportModelNumber.IndexOf("\0", StringComparison.Ordinal);
                if (endIndex >= 0)
                {
                    addToImportModelNumber = addToImportModelNumber.Remove(endIndex);
                }
                for (var j = 0; j < lstADDFromCodeplug.Count; j++)
                {
                    var elementCodeplug = lstADDFromCodeplug[j];
                    var addInCodeplugModelNumber = elementCodeplug.ModelNumber;
                    var endIndexNew = addInCodeplugModelNumber.IndexOf("\0", StringComparison.Ordinal);
                    if (endIndexNew >= 0)
                    {
                        addInCodeplugModelNumber = addInCodeplugModelNumber.Remove(endIndexNew);
                    }
                    // The match ignores case and surrounding spaces, so " abc" from a file matches
                    // "ABC" in the codeplug.
                    if (string.Equals(
                        addToImportModelNumber.Trim().ToUpper(CultureInfo.InvariantCulture),
                        addInCodeplugModelNumber.Trim().ToUpper(CultureInfo.InvariantCulture)))
                    {
                        lstElement.IndexOfPlace = elementCodeplug.IndexOfPlace;
                        // Puts a line break before every fifth name listed. When the count is
                        // already 4, the next name is preceded by "\r\n".
                        var breakLine = ((numberOfADDInCodeplug > 0) && ((numberOfADDInCodeplug % 4) == 0)) ? "\r\n" : "";
                        numberOfADDInCodeplug++;
                        existingFiles = existingFiles + breakLine + Path.GetFileName(lstElement.FileName) + ", ";

                        var addWithMbcType = typeof(AccessoryDeviceDescriptorWithMbc);
                        var normalAddType = typeof(AccessoryDeviceDescriptor);
                        // Only the two cross-type cases are recorded; matching types leave
                        // ADDTypeChange as it was. The MBC-to-plain case gets its migration
                        // handler here from the codeplug descriptor. The plain-to-MBC case gets
                        // one elsewhere, for instance in the overflow branch of
                        // PrepareADDWithMbcToImport.
                        if (lstElement.GetType() != elementCodeplug.GetType())
                        {
                            if (lstElement.GetType() == addWithMbcType && elementCodeplug.GetType() == normalAddType)
                            {
                                lstElement.ADDTypeChange = ADDTypeChange.FROM_ADD_TO_ADD_WITH_MBC;
                            }
                            else if (lstElement.GetType() == normalAddType && elementCodeplug.GetType() == addWithMbcType)
                            {
                                lstElement.ADDTypeChange = ADDTypeChange.FROM_ADD_WITH_MBC_TO_ADD;
                                lstElement.MigrationHandler = new MigrationHandlerFromADDWithMBCToADD((AccessoryDeviceDescriptorWithMbc)elementCodeplug);
                            }
                        }
                    }
                }
            }
            return numberOfADDInCodeplug;
        }

        /// <summary>
        /// Button entry for import. After the file dialog, the steps run in order: load, MBC
        /// support check, duplicate pruning, in-place matching, MBC room, then ADD room. Any step
        /// can end the handler with a message before the document is changed.
        /// </summary>
        public static void AccessoryImportButtonHandler(object sender, BtnEventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                // Only .add files can be picked, and several at once.
                openFileDialog.Filter = "Audio Device Descriptors Files (*.add)|*.add";
                openFileDialog.Multiselect = true;
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;

                // Set the initial directory to the ADD Files folder.
                var addFile = Path.GetFullPath(Path.Combine(FileSystem.BinDir, "../ADDFiles"));
                // GetFullPath resolves the "..", so the dialog opens at an absolute path: the
                // ADDFiles folder beside BinDir.
                openFileDialog.InitialDirectory = addFile;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var ILangRes = ResourceServiceSingleton.LanguageResource();
                    // Both slot lists are taken before any change. codeplugEmptyIndex is later
                    // extended with freed rows and passed to every WriteToCodeplug call along with
                    // each file's IndexOfPlace.
                    var codeplugEmptyIndex = GetAccessoryListEmptyPlace(e.Document);
                    var codeplugWholeIndex = GetAccessoryListWholePlace(e.Document);
                    // A null list means ADD_table is missing, and the import ends silently.
                    if (codeplugWholeIndex == null || codeplugEmptyIndex == null) return;

                    // Load ADD.
                    var lstADDForImport = new List<AccessoryDeviceDescriptor>();
                    lstADDForImport.Clear();
                    var invalidFiles = "";
                    var numberOfADDInvalided = 0;
                    // Every file is tried before reporting, so the message can name all the files
                    // that failed to load.
                    foreach (var fileName in openFileDialog.FileNames)
                    {
                        var aAccesssoryDescriptor = AccessoryDeviceDescriptorUtility.LoadAddFromFile(fileName);
                        if (aAccesssoryDescriptor != null)
                        {
                            lstADDForImport.Add(aAccesssoryDescriptor);
                        }
                        else
                        {
                            numberOfADDInvalided++;
                            invalidFiles = invalidFiles + Path.GetFileName(fileName) + ", ";
                        }
                    }
                    // One unreadable file aborts the whole import, and nothing has been written
                    // yet. The Remove drops the trailing ", " from the collected names.
                    if (numberOfADDInvalided > 0)
                    {
                        var messContent = "";
                        if (numberOfADDInvalided == 1)
                        {
                            messContent = ILangRes.GetString("_WarningMessage_ADD_File_Invalide");
                        }
                        else
                        {
                            messContent = ILangRes.GetString("_WarningMessage_ADD_Files_Invalide");
                        }
                        CMsgDialog msg = new CMsgDialog(messContent + invalidFiles.Remove(invalidFiles.Length - 2) + ILangRes.GetString("_WarningMessage_Check_And_Reimport"));
                        msg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Get list ADD in codeplug.
                    var codeplugADDList = GetADDListFromCodeplug(e.Document);
                    // This is null only when ADD_table is missing.
                    if (codeplugADDList == null) return;

                    // Validate files containing MBC can be imported in this codeplug
                    if (AccessoryDeviceDescriptorWithMbc.FilesContainMbcButCodeplugNotSupportIt(e.Document, lstADDForImport))
                    {
                        CMsgDialog msg = new CMsgDialog(ILangRes.GetString("_WarningMessage_Codeplug_Not_Support_MBC"));
                        msg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Check duplicate model number.
                    var duplicateFiles = "";
                    var selectedFiles = "";
                    // Lower-version duplicates are already removed from lstADDForImport by this
                    // call, before the user answers. A "No" ends the handler, and the pruned list
                    // is discarded with it.
                    var hasDuplicateModelNumber = ListHasDuplicateModelNumber(lstADDForImport, out duplicateFiles, out selectedFiles);
                    if (hasDuplicateModelNumber)
                    {
                        var warningMsg1 = ILangRes.GetString("_WarningMessage_Duplicate_Model_Number");
                        var warningMsg2 = ILangRes.GetString("_WarningMessage_ADD_HighestVersion_Selected");
                        var warningMsg3 = ILangRes.GetString("_WarningMessage_Want_to_Continue");
                        var msg = new CMsgDialog(string.Format("{0}{1}\r\n{2}({3}),\r\n {4}", warningMsg1, duplicateFiles.Remove(duplicateFiles.Length - 2), warningMsg2, selectedFiles.Remove(selectedFiles.Length - 2), warningMsg3));
                        if (msg.Show(null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    // Get ADD have both model number and version number. (ADD in list can be imported)
                    var existingFiles = "";
                    // Sets IndexOfPlace on files whose model number is already in the codeplug. It
                    // runs after pruning, so at most one file per formatted model number reaches a
                    // row.
                    var numberOfADDInCodeplug = PrepareADDListForImport(lstADDForImport, codeplugADDList, out existingFiles);
                    // Overwriting rows in place needs explicit consent. Declining ends the import
                    // with nothing written.
                    if (numberOfADDInCodeplug > 0)
                    {
                        var mesString = "";
                        if (numberOfADDInCodeplug == 1)
                        {
                            mesString = ILangRes.GetString("_WarningMessage_File_Exists_In_Codeplug");
                        }
                        else
                        {
                            mesString = ILangRes.GetString("_WarningMessage_Files_Exist_In_Codeplug");
                        }
                        CMsgDialog msg = new CMsgDialog(mesString + existingFiles.Remove(existingFiles.Length - 2) + ILangRes.GetString("_WarningMessage_Overwrite_Existing_ADD"));
                        if (msg.Show(null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    try
                    {
                        // PrepareMBCForImport
                        string responseMessage;
                        bool isMbcTableOverflow;
                        // MBC room is settled before ADD room. If the MBC table is short, this
                        // step may show its own overwrite dialog and put the freed ADD rows at the
                        // front of codeplugEmptyIndex, where they count in the check below.
                        // responseMessage holds a resource key, which is looked up here.
                        if (!PrepareADDWithMbcToImport(lstADDForImport, codeplugADDList, e.Document, codeplugEmptyIndex,
                            out responseMessage, out isMbcTableOverflow))
                        {
                            new CMsgDialog(ILangRes.GetString(responseMessage))
                                .Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Let's Goooooooooooooo!!! Write to codeplug
                        if (codeplugEmptyIndex.Count >= lstADDForImport.Count - numberOfADDInCodeplug)
                        {
                            // The document is marked modified and undo is disabled for this change
                            // before any row is written.
                            e.Document.SetModifyFlag();
                            e.Document.DisableUndoRedoForCurrentModification();
                            // Fetches the pooled codeplug for this radio version and model, which
                            // each descriptor's write receives.
                            var codeplug = CodeplugPoolSingleton.Instance.GetCodeplug(e.Document.RadioInfor.Version, e.Document.RadioInfor.Model) as TetraCodeplug;
                            for (var i = 0; i < lstADDForImport.Count; i++)
                            {
                                lstADDForImport[i].WriteToCodeplug(e.Document, codeplug, lstADDForImport[i].IndexOfPlace, codeplugEmptyIndex);
                            }
                            // Renumbers only after all writes, so new rows get consecutive
                            // "Accessory N" names.
                            UpdateAccessoryDisplayIndex(e.Document);
                            // A count of 0 gives the unsuccessful message, because nothing was
                            // written.
                            if (lstADDForImport.Count > 1)
                            {
                                responseMessage = ILangRes.GetString("_WarningMessage_Imported_Accessories_Successfully");
                            }
                            else if (lstADDForImport.Count == 1)
                            {
                                responseMessage = ILangRes.GetString("_WarningMessage_Imported_Accessory_Successfully");
                            }
                            else
                            {
                                responseMessage = ILangRes.GetString("_WarningMessage_Imported_Accessory_Unuccessfully");
                            }
                            CMsgDialog msg = new CMsgDialog(responseMessage);
                            msg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Overwriting can help only if the total reachable capacity holds
                            // every file. Example: 8 non-protected rows and 9 files give "not
                            // enough space" with no change.
                            if (codeplugWholeIndex.Count >= lstADDForImport.Count)
                            {
                                e.Document.SetModifyFlag();
                                e.Document.DisableUndoRedoForCurrentModification();
                                // Show list ADD in codeplug for replace.
                                var ListADD_All = GetADDAgentList(e.Document, lstADDForImport);
                                if (ListADD_All != null)
                                {
                                    // isMbcTableOverflow is true only after the MBC step let the
                                    // user free rows that hold MBC entries. Those rows are already
                                    // in codeplugEmptyIndex, so the list is narrowed to rows with
                                    // MBCTableIndex of -1.
                                    if (isMbcTableOverflow)
                                    {
                                        ListADD_All = ListADD_All.Where(element => element.MBCTableIndex == -1).ToList();
                                    }

                                    // Example: 6 files, 1 matched and 3 empty rows give 2 rows the
                                    // user must choose.
                                    var spaceNeeded = lstADDForImport.Count - numberOfADDInCodeplug - codeplugEmptyIndex.Count;
                                    using (var frm = new ImportRemoveADD())
                                    {
                                        frm.ListADDAgent = ListADD_All;
                                        frm.FormStatus = ImportRemoveADD.EnumFormStatus.OVERWRITE;
                                        frm.SpaceNeeded = spaceNeeded;
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            // After OK, frm.ListADDAgent is read back as the rows
                                            // chosen. Each is appended to codeplugEmptyIndex and
                                            // its MBC entry released; the rows are not blanked but
                                            // overwritten by the writes below.
                                            for (var i = 0; i < frm.ListADDAgent.Count; i++)
                                            {
                                                var add = frm.ListADDAgent[i];
                                                codeplugEmptyIndex.Add(add.ADDTableIndex);
                                                MbcRecordHandler.RemoveMBCTableIndexFromCodeplugByADDAgentIfNecessary(add, e.Document);
                                            }
                                            var codeplug = CodeplugPoolSingleton.Instance.GetCodeplug(e.Document.RadioInfor.Version, e.Document.RadioInfor.Model) as TetraCodeplug;
                                            for (var i = 0; i < lstADDForImport.Count; i++)
                                            {
                                                lstADDForImport[i].WriteToCodeplug(e.Document, codeplug, lstADDForImport[i].IndexOfPlace, codeplugEmptyIndex);
                                            }
                                            UpdateAccessoryDisplayIndex(e.Document);
                                            if (lstADDForImport.Count > 1)
                                            {
                                                responseMessage = ILangRes.GetString("_WarningMessage_Imported_Accessories_Successfully");
                                            }
                                            else if (lstADDForImport.Count == 1)
                                            {
                                                responseMessage = ILangRes.GetString("_WarningMessage_Imported_Accessory_Successfully");
                                            }
                                            else
                                            {
                                                responseMessage = ILangRes.GetString("_WarningMessage_Imported_Accessory_Unuccessfully");
                                            }
                                            CMsgDialog msg = new CMsgDialog(responseMessage);
                                            msg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                CMsgDialog msg = new CMsgDialog(ILangRes.GetString("_WarningMessage_Not_Enough_Space"));
                                msg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Prepare ADD with MBC for importing
        /// </summary>
        /// <param name="lstADDForImport">List ADD which is going to be imported.</param>
        /// <param name="lstADDFromCodeplug">List ADD from current codeplug.</param>
        /// <param name="doc">Codeplug document</param>
        /// <param name="codeplugEmptyIndex">Empty indexes of ADD record.</param>
        /// <param name="responseMessage">Response message if meet error or non-success result.</param>
        /// <param name="isMbcTableOverflow">Tell if just import is fail because of overflow MBC table</param>
        /// <returns>Import result. true or false</returns>
        private static bool PrepareADDWithMbcToImport(
            List<AccessoryDeviceDescriptor> lstADDForImport,
            List<AccessoryDeviceDescriptor> lstADDFromCodeplug,
            IDLDocument doc,
            List<int> codeplugEmptyIndex,
            out string responseMessage,
            out bool isMbcTableOverflow)
        {
            // Returns true with nothing to do when the codeplug has no MBC table or no file
            // carries MBC, and also when enough MBC rows are free. When they are not, it either
            // lets the user free rows that hold MBC entries or fails with a size-limit key.
            // responseMessage receives a resource key, not display text.
            responseMessage = "";
            isMbcTableOverflow = false;

            var addListWithMbcForImport = AccessoryDeviceDescriptorWithMbc.GetListADDWithMbc(lstADDForImport);

            if (MbcRecordHandler.CodeplugSupportsMbcTable(doc)
                    && addListWithMbcForImport != null && addListWithMbcForImport.Any())
            {
                // This codeplug supports MBC table and there are the files for importing have MBC.
                var currentCodeplugADDListWithMbc = AccessoryDeviceDescriptorWithMbc.GetListADDWithMbc(lstADDFromCodeplug);
                // The returned number counts MBC files already present in the codeplug, which need
                // no new MBC row.
                var existingMbcFiles = AccessoryDeviceDescriptorWithMbc.PrepareADDWithMbcListForImport(addListWithMbcForImport, currentCodeplugADDListWithMbc);

                // check the space between is number of empty place in MBC table and number of file containt MBC can be import;
                var mbcHandler = new MbcRecordHandler(doc);
                var mbcEmptyIndexes = mbcHandler.ListOfMbcEmptyIndexes;

                // The same handler instance is given to every MBC file for the later writes.
                addListWithMbcForImport.ForEach(e => e.MbcHandler = mbcHandler);

                // Example: 3 MBC files, 1 already present and 2 free MBC rows give 2 >= 2, so no
                // overwrite is needed.
                if (mbcEmptyIndexes.Count >= addListWithMbcForImport.Count - existingMbcFiles)
                {
                    return true;
                }

                // Freeing rows can only help if the table's maximum holds every MBC file. With a
                // maximum of 4, 3 files open the dialog, while 5 files fail with the size-limit
                // key.
                if (MbcRecordHandler.GetMbcMaxNumber(doc) >= addListWithMbcForImport.Count)
                {
                    isMbcTableOverflow = true;

                    // The document is marked modified and undo disabled before the dialog is
                    // shown.
                    doc.SetModifyFlag();
                    doc.DisableUndoRedoForCurrentModification();

                    // Files about to be rewritten in place, whether MBC files or files changing
                    // from MBC to plain, are excluded from the rows offered, since their
                    // IndexOfPlace already targets a row.
                    var addWithMBCConvertedToADD = lstADDForImport.Where(e => e.ADDTypeChange == ADDTypeChange.FROM_ADD_WITH_MBC_TO_ADD).ToList();
                    var allADDForImport = new List<AccessoryDeviceDescriptor>();
                    allADDForImport.AddRange(addListWithMbcForImport);
                    allADDForImport.AddRange(addWithMBCConvertedToADD);

                    var lstAgent = GetADDAgentList(doc, allADDForImport);
                    if (lstAgent == null) return true;

                    // Only rows holding an MBC index are offered, since only freeing those adds
                    // MBC room.
                    lstAgent = lstAgent.Where(element => element.MBCTableIndex != -1).ToList();

                    // Example: 3 MBC files, 1 present and 0 free MBC rows mean 2 rows must be
                    // chosen.
                    var numOfADDsHaveMBC = addListWithMbcForImport.Count - existingMbcFiles - mbcEmptyIndexes.Count;
                    var addWithNoMbcAddedMbcFiles = addListWithMbcForImport.Where(e => e.ADDTypeChange == ADDTypeChange.FROM_ADD_TO_ADD_WITH_MBC).ToList();
                    using (var frm = new ImportRemoveADD())
                    {
                        frm.ListADDAgent = lstAgent;
                        frm.FormStatus = ImportRemoveADD.EnumFormStatus.OVERWRITE;
                        frm.SpaceNeeded = numOfADDsHaveMBC;
                        frm.IsMbcOverride = true;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            for (var i = 0; i < frm.ListADDAgent.Count; i++)
                            {
                                var addAgent = frm.ListADDAgent[i];
                                // Each freed ADD row is inserted at the front, so several picks
                                // end up in reverse order. Picking rows 5 then 7 with empty rows
                                // [2] gives [7, 5, 2]. The row's MBC index joins the free MBC
                                // list.
                                codeplugEmptyIndex.Insert(0, addAgent.ADDTableIndex);
                                mbcEmptyIndexes.Add(addAgent.MBCTableIndex);

                                // Each freed row can give one plain-to-MBC file, the first still
                                // lacking a handler, a migration handler built from the codeplug
                                // descriptor at that row. Files already given one are passed over.
                                if (addWithNoMbcAddedMbcFiles.Count > 0)
                                {
                                    var addWithMbcToImport = addWithNoMbcAddedMbcFiles.FirstOrDefault(e => e.MigrationHandler == null);
                                    var existingAddHaveNoMbc = lstADDFromCodeplug.FirstOrDefault(element => element.IndexOfPlace == addAgent.ADDTableIndex);
                                    if (addWithMbcToImport != null && existingAddHaveNoMbc != null)
                                    {
                                        addWithMbcToImport.MigrationHandler = new MigrationHandlerFromADDToADDWithMBC(existingAddHaveNoMbc);
                                    }
                                }

                            }
                            return true;
                        }
                        else
                        {
                            // Cancelling the dialog ends the import; the key is looked up by the
                            // caller.
                            responseMessage = "_WarningMessage_Imported_Accessory_Unuccessfully";
                            return false;
                        }
                    }
                }
                else
                {
                    responseMessage = "_WarningMessage_MBC_Table_Size_Limit";
                    return false;
                }
            }
            // This is also reached when GetListADDWithMbc returns null.
            return true;
        }

        /// <summary>
        /// Import ADD function is for automation test.
        /// </summary>
        /// <param name="fileStream"></param>
        /// <param name="doc"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        public static void AccessoryImportButtonHandlerForTest(List<Stream> fileStream, IDLDocument doc)
        {
            // Follows the same order of checks as AccessoryImportButtonHandler but loads from
            // streams. On invalid files, unsupported MBC or duplicate model numbers, it returns
            // without showing a message. The overwrite confirmation, the row-picking form and the
            // not-enough-space message are still shown as dialogs.
            var ILangRes = ResourceServiceSingleton.LanguageResource();
            var codeplugEmptyIndex = GetAccessoryListEmptyPlace(doc);
            var codeplugWholeIndex = GetAccessoryListWholePlace(doc);
            if (codeplugWholeIndex == null || codeplugEmptyIndex == null) return;

            // Load ADD.
            var lstADDForImport = new List<AccessoryDeviceDescriptor>();
            lstADDForImport.Clear();
            var numberOfADDInvalided = 0;
            for (var fileIndex = 0; fileIndex < fileStream.Count; fileIndex++)
            {
                // Each stream is read with LoadFromFileForTest, and a null result counts as an
                // invalid file.
                var aAccesssoryDescriptor = AccessoryDeviceDescriptorUtility.LoadFromFileForTest(fileStream[fileIndex]);
                if (aAccesssoryDescriptor != null)
                {
                    lstADDForImport.Add(aAccesssoryDescriptor);
                }
                else
                {
                    numberOfADDInvalided++;
                }
            }
            if (numberOfADDInvalided > 0)
            {
                if (numberOfADDInvalided == 1)
                {
                    ILangRes.GetString("_WarningMessage_ADD_File_Invalide");
                }
                else
                {
                    ILangRes.GetString("_WarningMessage_ADD_Files_Invalide");
                }
                return;
            }

            // Get list ADD in codeplug.
            var codeplugADDList = GetADDListFromCodeplug(doc);
            if (codeplugADDList == null) return;

            // Validate files containing MBC can be imported in this codeplug
            if (AccessoryDeviceDescriptorWithMbc.FilesContainMbcButCodeplugNotSupportIt(doc, lstADDForImport))
            {
                ILangRes.GetString("_WarningMessage_Codeplug_Not_Support_MBC");
                return;
            }

            // Check duplicate model number.
            var duplicateFiles = "";
            var selectedFiles = "";
            var hasDuplicateModelNumber = ListHasDuplicateModelNumber(lstADDForImport, out duplicateFiles, out selectedFiles);
            // Unlike the button path, any duplicate ends the import here, after
            // ListHasDuplicateModelNumber has already pruned the list.
            if (hasDuplicateModelNumber)
            {
                var warningMsg1 = ILangRes.GetString("_WarningMessage_Duplicate_Model_Number");
                var warningMsg2 = ILangRes.GetString("_WarningMessage_ADD_HighestVersion_Selected");
                var warningMsg3 = ILangRes.GetString("_WarningMessage_Want_to_Continue");
                var msg = new CMsgDialog(string.Format("{0}{1}\r\n{2}({3}),\r\n {4}", warningMsg1, duplicateFiles.Remove(duplicateFiles.Length - 2), warningMsg2, selectedFiles.Remove(selectedFiles.Length - 2), warningMsg3));
                return;
            }

            // Get ADD have both model number and version number. (ADD in list can be imported)
            var existingFiles = "";
            var numberOfADDInCodeplug = PrepareADDListForImport(lstADDForImport, codeplugADDList, out existingFiles);
            if (numberOfADDInCodeplug > 0)
            {
                var mesString = "";
                if (numberOfADDInCodeplug == 1)
                {
                    mesString = ILangRes.GetString("_WarningMessage_File_Exists_In_Codeplug");
                }
                else
                {
                    mesString = ILangRes.GetString("_WarningMessage_Files_Exist_In_Codeplug");
                }
                CMsgDialog msg = new CMsgDialog(mesString + existingFiles.Remove(existingFiles.Length - 2) + ILangRes.GetString("_WarningMessage_Overwrite_Existing_ADD"));
                if (msg.Show(null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            // PrepareMBCForImport
            string responseMessage;
            bool isMbcTableOverflow;
            // A failed MBC step ends the import with no message.
            if (!PrepareADDWithMbcToImport(lstADDForImport, codeplugADDList, doc, codeplugEmptyIndex, out responseMessage, out isMbcTableOverflow))
            {
                return;
            }

            // Let's Goooooooooooooo!!! Write to codeplug
            if (codeplugEmptyIndex.Count >= lstADDForImport.Count - numberOfADDInCodeplug)
            {
                doc.SetModifyFlag();
                doc.DisableUndoRedoForCurrentModification();
                var codeplug = CodeplugPoolSingleton.Instance.GetCodeplug(doc.RadioInfor.Version, doc.RadioInfor.Model) as TetraCodeplug;
                for (var i = 0; i < lstADDForImport.Count; i++)
                {
                    lstADDForImport[i].WriteToCodeplug(doc, codeplug, lstADDForImport[i].IndexOfPlace, codeplugEmptyIndex);
                }
                UpdateAccessoryDisplayIndex(doc);
                if (lstADDForImport.Count > 1)
                {
                    ILangRes.GetString("_WarningMessage_Imported_Accessories_Successfully");
                }
                else if (lstADDForImport.Count == 1)
                {
                    ILangRes.GetString("_WarningMessage_Imported_Accessory_Successfully");
                }
                else
                {
                    ILangRes.GetString("_WarningMessage_Imported_Accessory_Unuccessfully");
                }
                return;
            }
            else
            {
                // Overwriting is attempted only if all non-protected rows can hold every file.
                if (codeplugWholeIndex.Count >= lstADDForImport.Count)
                {
                    doc.SetModifyFlag();
                    doc.DisableUndoRedoForCurrentModification();
                    // Show list ADD in codeplug for replace.
                    var ListADD_All = GetADDAgentList(doc, lstADDForImport);
                    if (ListADD_All != null)
                    {
                        if (isMbcTableOverflow)
                        {
                            // As in the dialog path, only accessories without MBC are offered.
                            ListADD_All = ListADD_All.Where(element => element.MBCTableIndex == -1).ToList();
                        }

                        // Number of rows the user must free: files minus in-place matches minus
                        // empty rows.
                        var spaceNeeded = lstADDForImport.Count - numberOfADDInCodeplug - codeplugEmptyIndex.Count;
                        using (var frm = new ImportRemoveADD())
                        {
                            frm.ListADDAgent = ListADD_All;
                            frm.FormStatus = ImportRemoveADD.EnumFormStatus.OVERWRITE;
                            frm.SpaceNeeded = spaceNeeded;
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                // The chosen rows become write targets and lose their MBC entries,
                                // just as in the button path.
                                for (var i = 0; i < frm.ListADDAgent.Count; i++)
                                {
                                    var add = frm.ListADDAgent[i];
                                    codeplugEmptyIndex.Add(add.ADDTableIndex);
                                    MbcRecordHandler.RemoveMBCTableIndexFromCodeplugByADDAgentIfNecessary(add, doc);
                                }
                                var codeplug = CodeplugPoolSingleton.Instance.GetCodeplug(doc.RadioInfor.Version, doc.RadioInfor.Model) as TetraCodeplug;
                                for (var i = 0; i < lstADDForImport.Count; i++)
                                {
                                    lstADDForImport[i].WriteToCodeplug(doc, codeplug, lstADDForImport[i].IndexOfPlace, codeplugEmptyIndex);
                                }
                                UpdateAccessoryDisplayIndex(doc);
                                if (lstADDForImport.Count > 1)
                                {
                                    ILangRes.GetString("_WarningMessage_Imported_Accessories_Successfully");
                                }
                                else if (lstADDForImport.Count == 1)
                                {
                                    ILangRes.GetString("_WarningMessage_Imported_Accessory_Successfully");
                                }
                                else
                                {
                                    ILangRes.GetString("_WarningMessage_Imported_Accessory_Unuccessfully");
                                }
                            }
                        }
                    }
                }
                else
                {
                    CMsgDialog msg = new CMsgDialog(ILangRes.GetString("_WarningMessage_Not_Enough_Space"));
                    msg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Button entry for removal. It offers every occupied, non-protected row; does nothing when
        /// ADD_table is missing; and reports an empty list with a message.
        /// </summary>
        public static void AccessoryRemoveButtonHandler(object sender, BtnEventArgs e)
        {
            var ListADD_All = GetADDAgentList(e.Document, null);
            var ILangRes = ResourceServiceSingleton.LanguageResource();
            if (ListADD_All != null)
            {
                if (ListADD_All.Count > 0)
                {
                    using (var frm = new ImportRemoveADD())
                    {
                        frm.ListADDAgent = ListADD_All;
                        frm.FormStatus = ImportRemoveADD.EnumFormStatus.REMOVE;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The document is marked modified and undo disabled only after the
                            // user confirms.
                            e.Document.SetModifyFlag();
                            e.Document.DisableUndoRedoForCurrentModification();

                            // Remove specific ADD.
                            if (RemoveADDInCodeplug(e.Document, frm.ListADDAgent))
                            {
                                var resultString = "";
                                // Renumbering and the dropdown reset run only when at least one
                                // row was chosen; an empty selection gives the unsuccessful
                                // message.
                                if (frm.ListADDAgent.Count > 1)
                                {
                                    resultString = ILangRes.GetString("_WarningMessage_Remove_Accessories_Successfully");
                                    UpdateAccessoryDisplayIndex(e.Document);
                                    ResetADDRelevantDropdownList(frm.ListADDAgent, e.Document);
                                }
                                else if (frm.ListADDAgent.Count == 1)
                                {
                                    resultString = ILangRes.GetString("_WarningMessage_Remove_Accessory_Successfully");
                                    UpdateAccessoryDisplayIndex(e.Document);
                                    ResetADDRelevantDropdownList(frm.ListADDAgent, e.Document);
                                }
                                else
                                {
                                    resultString = ILangRes.GetString("_WarningMessage_Remove_Accessory_Unsuccessfully");
                                }
                                CMsgDialog msg = new CMsgDialog(resultString);
                                msg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
                else
                {
                    CMsgDialog msg = new CMsgDialog(ILangRes.GetString("_WarningMessage_Accessory_List_Empty"));
                    msg.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Collects the list fields named in RESET_FIELDS_BY_REMOVE_ADD and sets to 255 any whose
        /// value equals a removed row's index. Removal blanks rows in place without shifting the
        /// others, so fields pointing at remaining rows stay valid. Example: removing row 3 sets a
        /// field holding 3 to 255 and leaves one holding 4 alone.
        /// </summary>
        private static void ResetADDRelevantDropdownList(List<ADDAgent> lstAgent, IDLDocument doc)
        {
            IList<IListField> addFields = new List<IListField>();
            for (int i = 0; i < TetraConstants.RESET_FIELDS_BY_REMOVE_ADD.Length; i++)
            {
                string fieldName = TetraConstants.RESET_FIELDS_BY_REMOVE_ADD[i];
                // Names that are missing or do not resolve to an IListField are skipped.
                IListField field = doc.Root.GetField(fieldName) as IListField;

                if (field != null)
                {
                    addFields.Add(field);
                }
            }

            for (int i = 0; i < lstAgent.Count; i++)
            {
                int index = lstAgent[i].ADDTableIndex;
                foreach (IListField field in addFields)
                {
                    // Every listed field is checked against every removed index, so a field
                    // matching any of them is reset.
                    if (index == field.Value)
                    {
                        field.SetFieldValue(255);
                    }
                }
            }
        }
    }
}
