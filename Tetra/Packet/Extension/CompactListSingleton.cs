/*
 * Reorders record lists inside an IDL configuration document so that filled-in entries come before
 * empty ones, choosing the routine by node ID, product line and firmware version. A single
 * instance, created eagerly, builds a table at type initialization. The table maps combined keys
 * to this class's public methods named in the node-ID table of TetraCompactFunctionConstants.
 * CompactListElement turns a node ID into one of those methods and invokes it by reflection with
 * (doc, nodeID). Most handlers pair a per-record priority function with a comparer in a
 * CompactComparer and pass it to DoSort, which sorts only when needed, marks the document modified
 * and clears undo/redo; the rest hand child nodes to CompactSortForFields. Network compaction
 * records the positions of all-zero networks before sorting so that talkgroup and address-bundle
 * network indexes can be shifted afterwards.
 */
namespace Tetra.Packet.Extension
{
    #region NameSpaces

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using BELVEVEX.DL.Interface;
    using BELVEVEX.Tetra.PackManager;
    using Tetra.Packet.Constraints;
    using Tetra.DL.Feature;

    #endregion NameSpaces

    /// <summary>
    /// This class is such a container as which holds methods for those specific Compact Funcitons.
    /// The key element in this class is a Method List that has been initialized when user start loading any kind of IDL files.
    /// </summary>

    public class CompactListSingleton
    {
        #region Constants And Fields

        /// <summary>
        /// Created in the static initializer, so the constructor and its method table run once,
        /// before the first getInstance call, and every caller shares that one table.
        /// </summary>
        private static CompactListSingleton _instance = new CompactListSingleton();

        /// <summary>
        /// This attribute is a so-called Method List.
        /// It is key-value pair structure, here is the key descriptions:
        /// Key -> String,  Method Name Sample :CompactAuthorizedISSIList
        /// Value -> That method's MethodInfo
        /// </summary>
        private Dictionary<string, MethodInfo> _methodTable;

        /// <summary>
        /// Offset subtracted from a numeric node ID to get the sub-address entry index, e.g. node
        /// ID "66785" gives TMO entry index 3.
        /// </summary>
        private const string TMO_START_INDEX = "66782";
        /// <summary>
        /// Offset for the DMO sub-address entries, used the same way: node ID "66885" gives DMO
        /// entry index 3.
        /// </summary>
        private const string DMO_START_INDEX = "66882";

        #endregion Constants And Fields

        #region Constructors and Destructors

        /// <summary>
        /// Constructor is a private function for singleton class.
        /// It will initialize the method list when beginning an instance.
        /// </summary>
        private CompactListSingleton()
        {
            // Filling the table here means dispatch through CompactListElement never sees an
            // uninitialized table.
            this.InitializeMethodTable();
        }

        #endregion Constructors and Destructors

        #region Public Methods and Operators

        /// <summary>
        /// Provide a singleton way to get a global instance for
        /// this class.
        /// </summary>
        /// <returns>CListinstance</returns>
        public static CompactListSingleton getInstance()
        {
            // Always returns the instance built at type initialization; no new table is built per
            // call.
            return _instance;
        }

        /// <summary>
        /// Find corresponding method through attribute "_methodTable" and invoke it.
        /// </summary>
        /// <param name="doc">IDLDocument</param>
        /// <param name="nodeID">ID of the Compact element</param>
        public void CompactListElement(IDLDocument doc, string nodeID)
        {
            // The argument array is positional and must match the handler signature (IDLDocument,
            // string), because MethodInfo.Invoke requires the argument count and types to fit the
            // target method.
            object[] objArray = new object[2];

            if (objArray == null)
            {
                return;
            }

            if (_methodTable == null)
            {
                return;
            }

            objArray[0] = doc;
            objArray[1] = nodeID;

            // A null node ID performs no compaction; GetCompactMethod would otherwise fail on its
            // IndexOf call.
            if (nodeID != null)
            {
                // Null means no table key matched the node ID, product line and version, nor the
                // generic fallback key, so the request is ignored.
                MethodInfo method = this.GetCompactMethod(doc, nodeID);
                if (null != method)
                {
                    // The handler runs on this same instance; any exception it throws reaches the
                    // caller wrapped in a TargetInvocationException, as reflection invocation
                    // does.
                    method.Invoke(this, objArray);
                }
            }
        }

        #endregion Public Methods and Operators

        #region Methods

        /// <summary>
        /// Initializes the method table.
        /// </summary>
        private void InitializeMethodTable()
        {
            // The table is rebuilt from scratch, so only rows of the constant table that name an
            // existing public method of this class end up as entries.
            _methodTable = new Dictionary<string, MethodInfo>();

            if (_methodTable == null)
            {
                return;
            }

            string functionName = string.Empty;
            // GetLength(0) is the row count of the two-dimensional constant table; column 1 of
            // each row holds the handler method name.
            int length = TetraCompactFunctionConstants.NODE_ID_COMPACT_FUNCTION_TABLE.GetLength(0);

            // GetMethods without binding flags returns only public methods, so a handler must be
            // public to be registered; the private priority and comparison helpers can never be
            // dispatched.
            MethodInfo[] minfo = typeof(CompactListSingleton).GetMethods();

            for (int i = 0; i < length; i++)
            {
                functionName = TetraCompactFunctionConstants.NODE_ID_COMPACT_FUNCTION_TABLE[i, 1];
                foreach (MethodInfo methodInfo in minfo)
                {
                    // The name match ignores case, and the inner loop stops at the first matching
                    // method, so only one MethodInfo is taken per row.
                    if (string.Compare(methodInfo.Name, functionName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (_methodTable != null)
                        {
                            // The key is built from the row index alone; GetCompactMethod later
                            // reads keys as nodeID^productLine^versionRange, or nodeID^^ for a
                            // handler that applies to every model.
                            string combinedKey = TetraCompactFunctionConstants.getCombinedKey(i);

                            // If two rows yield the same combined key, the earlier row wins and
                            // the later one is skipped rather than throwing from Dictionary.Add.
                            if (_methodTable.ContainsKey(combinedKey))
                            {
                                break;
                            }

                            _methodTable.Add(combinedKey, methodInfo);
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a handler in two passes: first a key specific to the document's product line
        /// whose version range accepts the document's version, then the generic nodeID^^ key;
        /// returns null if neither exists.
        /// </summary>
        private MethodInfo GetCompactMethod(IDLDocument doc, string nodeID)
        {
            // Drops any suffix starting at an underscore found at position 2 or later: "17_3"
            // becomes "17", while "5_3" is kept whole because its underscore sits at index 1.
            if (nodeID.IndexOf("_", StringComparison.Ordinal) > 1)
            {
                nodeID = nodeID.Substring(0, nodeID.IndexOf("_", StringComparison.Ordinal));
            }

            MethodInfo methodInfo = null;
            //get model and productline and version.
            string version = doc.RadioInfor.Version;
            string model = doc.RadioInfor.Model;
            // The radio model string must parse as an integer, since int.Parse throws otherwise;
            // the resulting model object supplies the product line used in the key prefix.
            IModel currentModel = ModelHandlerFactorySingleton.GetInstance().GetModel(int.Parse(model));
            string reminder = String.Empty;
            Dictionary<string, MethodInfo>.KeyCollection keys = _methodTable.Keys;
            string head = nodeID + "^" + currentModel.ProductLine + "^";
            // Dictionary enumeration order decides which key is tried first, so if several version
            // ranges for the same product line accept the version, the first one enumerated is
            // used.
            foreach (string key in keys)
            {
                if (key.StartsWith(head, StringComparison.Ordinal))
                {
                    reminder = key.Substring(head.Length);
                    // An empty remainder means the key covers every version of that product line;
                    // otherwise the remainder is handed to InVersionRange together with the
                    // document version.
                    if (String.IsNullOrEmpty(reminder) || ModelHandlerFactorySingleton.GetInstance().InVersionRange(version, reminder))
                    {
                        methodInfo = _methodTable[key];
                        break;
                    }
                }
            }

            if (methodInfo == null)
            {
                // Generic key with empty product line and version parts, used only when no
                // product-line-specific key matched.
                head = nodeID + "^^";

                if (_methodTable.ContainsKey(head))
                {
                    methodInfo = _methodTable[head];
                }

            }

            return methodInfo;
        }

        /// <summary>
        /// Sorts the MM block's cell_list2 entries so that records with a non-zero channel_spec
        /// come first; nodeID is not used.
        /// </summary>
        public void CompactFrequencyListTwo(IDLDocument doc, string nodeID)
        {
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_mm_block/mm_data/cell_list2/cell_list2_array"));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetFreqElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        public void CompactNetworkFrequencyList2(IDLDocument doc, string nodeID)
        {
            // The record index is the text after the first underscore, e.g. "400_2" selects
            // network_list[2]; with no underscore IndexOf returns -1, so the whole ID is parsed.
            int record = Convert.ToInt32(nodeID.Substring(nodeID.IndexOf('_') + 1));
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet(string.Format("{0}[{1}]/freq_list2/cell_list2_array", "/cp_all_t/cp_call_block/fixed_struct/network_list", record)));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetFreqElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        public void CompactInternationalTalkgroupList(IDLDocument doc, string nodeID)
        {
            // Same suffix rule as CompactNetworkFrequencyList2: the number after the underscore
            // selects which tg_linked_mni_list entry's map_entry records are sorted.
            int record = Convert.ToInt32(nodeID.Substring(nodeID.IndexOf('_') + 1));
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet(string.Format("{0}[{1}]/map_entry", "/cp_all_t/cp_call_block/fixed_struct/tg_linked_mni_list", record)));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetInternationalTGListPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        /// <summary>
        /// Priority 1 for a record whose channel_spec range field holds a non-zero value; a null
        /// record, a missing or non-range field, or 0.0 all give 0.
        /// </summary>
        private int GetFreqElementPriority(IRecord record)
        {
            if (record == null)
                return 0;

            IRangeField freqField = ((INoneRecSet)record)["channel_spec"] as IRangeField;
            if (freqField == null)
                return 0;
            if (0.0 == freqField.Value)
                return 0;
            return 1;
        }

        /// <summary>
        /// A record counts as used (priority 1) when its alias is non-empty or either its home or
        /// its foreign talkgroup reference has a non-zero absolute index; otherwise 0.
        /// </summary>
        private int GetInternationalTGListPriority(IRecord record)
        {
            if (record == null)
                return 0;
            if (!string.IsNullOrEmpty((((INoneRecSet)record)["alias"] as IStrField).Value))
            {
                return 1;
            }
            IRefField refField = ((INoneRecSet)record)["home_tg_index"] as IRefField;
            if (refField != null && refField.AbsIndex != 0)
            {
                return 1;
            }
            IRefField foreignTgField = ((INoneRecSet)record)["foreign_tg_index"] as IRefField;
            if (foreignTgField != null && foreignTgField.AbsIndex != 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 when x has the higher priority, so an ascending sort places higher-priority
        /// records first; equal priorities fall back to RecNum, keeping the current order. Example:
        /// priorities 1 and 0 give -1; two priority-1 records with RecNum 5 and 2 give 1.
        /// </summary>
        private int CompareElement(IRecord x, IRecord y, GetElementPriority priorityFunc)
        {
            if (x == null || y == null)
            {
                // A null on either side is treated as equal rather than ordered.
                return 0;
            }

            int priorityForLeftRecord = priorityFunc(x);
            int priorityForRightRecord = priorityFunc(y);

            if (priorityForLeftRecord == priorityForRightRecord)
            {
                if (x.RecNum > y.RecNum)
                {
                    return 1;
                }
                else if (x.RecNum < y.RecNum)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            else if (priorityForLeftRecord < priorityForRightRecord)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Priority decides order only within one folder, identified by the folder reference's
        /// absolute index; records in different folders are compared by RecNum alone, so they keep
        /// their relative order.
        /// </summary>
        private int CompareNewTMOTgInFolder(IRecord x, IRecord y, GetElementPriority priorityFunc)
        {
            if (x == null || y == null)
            {
                return 0;
            }
            IRefField xFolder = ((INoneRecSet)x)["folder"] as IRefField;
            IRefField yFolder = ((INoneRecSet)y)["folder"] as IRefField;
            if (xFolder == null || yFolder == null)
            {
                // If either record lacks a folder reference field the pair is treated as equal.
                return 0;
            }
            if (xFolder.AbsIndex == yFolder.AbsIndex)
            {
                return this.CompareElement(x, y, priorityFunc);
            }
            if (x.RecNum >= y.RecNum)
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Same folder-bounded rule as CompareNewTMOTgInFolder, but the folder is identified by the
        /// string value of the "range" field.
        /// </summary>
        private int CompareDMOTgInFolder(IRecord x, IRecord y, GetElementPriority priorityFunc)
        {
            if (x == null || y == null)
            {
                return 0;
            }
            IStrField xFolder = ((INoneRecSet)x)["range"] as IStrField;
            IStrField yFolder = ((INoneRecSet)y)["range"] as IStrField;
            if (xFolder == null || yFolder == null)
            {
                return 0;
            }
            if (xFolder.Value == yFolder.Value)
            {
                return this.CompareElement(x, y, priorityFunc);
            }
            if (x.RecNum >= y.RecNum)
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Same folder-bounded rule, using the StrValue of "Folders_List_Name" to decide whether
        /// two records share a folder.
        /// </summary>
        private int CompareOldTMOTgInFolder(IRecord x, IRecord y, GetElementPriority priorityFunc)
        {
            if (x == null || y == null)
            {
                return 0;
            }
            IStrField xFolder = ((INoneRecSet)x)["Folders_List_Name"] as IStrField;
            IStrField yFolder = ((INoneRecSet)y)["Folders_List_Name"] as IStrField;
            if (xFolder == null || yFolder == null)
            {
                return 0;
            }
            if (xFolder.StrValue == yFolder.StrValue)
            {
                return this.CompareElement(x, y, priorityFunc);
            }
            if (x.RecNum >= y.RecNum)
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Maps a numeric node ID to a scan-list index by subtracting one of two fixed bases:
        /// "6120" gives 4, "80" gives 8. Null or empty gives -1, and non-numeric text makes
        /// Int32.Parse throw.
        /// </summary>
        private int GetScanListNumber(string stringID)
        {
            if (string.IsNullOrEmpty(stringID))
            {
                return -1;
            }
            int startID = Int32.Parse(stringID);
            if (startID >= 6116)
            {
                return startID - 6116;
            }
            return startID - 72;
        }

        public void CompactScanContents(IDLDocument doc, string nodeID)
        {
            string index = "0";
            int postIndex = nodeID.IndexOf('_');
            // The suffix is used only when an underscore exists and is not the last character,
            // e.g. "90_3" selects list 3; any other ID is converted whole through
            // GetScanListNumber.
            if (postIndex >= 0 && postIndex < nodeID.Length - 1)
            {
                index = nodeID.Substring(postIndex + 1);
            }
            else
            {
                index = GetScanListNumber(nodeID).ToString();
            }
            // The index text goes straight into the element index of the path, so the selected
            // scan list's tg_entry records are the ones sorted.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_list_of_scan_lists[" + index + "]/tg_entry"));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetScanContentsElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        /// <summary>
        /// Priority 1 when the talkgroup_index reference points at a non-zero absolute index; a
        /// missing reference field or index 0 gives 0. The record is not null-checked here.
        /// </summary>
        private int GetScanContentsElementPriority(IRecord record)
        {
            IRefField tgField = ((INoneRecSet)record)["talkgroup_index"] as IRefField;
            if (tgField == null)
                return 0;
            if (tgField.AbsIndex != 0)
                return 1;
            return 0;
        }

        /// <summary>
        /// Sorts the single favorite_TG_index_list so entries with a set talkgroup reference move
        /// ahead of empty ones; nodeID is not used.
        /// </summary>
        public void CompactFavoriteTalkgroup(IDLDocument doc, string nodeID)
        {
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/favorite_range_list/favorite_TG_index_list"));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetFavoriteTGElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        public void CompactFavoriteTalkgroup_MR513(IDLDocument doc, string nodeID)
        {
            // Unlike most handlers, this one refuses a null or empty node ID even though the ID is
            // not otherwise read.
            if (string.IsNullOrEmpty(nodeID))
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetFavoriteTGElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            // One comparer is built and reused for every folder, since the priority rule is the
            // same for each favorite list.
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);

            IRecSet favoriteFolder = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/dynamic_favorite_folders/folder_info"));
            if (favoriteFolder != null)
            {
                foreach (IRecord iRecord in favoriteFolder)
                {
                    IRangeField temp1 = ((INoneRecSet)iRecord)["first_favorite_element_index"] as IRangeField;
                    IRangeField temp2 = ((INoneRecSet)iRecord)["num_of_favorite_elements"] as IRangeField;
                    // Both folder fields are read as range values; only folders whose first
                    // element index and element count are both above zero get their list sorted.
                    int firstFavoriteElementIndex = Convert.ToInt32(temp1.Value);
                    int numOfFavoriteElements = Convert.ToInt32(temp2.Value);
                    if (firstFavoriteElementIndex > 0 && numOfFavoriteElements > 0)
                    {
                        // Each qualifying folder sorts its own favorite_elements_list child; if
                        // that child is missing, the whole method returns and later folders are
                        // left unsorted.
                        IRecSet recSet = ((IRecSet)((INode)iRecord).GetChild("favorite_elements_list"));
                        if (recSet == null)
                        {
                            return;
                        }
                        DoSort(recSet, compactor);
                    }
                }
            }
        }

        /// <summary>
        /// Priority 1 when the "index" reference has a non-zero absolute index; a missing field or
        /// index 0 gives 0.
        /// </summary>
        private int GetFavoriteTGElementPriority(IRecord record)
        {
            IRefField tgField = ((INoneRecSet)record)["index"] as IRefField;
            if (tgField == null)
                return 0;
            if (tgField.AbsIndex != 0)
                return 1;
            return 0;
        }

        /// <summary>
        /// Compacts the MNI array and the MNI alias list, then shifts talkgroup network indexes to
        /// follow the moved entries.
        /// </summary>
        public void CompactAddressExtension(IDLDocument doc, string nodeID)
        {
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list"));
            IRecSet networkListRecSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_mm_block/mm_data/MNI_array"));

            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetAddressExtensionElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);

            if (networkListRecSet != null)
            {
                // The MNI array is sorted with the same priority rule, which reads mnc and mcc
                // directly on each record.
                DoSort(networkListRecSet, compactor);
            }

            // The all-zero positions must be captured before mni_alias_list is sorted, because
            // GetAll0IndexesForNetworks reads pre-sort positions from network_list, or from
            // mni_alias_list when network_list is absent.
            List<int> all0Index = GetAll0IndexesForNetworks(doc);
            DoSort(recSet, compactor);

            if (all0Index != null)
            {
                // Constraints are suspended around the index update; UpdateTGNetworkIndex also
                // suspends and resumes them itself.
                doc.SuspendConstraint();
                UpdateTGNetworkIndex(doc, all0Index);
                doc.ResumeConstraint();
            }
        }

        /* Compact for network list */
        public void CompactNetworkList(IDLDocument doc, string nodeID)
        {
            System.Console.WriteLine(nodeID);
            // Compacts the network list and then fixes both talkgroup and address-bundle network
            // indexes that refer to its entries.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/network_list"));
            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetNetworkListElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);

            //for those record reference tg, they will be updated after compacting has done.
            List<int> all0Index = GetAll0IndexesForNetworks(doc);
            DoSort(recSet, compactor);

            // Null means there is nothing to shift: no talkgroup records, a non-list network_index
            // field, no network or alias list, or only trailing all-zero networks.
            if (all0Index != null)
            {
                doc.SuspendConstraint();
                UpdateTGNetworkIndex(doc, all0Index);
                // Address-bundle indexes are updated only here, not in CompactAddressExtension.
                UpdateABNetworkIndex(doc, all0Index);
                doc.ResumeConstraint();
            }
        }

        /// <summary>
        /// Lists the positions of all-zero networks (mcc and mnc both zero) that lie before the
        /// last non-zero network, i.e. those that sorting will move. Example: entries [A, 0, B, 0,
        /// 0] give [1].
        /// </summary>
        private List<int> GetAll0IndexesForNetworks(IDLDocument doc)
        {
            IRecSet tgList = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list"));

            // With no talkgroup list, or an empty one, there are no network references to adjust.
            if (tgList == null || tgList.TotalNum == 0)
                return null;

            // The first talkgroup record decides whether network_index is a list field; any other
            // field type means the references are not adjusted.
            var field = tgList[0, "network_index"];
            if (!(field is IListField))
                return null;

            string mccPath = "mni_alias_entry/extension/mcc";
            string mncPath = "mni_alias_entry/extension/mnc";
            // network_list keeps mcc and mnc under a nested path; when it is absent,
            // mni_alias_list is used and the fields sit directly on each record.
            IRecSet mniSets = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/network_list"));
            if (mniSets == null)
            {
                mniSets = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list"));
                if (mniSets == null)
                    return null;
                mccPath = "mcc";
                mncPath = "mnc";
            }
            List<int> allIndexList = new List<int>();
            // firstAll0Index marks where the current run of all-zero entries began; any non-zero
            // entry resets it to -1, so after the loop it is the start of the trailing run or -1.
            int firstAll0Index = -1;
            for (int i = 0; i < mniSets.TotalNum; i++)
            {
                IRecord newRecord = mniSets[i];
                // An entry counts as all-zero only when both mcc and mnc read 0.
                if ((((INode)newRecord).GetField(mccPath) as IRangeField).Value == 0 &&
                    (((INode)newRecord).GetField(mncPath) as IRangeField).Value == 0)
                {
                    allIndexList.Add(i);
                    if (firstAll0Index == -1)
                        firstAll0Index = i;
                }
                else
                {
                    firstAll0Index = -1;
                }
            }

            // Trailing all-zero entries are dropped because nothing follows them to move. For [A,
            // 0, B, 0, 0] the list is [1, 3, 4], the run starts at 3, found at list position 1, so
            // [3, 4] is removed and [1] remains.
            if (firstAll0Index >= 0)
            {
                int index = allIndexList.IndexOf(firstAll0Index);
                // Position 0 means every all-zero entry is trailing, e.g. [A, B, 0, 0], so null is
                // returned and no index is shifted.
                if (index == 0)
                    return null;
                allIndexList.RemoveRange(index, allIndexList.Count - index);
            }

            return allIndexList;
        }

        /// <summary>
        /// Lowers each talkgroup's 1-based network_index by the number of listed zero positions
        /// below the network it points to, so it follows that network after compaction.
        /// </summary>
        private void UpdateTGNetworkIndex(IDLDocument doc, List<int> all0Index)
        {
            try
            {
                doc.SetModifyFlag();
                doc.SuspendConstraint();
                IRecSet tgList = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list"));
                // The loop is bounded by the TMO talkgroup count and also stops at the first
                // record whose id is 0.
                int count = TmoTg.GetTMOTGRecordsNumber((INode)doc.Root);
                for (int i = 0; i < count; i++)
                {
                    if ((tgList[i, "id"] as IRangeField).Value == 0)
                        break;
                    IListField networkIndexField = tgList[i, "network_index"] as IListField;
                    if (networkIndexField.Value == Convert.ToInt32(TmoTg.Network_Index_Special_Value.NONE) ||
                        networkIndexField.Value == Convert.ToInt32(TmoTg.Network_Index_Special_Value.OTHER))               //if it is nereast/other, do not update.
                        continue;
                    // The stored index is 1-based while all0Index holds 0-based ascending
                    // positions; moveStep counts positions strictly below value-1. Example:
                    // all0Index [1, 3] and value 5 gives 4 > 3, two steps, new value 3; value 2
                    // gives 1 <= 1, no change.
                    int moveStep = 0;
                    for (int j = 0; j < all0Index.Count; j++)
                    {
                        if ((networkIndexField.Value - 1) <= all0Index[j])                                   //the index which reference the removed index.
                        {
                            break;
                        }
                        moveStep++;
                    }

                    if (moveStep > 0)
                        networkIndexField.Value = networkIndexField.Value - moveStep;
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop, leaving later records unchanged, and only its
                // message is written to the console.
                Console.WriteLine(e.Message);
            }
            finally
            {
                // Runs even after an exception, pairing the ResumeConstraint with the
                // SuspendConstraint above and discarding the undo/redo history for these edits.
                doc.ClearUndoRedo();
                doc.ResumeConstraint();
            }
        }

        /*AddressBundle for TG Network Index Update*/
        private void UpdateABNetworkIndex(IDLDocument doc, List<int> all0Index)
        {
            // Applies the same 1-based index shift as UpdateTGNetworkIndex to every address bundle
            // in the TMO address bundle list.
            try
            {
                doc.SetModifyFlag();
                doc.SuspendConstraint();
                IRecSet abList = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/address_bundle_tmo_list"));
                if (abList != null && abList.TotalNum > 0)
                {
                    for (int i = 0; i < abList.TotalNum; i++)
                    {
                        // Each bundle holds four network_index slots, addressed by element path
                        // network_index[0] to network_index[3].
                        for (int j = 0; j < 4; j++)
                        {
                            IListField networkIndexField = ((INode)abList[i]).GetField("network_index[" + j + "]") as IListField;       //This is an array
                            if (networkIndexField.Value == Convert.ToInt32(TmoAddressBundleList.ABNetworkSpecialValue.NONE) ||
                                networkIndexField.Value == Convert.ToInt32(TmoAddressBundleList.ABNetworkSpecialValue.OTHER))               //if it is nereast/other, do not update.
                                continue;
                            // Same count as in the talkgroup update: the number of listed zero
                            // positions strictly below this slot's 1-based value minus one.
                            int moveStep = 0;
                            for (int k = 0; k < all0Index.Count; k++)
                            {
                                if ((networkIndexField.Value - 1) <= all0Index[k])                                   //the index which reference the removed index.
                                {
                                    break;
                                }
                                moveStep++;
                            }

                            if (moveStep > 0)
                                networkIndexField.Value = networkIndexField.Value - moveStep;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                doc.ClearUndoRedo();
                doc.ResumeConstraint();
            }
        }

        /// <summary>
        /// Priority 1 when either mnc or mcc is non-zero; a missing field or both zero gives 0.
        /// </summary>
        private int GetAddressExtensionElementPriority(IRecord record)
        {
            IRangeField mncField = ((INoneRecSet)record)["mnc"] as IRangeField;
            IRangeField mccField = ((INoneRecSet)record)["mcc"] as IRangeField;

            if (mncField == null || mccField == null)
                return 0;
            if (mncField.Value != 0 || mccField.Value != 0)
                return 1;
            return 0;
        }
        
        /// <summary>
        /// Same rule as GetAddressExtensionElementPriority, but it reads the nested
        /// mni_alias_entry/extension fields of network_list records.
        /// </summary>
        private int GetNetworkListElementPriority(IRecord record)
        {
            IRangeField mncField = ((INode)record).GetField("mni_alias_entry/extension/mnc") as IRangeField;
            IRangeField mccField = ((INode)record).GetField("mni_alias_entry/extension/mcc") as IRangeField;

            if (mncField == null || mccField == null)
                return 0;
            if (mncField.Value != 0 || mccField.Value != 0)
                return 1;
            return 0;
        }

        public void CompactDMOMNIPartnershipList(IDLDocument doc, string nodeID)
        {
            // The DLL-block partnership entries are sorted so that entries with a non-zero dmo_mcc
            // come first.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_dll_block/dll_data/dmo_mni_partnership_list/dmo_mni_entry"));
            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetDMOMNIPartnershipElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        private int GetDMOMNIPartnershipElementPriority(IRecord record)
        {
            // Only dmo_mcc is checked; a missing field or a zero value gives priority 0.
            IRangeField mccField = ((INoneRecSet)record)["dmo_mcc"] as IRangeField;

            if (mccField == null)
                return 0;
            if (mccField.Value != 0)
                return 1;
            return 0;
        }


        /*EDD FOr Proxy Entry*/
        public void CompactProxyTable(IDLDocument doc, string nodeID)
        {
            // Sorts the browser proxy table so entries with a non-zero IP address come first.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_browser_block/browser_data/proxy_list/proxy_table"));
            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetProxyTableElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        private int GetProxyTableElementPriority(IRecord record)
        {
            IStrField ipField = ((INoneRecSet)record)["ip_addr"] as IStrField;

            if (ipField == null)
                return 0;

            string[] allParts = ipField.Value.Split('.');
            foreach (string part in allParts)
            {
                if (Convert.ToInt32(part) != 0)
                    return 1;
            }

            return 0;
        }

        public void CompactCISTable(IDLDocument doc, string nodeID)
        {
            // Sorts the idle dialog status items by whether their id list value is set.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_synergy_block/synergy_data/idle_dialog_status_data/items"));
            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetCISTableElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        private int GetCISTableElementPriority(IRecord record)
        {
            IListField idField = ((INoneRecSet)record)["id"] as IListField;

            if (idField == null)
                return 0;

            // A list value of 0, or a missing id field, gives priority 0; any other value gives 1.
            if (idField.Value == 0)
                return 0;
            return 1;
        }

        /*EDD FOr BT Paired Devices*/
        public void CompactBT_PAIRED_DEVICES(IDLDocument doc, string nodeID)
        {
            // Paired devices and pre-approved devices share GetBTElementPriority, so both lists
            // are ordered by address first and name second.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_bluetooth_block/bluetooth_data/rw/paired_devices"));

            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetBTElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        /*EDD FOr BT Pre- Appoved Devices*/
        public void CompactBT_PRE_APPROVED_DEVICES(IDLDocument doc, string nodeID)
        {
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/pre_approved_devices"));

            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetBTElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }


        /* Compact for BT device routing table */
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public void CompactBT_DEVICE_ROUTING_TABLE(IDLDocument doc, string nodeID)
        {
            // Sorts the device routing table with its own four-level priority.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/device_routing_table"));

            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetBTDeviceroutingtableElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        /* Compact for GATT device routing table */
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactBT_GATT_ROUTING_TABLE(IDLDocument doc, string nodeID)
        {
            // Sorts the GATT routing table so that any entry with some data filled in comes before
            // fully empty ones.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/gatt_routing_table"));

            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetBTGattRoutingtableElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        private int GetBTGattRoutingtableElementPriority(IRecord record)
        {

            IStrField device_name = ((INoneRecSet)record)["device_name"] as IStrField;
            IStrField mac_address = ((INoneRecSet)record)["mac_address"] as IStrField;
            IStrField pnpid = ((INoneRecSet)record)["pnpid"] as IStrField;
            IRefField virtualService = ((INoneRecSet)record)["virtual_service"] as IRefField;

            // All four fields must exist; if any is missing the record is rated 0 regardless of
            // its contents.
            if (device_name == null || mac_address == null || pnpid == null || virtualService == null)
                return 0;
            // A non-blank name, MAC address or PnP ID, or a virtual_service reference with a
            // selected record, each make the entry used.
            if (!string.IsNullOrWhiteSpace(device_name.Value) || !string.IsNullOrWhiteSpace(mac_address.Value) || !string.IsNullOrWhiteSpace(pnpid.Value) || virtualService.SelRecord != null)
                return 1;
            return 0;
        }
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public void CompactBT_SERIAL_PORT_PROFILE_CUSTOMIZED_UUID_MAPPING_TABLE(IDLDocument doc, string nodeID)
        {
            // Sorts the serial port profile UUID mapping table so entries with a non-zero UUID
            // come first.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_bluetooth_block/bluetooth_data/ro/spp_service_id_uuid_mapping"));

            if (recSet == null)
            {
                return;
            }

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetBTSerialPortProfileCustomizedUUIDmappingtableElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        /// <summary>
        /// Three levels: 2 when the MAC address is not twelve zeros, 1 when it is but a
        /// user-selected name exists, 0 when both are empty or either field is missing.
        /// </summary>
        private int GetBTElementPriority(IRecord record)
        {
            IStrField mac_address = ((INoneRecSet)record)["mac_address"] as IStrField;
            IStrField user_selected_name = ((INoneRecSet)record)["user_selected_name"] as IStrField;

            if (mac_address == null || user_selected_name == null)
                return 0;
            if (mac_address.StrValue == "000000000000")
            {
                if (string.IsNullOrEmpty(user_selected_name.StrValue))
                {
                    return 0;
                }
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Four levels so the most complete entries lead: 3 for MAC and name, 2 for MAC only, 1 for
        /// name only, 0 for neither or a missing field.
        /// </summary>
        private int GetBTDeviceroutingtableElementPriority(IRecord record)
        {
            IStrField mac_address = ((INoneRecSet)record)["mac_address"] as IStrField;
            IStrField device_name = ((INoneRecSet)record)["device_name"] as IStrField;

            if (mac_address == null || device_name == null)
                return 0;
            if (string.IsNullOrEmpty(mac_address.Value))
            {
                if (string.IsNullOrEmpty(device_name.Value))
                {
                    return 0;
                }
                return 1;
            }
            if (string.IsNullOrEmpty(device_name.Value))
            {
                return 2;
            }
            return 3;
            
        }

        private int GetBTSerialPortProfileCustomizedUUIDmappingtableElementPriority(IRecord record)
        {
            IField uuid_field = ((INoneRecSet)record)["uuid"];
            IStrField uuid = ((INoneRecSet)record)["uuid"] as IStrField;

            if (uuid == null)
                return 0;
            // The all-zero UUID string counts as unset, as does a missing or non-string uuid
            // field.
            if (uuid.StrValue == "0000-0000-0000-0000-0000-0000-0000-0000")
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// DMO talkgroups are sorted by priority only within records that share the same "range"
        /// value, via CompareDMOTgInFolder.
        /// </summary>
        public void CompactDMOTalkgroupList(IDLDocument doc, string nodeID)
        {
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list"));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetDMOTGElementPriority);
            CompareElement comparer = new CompareElement(CompareDMOTgInFolder);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        /// <summary>
        /// Order of checks: missing programmed_entry gives 0; an existing but empty range gives 0;
        /// programmed status gives 3; otherwise a positive id gives 2 or 1, and anything else 0.
        /// </summary>
        private int GetDMOTGElementPriority(IRecord record)
        {
            IField programmedEntry = ((INoneRecSet)record)["programmed_entry"];
            if (programmedEntry == null)
                return 0;
            bool isProgrammedStatus = DMOTalkgroups.IsProgrammedStatus(programmedEntry);
            IRangeField indexField = ((INoneRecSet)record)["id"] as IRangeField;
            IStrField rangeField = ((INoneRecSet)record)["range"] as IStrField;
            // An empty range outranks programmed status, so such a record gets 0 even when it is
            // programmed.
            if (rangeField != null && string.IsNullOrEmpty(rangeField.Value))
            {
                return 0;
            }
            if (isProgrammedStatus)
                return 3;
            if (indexField == null)
                return 0;
            if (indexField.Value > 0)
            {
                IListField uintField = programmedEntry as IListField;
                // Among unprogrammed records with a positive id, a programmed_entry list value of
                // 10 ranks above other values.
                if (uintField != null && uintField.Value == 10)
                {
                    return 2;
                }
                return 1;
            }
            return 0;
        }

        public void CompactRangeFavoriteTG_One(IDLDocument doc, string nodeID)
        {
            // The three range favorite handlers differ only in the range_list element they sort:
            // index 0 here, 1 and 2 in the next two.
            IRecSet recSet = (IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/favorite_range/range_list[0]/favorite_TG_index_list");
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetFavoriteTGElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        public void CompactRangeFavoriteTG_Two(IDLDocument doc, string nodeID)
        {
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/favorite_range/range_list[1]/favorite_TG_index_list"));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetFavoriteTGElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        public void CompactRangeFavoriteTG_Three(IDLDocument doc, string nodeID)
        {
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/favorite_range/range_list[2]/favorite_TG_index_list"));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetFavoriteTGElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        /// <summary>
        /// Programmed and write-only entries rank 2, unprogrammed ones with a talkgroup reference
        /// rank 1, and the rest, including unknown programmed_entry values or missing fields, rank
        /// 0.
        /// </summary>
        private int GetTgInFolderElementPriority(IRecord record)
        {
            int priorityValue = 0;
            IListField programmedEntry = ((INoneRecSet)record)["programmed_entry"] as IListField;
            IRefField indextg = ((INoneRecSet)record)["index_of_tg"] as IRefField;
            if (programmedEntry == null || indextg == null)
            {
                return priorityValue;
            }
            switch (programmedEntry.Value)
            {
                case 1: // Programmed
                    priorityValue = 2;
                    break;
                case 2: // Write only
                    priorityValue = 2;
                    break;
                case 0: // Unprogrammed
                    if (indextg.AbsIndex != 0)
                    {
                        priorityValue = 1;
                    }
                    else
                    {
                        priorityValue = 0;
                    }
                    break;
                default:
                    break;
            }
            return priorityValue;
        }

        /// <summary>
        /// All three fields must exist for a non-zero result, but only the id is used: a non-zero
        /// id gives 1, otherwise 0.
        /// </summary>
        private int GetUniqueTGetElementPriority(IRecord record)
        {
            int priorityValue = 0;
            IListField programmedEntry = ((INoneRecSet)record)["programmed_entry"] as IListField;
            IStrField aliasOfTg = ((INoneRecSet)record)["alias"] as IStrField;
            IRangeField tgField = ((INoneRecSet)record)["id"] as IRangeField;
            if (programmedEntry == null || aliasOfTg == null || tgField == null)
            {
                return priorityValue;
            }
            if (tgField.Value != 0)
            {
                priorityValue = 1;
            }
            else
            {
                priorityValue = 0;
            }
            return priorityValue;
        }

        /// <summary>
        /// programmed_entry values 1 and 2 give 4, while 0, any other value or a missing field
        /// gives 0; the alias and id are only checked for presence.
        /// </summary>
        private int GetOldUniqueTGetElementPriority(IRecord record)
        {
            int priorityValue = 0;
            IListField programmedEntry = ((INoneRecSet)record)["programmed_entry"] as IListField;
            IStrField aliasOfTg = ((INoneRecSet)record)["alias"] as IStrField;
            IRangeField tgField = ((INoneRecSet)record)["id"] as IRangeField;
            if (programmedEntry == null || aliasOfTg == null || tgField == null)
            {
                return priorityValue;
            }
            switch (programmedEntry.Value)
            {
                case 1:
                case 2:
                    priorityValue = 4;
                    break;
                case 0:
                    priorityValue = 0;
                    break;
                default:
                    break;
            }
            return priorityValue;
        }

        public void CompactTgListInFolder(IDLDocument doc, string nodeID)
        {
            // Sorts the talkgroup-in-zone list with folder-bounded comparison, then refreshes
            // pager sub-addresses only if the sort actually changed something.
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list"));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetTgInFolderElementPriority);
            CompareElement comparer = new CompareElement(CompareNewTMOTgInFolder);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            if (DoSort(recSet, compactor))
            {
                UpdatePagerSubAddress(doc, recSet);
            }
        }

        /// <summary>
        /// For the two listed models at a sufficient version, applies the sub-address override to
        /// each talkgroup entry in the sorted list, up to the first hidden programmed_entry.
        /// </summary>
        private static void UpdatePagerSubAddress(IDLDocument doc, INode tmoTalkGroupList)
        {
            if (doc.RadioInfor.Model != "5480" && doc.RadioInfor.Model != "5485") //For 5480 (MR4.4 or later) and 5485.
            {
                return;
            }

            try
            {
                // Both sides are parsed as hexadecimal, so "1160" passes and "114F" returns early;
                // a version that is not hex text throws FormatException, which is caught below and
                // skips the update.
                if (Convert.ToInt32(doc.RadioInfor.Version, 16) < Convert.ToInt32("1150", 16)) //For 5480 (MR4.4 or later) and 5485.
                {
                    return;
                }

                foreach (INode tgEntry in tmoTalkGroupList.Children)
                {
                    IListField progField = tgEntry.GetField("programmed_entry") as IListField;
                    if (progField == null || !progField.Visible)
                        break; //Since list is sorted, so if the "programmed_entry" is not visible means all childrens are not. 

                    // The programmed_entry field node is what is handed to the override, once per
                    // visible entry.
                    UserProfile.Override_TMO_SubAddresses((INode)progField);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (FormatException)
            {
            }
        }

        public void CompactUniqueTgList(IDLDocument doc, string nodeID)
        {
            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list"));
            if (recSet == null)
            {
                return;
            }
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetUniqueTGetElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(recSet, compactor);
        }

        public void CompactTMOTalkgroupList(IDLDocument doc, string nodeID)
        {
            // No null check is needed here because DoSort returns false for a null record set.
            IRecSet tmoTalkGroupList = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list"));
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetOldUniqueTGetElementPriority);
            CompareElement comparer = new CompareElement(CompareOldTMOTgInFolder);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(tmoTalkGroupList, compactor);
        }

        public void CompactTmoABList(IDLDocument doc, string nodeID)
        {
            // TMO and DMO address bundle lists share one routine, differing only in the list path.
            this.CompactAddressBundleListByName(doc, "/cp_all_t/cp_call_block/fixed_struct/address_bundle_tmo_list");
        }

        public void CompactDmoABList(IDLDocument doc, string nodeID)
        {
            this.CompactAddressBundleListByName(doc, "/cp_all_t/cp_call_block/fixed_struct/address_bundle_dmo_list");
        }

        /// <summary>
        /// Sorts the named list so bundles with a non-empty name come first; a missing list is
        /// ignored by DoSort.
        /// </summary>
        private void CompactAddressBundleListByName(IDLDocument doc, string fullName)
        {
            IRecSet abList = ((IRecSet)((INode)doc.Root).GetSet(fullName));
            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetAddressBundleItemPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            DoSort(abList, compactor);
        }

        private int GetAddressBundleItemPriority(IRecord record)
        {
            IStrField idTag = ((INoneRecSet)record)["address_bundle_name"] as IStrField;

            if (idTag != null && !string.IsNullOrEmpty(idTag.Value))
            {
                return 1;
            }
            return 0;
        }

        public void CompactMFTList(IDLDocument doc, string nodeID)
        {
            // Only node ID "17" triggers this compaction; any other ID returns immediately.
            if (!nodeID.Equals("17", StringComparison.Ordinal))
                return;

            IRecSet recSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_call_block/fixed_struct/outgoing_mail_list"));
            if (recSet == null)
                return;

            // The first record's chine_id must be a range field, otherwise the list is left as is;
            // this reads record 0, so the list needs at least one record.
            if (!(((INoneRecSet)recSet[0])["chine_id"] is IRangeField))
                return;

            GetElementPriority getPriorityFunction = new GetElementPriority(this.GetMFTElementPriority);
            CompareElement comparer = new CompareElement(CompareElement);
            CompactComparer compactor = new CompactComparer(getPriorityFunction, comparer);
            ((INode)recSet).Tag = CalculateMFTPriorityTable(recSet);
            // The priority table is stored on the record set's Tag only for the length of this
            // sort, because GetMFTElementPriority reads it through each record's Parent; it is
            // cleared right after.
            DoSort(recSet, compactor);
            ((INode)recSet).Tag = null;
        }

        /// <summary>
        /// Looks up the precomputed priority by RecNum; with no table attached to the parent, every
        /// record gets 0.
        /// </summary>
        private int GetMFTElementPriority(IRecord record)
        {
            var priorityTable = ((INode)record).Parent.Tag as IList<int>;
            if (priorityTable == null)
                return 0;
            return priorityTable[record.RecNum];
        }

        /// <summary>
        /// Chains records into groups and assigns descending priorities in group order. Example
        /// with 4 records: R0 (chine 1, prompt 5), R1 (chine 0), R2 (chine 3, prompt 5), R3 (chine
        /// 2, prompt 5) give groups [R0, R3, R2] and [R1], so R0=3, R3=2, R2=1, R1=0.
        /// </summary>
        private IList<int> CalculateMFTPriorityTable(IRecSet outgoingTable)
        {
            IList<IList<IRecord>> groupSort = new List<IList<IRecord>>();

            foreach (IRecord item in ((INode)outgoingTable).Children)
            {
                int chineIdValue = Convert.ToInt32((((INoneRecSet)item)["chine_id"] as IRangeField).Value);
                // Every record with chine_id 0 or 1 starts its own group, in document order; group
                // order later fixes the priority order.
                if (chineIdValue == 0 || chineIdValue == 1)
                {
                    IList<IRecord> subSort = new List<IRecord>();
                    subSort.Add(item);
                    groupSort.Add(subSort);
                }
            }

            foreach (IRecord item in ((INode)outgoingTable).Children)
            {
                int chineIdValue = Convert.ToInt32((((INoneRecSet)item)["chine_id"] as IRangeField).Value);
                // Records with chine_id above 1 join the group whose head has chine_id 1 and the
                // same prompt_id; with no such group they stay ungrouped.
                if (chineIdValue <= 1)
                    continue;
                int promptId = Convert.ToInt32((((INoneRecSet)item)["prompt_id"] as IRangeField).Value);
                IList<IRecord> sort = GetOneSort(groupSort, promptId);
                if (sort != null)
                    InsertOneSort(sort, item);
            }

            // Ungrouped records keep the array default 0, so they tie with each other and
            // CompareElement keeps them in RecNum order; RecNum must lie between 0 and TotalNum -
            // 1 to index this array.
            int[] result = new int[outgoingTable.TotalNum];
            // Priorities count down from TotalNum - 1, so the first record of the first group
            // receives the largest value.
            int index = outgoingTable.TotalNum - 1;
            foreach (IList<IRecord> oneSort in groupSort)
            {
                foreach (IRecord one in oneSort)
                {
                    result[one.RecNum] = index;
                    index--;
                }
            }

            return result;
        }

        /// <summary>
        /// Only groups headed by a chine_id 1 record with a matching prompt_id qualify; groups
        /// headed by chine_id 0 never receive members. Returns the first match or null.
        /// </summary>
        private IList<IRecord> GetOneSort(IList<IList<IRecord>> sortTable, int promptID)
        {
            foreach (IList<IRecord> one in sortTable)
            {
                IRecord oneRecord = one[0];
                int promptIdValue = Convert.ToInt32((((INoneRecSet)oneRecord)["prompt_id"] as IRangeField).Value);
                int chineIDValue = Convert.ToInt32((((INoneRecSet)oneRecord)["chine_id"] as IRangeField).Value);

                if (promptID == promptIdValue && 1 == chineIDValue)
                {
                    return one;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps a group ordered by chine_id: the record goes before the first entry with a larger
        /// chine_id, or at the end. Inserting chine 2 into [1, 3] gives [1, 2, 3]; an equal
        /// chine_id goes after existing ones.
        /// </summary>
        private void InsertOneSort(IList<IRecord> oneSort, IRecord oneRecord)
        {
            int previous = -1;
            for (int i = 0; i < oneSort.Count; i++)
            {
                int sortChineIDValue = Convert.ToInt32((((INoneRecSet)oneSort[i])["chine_id"] as IRangeField).Value);
                int newChineID = Convert.ToInt32((((INoneRecSet)oneRecord)["chine_id"] as IRangeField).Value);
                if (Convert.ToInt32((((INoneRecSet)oneRecord)["chine_id"] as IRangeField).Value) < sortChineIDValue)
                {
                    previous = i;
                    break;
                }
            }
            if (previous == -1)
            {
                previous = oneSort.Count;
            }
            oneSort.Insert(previous, oneRecord);
        }

        /// <summary>
        /// Sorts only when the record set reports that the comparer would change it, marks the
        /// document modified and clears undo/redo; returns true only in that case, which callers
        /// use to trigger follow-up work.
        /// </summary>
        private static bool DoSort(IRecSet recSet, CompactComparer comparer)
        {
            if (comparer != null && recSet != null && recSet.NeedSort(comparer))
            {
                ((INode)recSet).Document.SetModifyFlag();
                recSet.Sort(comparer);
                ((INode)recSet).Document.ClearUndoRedo();
                return true;
            }
            return false;
        }

        public void CompactTMOSubaddressEntry(IDLDocument doc, string nodeID)
        {
            // TMO and DMO sub-address compaction differ only in the sub-address path and the
            // offset used to turn the node ID into an entry index.
            CompactSubAddressEntry(doc, nodeID,
                "/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile[{0}]/sub_address_type/tmo_sub_address",
                TMO_START_INDEX);
        }

        public void CompactDMOSubaddressEntry(IDLDocument doc, string nodeID)
        {
            CompactSubAddressEntry(doc, nodeID,
                "/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile[{0}]/sub_address_type/dmo_sub_address",
                DMO_START_INDEX);
        }

        /// <summary>
        /// Compacts the same sub-address entry in every user profile; the entry index is the node
        /// ID minus the offset.
        /// </summary>
        private void CompactSubAddressEntry(IDLDocument doc, string nodeID, string userProfilePath, string offsetIndex)
        {
            if (nodeID == null)
                return;

            // Both strings must be numeric, since Int32.Parse throws otherwise. Example: node ID
            // "66785" with offset "66782" gives entry index 3.
            int entryIndex = Int32.Parse(nodeID) - Int32.Parse(offsetIndex);
            CompactSortForFields compactor = new CompactSortForFields("FFFF");

            IRecSet userProfileSet = ((IRecSet)((INode)doc.Root).GetSet("/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile"));
            if (userProfileSet == null)
                return;

            for (int profileIndex = 0; profileIndex < userProfileSet.TotalNum; profileIndex++)
            {
                // The profile index fills the user_profile element, then the entry index is
                // appended, e.g. user_profile[0]/sub_address_type/tmo_sub_address[3].
                var path = string.Format(userProfilePath, profileIndex);
                var fullPath = string.Format("{0}[{1}]", path, entryIndex);
                var subAddressNode = ((INode)doc.Root).GetNode(fullPath);
                // Stops at the first profile that lacks this entry, so later profiles are not
                // visited.
                if (subAddressNode == null)
                    break;
                var children = subAddressNode.GetChild("entry").Children;
                compactor.DoCompacting(children);
            }
            // Undo/redo history is cleared once after all profiles have been processed.
            doc.ClearUndoRedo();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactAuthorizedISSIList(IDLDocument doc, string nodeID)
        {
            // Compacts the LIP authorized ISSI list's children with a CompactSortForFields built
            // from 0.0; undo/redo is cleared even when the list is absent.
            var authorizedISSIListNode = ((INode)doc.Root).GetNode("/cp_all_t/cp_gps_app_block/gps_app_data/lip_authorized_ISSI_list");
            if (authorizedISSIListNode != null)
            {
                CompactSortForFields compactor = new CompactSortForFields(0.0d);
                var children = authorizedISSIListNode.Children;
                compactor.DoCompacting(children);
            }
            doc.ClearUndoRedo();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactCalloutAuthorizedISSI(IDLDocument doc, string nodeID)
        {
            var calloutAuthorizedISSIListNode = ((INode)doc.Root).GetNode("/cp_all_t/cp_ergo_block/ergo_data/ro/callout_authorized_issi");
            if (calloutAuthorizedISSIListNode != null)
            {
                CompactSortForFields compactor = new CompactSortForFields(0.0d);
                var children = calloutAuthorizedISSIListNode.Children;
                compactor.DoCompacting(children);
            }
            doc.ClearUndoRedo();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactOTAPAuthorizedITSI(IDLDocument doc, string nodeID)
        {
            var authorizedITSIListNode = ((INode)doc.Root).GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/sds_otap/authorized_ITSI_list");
            if (authorizedITSIListNode != null)
            {
                // An entry is unprogrammed when every range-field child is zero; non-range
                // children are ignored, and an entry with no range fields also counts as
                // unprogrammed because All returns true on an empty sequence.
                Func<INode, bool> unprogrammedChild = (node =>
                {
                    var allChildren = from child in node.Children select child as IRangeField;
                    var allRangeFields =  from child in allChildren where child != null select child;
                    return allRangeFields.All(rangeField => rangeField.Value == 0);
                });

                // Swaps entries by exchanging field values child by child at the same position;
                // the loop runs over the first node's child count and skips positions where either
                // child is not a field.
                var swapIntValue = new Action<INode, INode>((firstNode, secondNode) =>
                                                {
                                                    for (int i = 0; i < firstNode.Children.Length; ++i)
                                                    {
                                                        IField firstChild = firstNode.Children[i] as IField;
                                                        IField secondChild = secondNode.Children[i] as IField;

                                                        if (firstChild != null && secondChild != null)
                                                        {
                                                            object preValue = firstChild.GetFieldValue();
                                                            firstChild.SetFieldValue(secondChild.GetFieldValue());
                                                            secondChild.SetFieldValue(preValue);
                                                        }
                                                    }
                                                });

                // The compactor decides which entries to move using the predicate and performs
                // each move with the value swap.
                CompactSortForFields compactor = new CompactSortForFields(unprogrammedChild, swapIntValue);
                var children = authorizedITSIListNode.Children;
                compactor.DoCompacting(children);
            }
            doc.ClearUndoRedo();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactOTAAuthorizedISSI(IDLDocument doc, string nodeID)
        {
            // Same predicate and swap as the OTAP ITSI handler, applied to the OTA pager
            // authorized ISSI ranges.
            var authorizedISSIListNode = ((INode)doc.Root).GetNode("/cp_all_t/cp_ergo_block/ergo_data/ro/ota_pager_config/authorized_issi_ranges");
            if (authorizedISSIListNode != null)
            {
                Func<INode, bool> unprogrammedChild = (node =>
                {
                    var allChildren = from child in node.Children select child as IRangeField;
                    var allRangeFields = from child in allChildren where child != null select child;
                    return allRangeFields.All(rangeField => rangeField.Value == 0);
                });

                var swapIntValue = new Action<INode, INode>((firstNode, secondNode) =>
                {
                    for (int i = 0; i < firstNode.Children.Length; ++i)
                    {
                        IField firstChild = firstNode.Children[i] as IField;
                        IField secondChild = secondNode.Children[i] as IField;

                        if (firstChild != null && secondChild != null)
                        {
                            object preValue = firstChild.GetFieldValue();
                            firstChild.SetFieldValue(secondChild.GetFieldValue());
                            secondChild.SetFieldValue(preValue);
                        }
                    }
                });

                CompactSortForFields compactor = new CompactSortForFields(unprogrammedChild, swapIntValue);
                compactor.DoCompacting(authorizedISSIListNode.Children);
            }
            doc.ClearUndoRedo();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactTMO_Entries_Values(IDLDocument doc, string nodeID)
        {
            // Null-conditional access makes a null document, root or profile node end in null, so
            // the method returns without doing anything.
            var subaddressesProfileNode = ((INode)doc?.Root)?.GetNode("/cp_all_t/cp_sub_address_block/sub_address_data/sub_address_profile")?.Children;
            if (subaddressesProfileNode == null)
                return;

            // An entry counts as unprogrammed when it has no string "value" field or its value is
            // "FFFF" or "0000".
            var unprogrammedChild = new Func<INode, bool>
            (
                node =>
                    {
                        var child = node.GetField("value") as IStrField;
                        return child == null || child.Value == "FFFF" || child.Value == "0000";
                    }
            );

            // Exchanges two entries by swapping the values of their field children position by
            // position.
            var swapIntValue = new Action<INode, INode>
            (
                (firstNode, secondNode) =>
                    {
                        for (int i = 0; i < firstNode.Children.Length; ++i)
                        {
                            var firstChild = firstNode.Children[i] as IField;
                            var secondChild = secondNode.Children[i] as IField;

                            if (firstChild != null && secondChild != null)
                            {
                                var preValue = firstChild.GetFieldValue();
                                firstChild.SetFieldValue(secondChild.GetFieldValue());
                                secondChild.SetFieldValue(preValue);
                            }
                        }
                    }
            );

            // One compactor is reused for every entry list, since the predicate and swap do not
            // depend on the profile.
            var compactor = new CompactSortForFields(unprogrammedChild, swapIntValue);

            // Walks every sub-address profile, every TMO sub-address in it, and compacts that
            // sub-address's entry children.
            foreach (var profile in subaddressesProfileNode)
            {
                foreach (var subAddress in profile.GetNode("tmo_sub_address").Children)
                {
                    var entries = subAddress.GetNode("entry");
                    compactor.DoCompacting(entries.Children);
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactDMO_Entries_Values(IDLDocument doc, string nodeID)
        {
            // Same as the TMO version, but each profile's dmo_sub_address children are compacted.
            var subaddressesProfileNode = ((INode)doc?.Root)?.GetNode("/cp_all_t/cp_sub_address_block/sub_address_data/sub_address_profile")?.Children;
            if (subaddressesProfileNode == null)
                return;

            var unprogrammedChild = new Func<INode, bool>
            (
                node =>
                    {
                        var child = node.GetField("value") as IStrField;
                        return child == null || child.Value == "FFFF" || child.Value == "0000";
                    }
            );

            var swapIntValue = new Action<INode, INode>
            (
                (firstNode, secondNode) =>
                    {
                        for (int i = 0; i < firstNode.Children.Length; ++i)
                        {
                            var firstChild = firstNode.Children[i] as IField;
                            var secondChild = secondNode.Children[i] as IField;

                            if (firstChild != null && secondChild != null)
                            {
                                var preValue = firstChild.GetFieldValue();
                                firstChild.SetFieldValue(secondChild.GetFieldValue());
                                secondChild.SetFieldValue(preValue);
                            }
                        }
                    }
            );

            var compactor = new CompactSortForFields(unprogrammedChild, swapIntValue);

            foreach (var profile in subaddressesProfileNode)
            {
                foreach (var subAddress in profile.GetNode("dmo_sub_address").Children)
                {
                    var entries = subAddress.GetNode("entry");
                    compactor.DoCompacting(entries.Children);
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactCallOutTMO_Entries_Values(IDLDocument doc, string nodeID)
        {
            // Unlike the non-callout versions, this takes the profile node itself rather than its
            // children, so only that node's direct tmo_sub_address children are compacted.
            var subaddressesProfileNode = ((INode)doc?.Root)?.GetNode("/cp_all_t/cp_sub_address_block/sub_address_data/sub_address_profile");
            if (subaddressesProfileNode == null)
                return;

            var unprogrammedChild = new Func<INode, bool>
            (
                node =>
                    {
                        var child = node.GetField("value") as IStrField;
                        return child == null || child.Value == "FFFF" || child.Value == "0000";
                    }
            );

            var swapIntValue = new Action<INode, INode>
            (
                (firstNode, secondNode) =>
                    {
                        for (int i = 0; i < firstNode.Children.Length; ++i)
                        {
                            var firstChild = firstNode.Children[i] as IField;
                            var secondChild = secondNode.Children[i] as IField;

                            if (firstChild != null && secondChild != null)
                            {
                                var preValue = firstChild.GetFieldValue();
                                firstChild.SetFieldValue(secondChild.GetFieldValue());
                                secondChild.SetFieldValue(preValue);
                            }
                        }
                    }
            );

            var compactor = new CompactSortForFields(unprogrammedChild, swapIntValue);

            // Each TMO sub-address's "entry" node supplies the children to compact.
            foreach (var subAddress in subaddressesProfileNode.GetNode("tmo_sub_address").Children)
            {
                var entries = subAddress.GetNode("entry");
                compactor.DoCompacting(entries.Children);
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "nodeID")]
        public void CompactCallOutDMO_Entries_Values(IDLDocument doc, string nodeID)
        {
            // Callout DMO version: the profile node's direct dmo_sub_address children are
            // compacted with the same "FFFF"/"0000" rule.
            var subaddressesProfileNode = ((INode)doc?.Root)?.GetNode("/cp_all_t/cp_sub_address_block/sub_address_data/sub_address_profile");
            if (subaddressesProfileNode == null)
                return;

            var unprogrammedChild = new Func<INode, bool>
            (
                node =>
                    {
                        var child = node.GetField("value") as IStrField;
                        return child == null || child.Value == "FFFF" || child.Value == "0000";
                    }
            );

            var swapIntValue = new Action<INode, INode>
            (
                (firstNode, secondNode) =>
                    {
                        for (int i = 0; i < firstNode.Children.Length; ++i)
                        {
                            var firstChild = firstNode.Children[i] as IField;
                            var secondChild = secondNode.Children[i] as IField;

                            if (firstChild != null && secondChild != null)
                            {
                                var preValue = firstChild.GetFieldValue();
                                firstChild.SetFieldValue(secondChild.GetFieldValue());
                                secondChild.SetFieldValue(preValue);
                            }
                        }
                    }
            );

            var compactor = new CompactSortForFields(unprogrammedChild, swapIntValue);

            // Each DMO sub-address's "entry" node supplies the children to compact.
            foreach (var subAddress in subaddressesProfileNode.GetNode("dmo_sub_address").Children)
            {
                var entries = subAddress.GetNode("entry");
                compactor.DoCompacting(entries.Children);
            }
        }
        #endregion Methods
    }
}
