/*
 * Keeps destination values from being overwritten by a copy. The copy-group PreCheck empties a
 * cache dictionary kept in the Tag of a special destination field, collects candidate field paths
 * with their SpeicalType, and caches each one's current destination value. The copy-group
 * AfterCopy recollects the paths from the copied destination and restores cached values in three
 * passes: Invalid fields left invalid by the copy, Zeon mcc/mnc pairs whose match with
 * ZEON_COMPISTE_MNI changed, and MonteUHF fields when the antenna selections differ. The cache
 * lives on the destination document, so both hooks need the same destination, PreCheck first. The
 * two-document overloads do nothing.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using Tetra.ProfileHandler;

namespace Tetra.Packet.Extension
{
    public class SpecialInvalidCopyExtension : ICopyExtension
    {
        /// <summary>
        /// Parsed from the number after ';' in the path tables, where 0 is Invalid, 1 MonteUHF and
        /// 2 Zeon; the kind decides whether a path is collected, what is cached and which AfterCopy
        /// pass restores it.
        /// </summary>
        private enum SpeicalType
        {
            Invalid
        ,   MonteUHF
        ,   Zeon
        }

        /// <summary>
        /// Single-field rows written as "path;kind", used exactly as given.
        /// </summary>
        private static readonly string[] SEPCIAL_INVALID_FIELDS =
        {
            "/cp_all_t/cp_ergo_block/ergo_data/ro/rms/target_issi;0"
        ,   "/cp_all_t/cp_ergo_block/ergo_data/ro/rms/calling_issi;0"
        ,   "/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_type;0"
        ,   "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1];0"
        ,   "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[3];0"
        ,   "/cp_all_t/cp_ergo_block/ergo_data/ro/rms/upper_calling_issi;0"
        ,   "/cp_all_t/cp_ergo_block/ergo_data/ro/rms/base_calling_issi;0"
        ,   "/cp_all_t/cp_mm_block/mm_data/cell_list3/first_channel_spec/channel_spec;1"
        ,   "/cp_all_t/cp_mm_block/mm_data/cell_list4/first_channel_spec/channel_spec;1"
        };

        /// <summary>
        /// Rows with one set index {0}; each is expanded once per record of the set named before
        /// "[{0}]". The Zeon row ends in "/" because it is a prefix to which "mcc" and "mnc" are
        /// appended.
        /// </summary>
        private static readonly string[] SEPCIAL_INVALID_SET_FIELDS_1 =
        {
            "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[{0}]/programmed_entry;0"
        ,   "/cp_all_t/cp_call_block/fixed_struct/network_list[{0}]/mni_alias_entry/extension/;2"
        ,   "/cp_all_t/cp_mm_block/mm_data/cell_list2/cell_list2_array[{0}]/channel_spec;1"
        ,   "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[{0}]/channel_freq;1"
        };

        /// <summary>
        /// Rows with an outer index {0} over network_list and an inner index {1} over a per-network
        /// frequency list, expanded for every pair.
        /// </summary>
        private static readonly string[] SEPCIAL_INVALID_SET_FIELDS_2 =
        {
            "/cp_all_t/cp_call_block/fixed_struct/network_list[{0}]/freq_list2/cell_list2_array[{1}]/channel_spec;1"
        ,   "/cp_all_t/cp_call_block/fixed_struct/network_list[{0}]/freq_list1/cell_list1_array[{1}]/channel_spec;1"
        };

        /// <summary>
        /// Key passed to GetValue and SetValue to read and write a field's value.
        /// </summary>
        private const string VKEY = "Value";
        
        private const string MCC = "mcc";
        private const string MNC = "mnc";
        /// <summary>
        /// Composite "mcc-mnc" text that OneZeonRestore compares with both the cached and the
        /// post-copy composite.
        /// </summary>
        private const string ZEON_COMPISTE_MNI = "505-9";

        private const string SPECIAL_CACHE_FIELD = "/cp_all_t/special_radio_feature/virtual_cache_SpecialCopy";
        /// <summary>
        /// Accepts every copy without acting; all caching and restoring happens in the overloads
        /// taking copy groups.
        /// </summary>
        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc)
        {
            if (sourceDoc == null)
            {
            }

            return true;
        }

        public bool OnCopy(INode sourceNode, INode desNode)
        {
            if (sourceNode == null)
            {
            }

            return true;
        }

        public void AfterCopy(IDLDocument soureDoc, IDLDocument desDoc)
        {
            if (soureDoc == null) return;
        }

        private void ClearSpecialCache(IDLDocument doc)
        {
            GetAndClearSpecialCache(doc, true);
        }

        private IDictionary<string, object> GetSpecialCache(IDLDocument doc)
        {
            return GetAndClearSpecialCache(doc, false);
        }

        /// <summary>
        /// Returns the dictionary held in the cache field's Tag, creating it on first use and
        /// emptying it when bClear is set. It returns null when the field is absent, which makes
        /// both copy-group hooks skip all work.
        /// </summary>
        private IDictionary<string, object> GetAndClearSpecialCache(IDLDocument doc, bool bClear)
        {
            IField specialCacheField = doc.Root.GetField(SPECIAL_CACHE_FIELD);
            if (specialCacheField == null)
            {
                return null;
            }

            if (specialCacheField.Tag == null)
            {
                IDictionary<string, object> cache = new Dictionary<string, object>();
                specialCacheField.Tag = cache;
            }

            if (bClear)
            {
                (specialCacheField.Tag as IDictionary<string, object>).Clear();
            }

            return specialCacheField.Tag as IDictionary<string, object>;
        }

        private IDictionary<string, SpeicalType> GetSpecialFieldDict(IDLDocument doc)
        {
            IDictionary<string, SpeicalType> dict = new Dictionary<string, SpeicalType>();

            // Zeon rows are collected only when the current user is in the "Admin" role and not in
            // the "ITM" role.
            bool isZeon = BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("Admin") && !BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("ITM");
            bool isMonteUHF = false;
            // MonteUHF rows are collected only when the antenna selection field exists as a list
            // field.
            if (doc.Root.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/antenna_table/antenna_type_selected") is IListField)
            {
                isMonteUHF = true;
            }

            foreach (string row in SEPCIAL_INVALID_FIELDS)
            {
                AppendFieldToDict(doc, dict, row, isZeon, isMonteUHF);
            }

            foreach (string row in SEPCIAL_INVALID_SET_FIELDS_1)
            {
                AppendFieldsToDict_1(doc, dict, row, isZeon, isMonteUHF);
            }

            foreach (string row in SEPCIAL_INVALID_SET_FIELDS_2)
            {
                AppendFieldsToDict_2(doc, dict, row, isZeon, isMonteUHF);
            }

            return dict;
        }

        private void AppendOneFieldToDict(IDLDocument doc, IDictionary<string, SpeicalType> dict, string fieldPath, SpeicalType st, bool isZeon, bool isMonteUHF)
        {
            // MonteUHF rows are dropped without the antenna list, so nothing of that kind is
            // cached or restored.
            if (st == SpeicalType.MonteUHF && !isMonteUHF)
            {
                return;
            }

            switch (st)
            {
                case SpeicalType.Invalid:
                case SpeicalType.MonteUHF:
                    {
                        // Invalid and MonteUHF paths must name a real, non-dummy field; CacheField
                        // relies on this when it reads the field without a null check.
                        IField f = doc.Root.GetField(fieldPath);
                        if (f == null)
                        {
                            return;
                        }
                        if (f is IDummyField)
                        {
                            return;
                        }

                        if (!dict.ContainsKey(fieldPath))
                        {
                            dict.Add(fieldPath, st);
                        }
                    }
                    break;
                case SpeicalType.Zeon:
                    // Zeon paths are prefixes rather than fields, so no existence check is made
                    // here; GetCompositeMNI falls back to "0-0" instead.
                    if (!isZeon)
                    {
                        return;
                    }
                    {
                        // If a path is listed twice, the first kind added is kept.
                        if (!dict.ContainsKey(fieldPath))
                        {
                            dict.Add(fieldPath, st);
                        }
                    }
                    break;
            }
        }

        private void AppendFieldToDict(IDLDocument doc, IDictionary<string, SpeicalType> dict, string row, bool isZeon, bool isMonteUHF)
        {
            // Splitting on ';' yields the path and kind; for ".../rms/target_issi;0",
            // Convert.ToInt32("0") gives Invalid.
            string[] columns = row.Split(";".ToCharArray());
            string fieldPath = columns[0];
            SpeicalType st = (SpeicalType)Convert.ToInt32(columns[1]);
            AppendOneFieldToDict(doc, dict, fieldPath, st, isZeon, isMonteUHF);
        }

        private void AppendFieldsToDict_1(IDLDocument doc, IDictionary<string, SpeicalType> dict, string row, bool isZeon, bool isMonteUHF)
        {
            string[] columns = row.Split(";".ToCharArray());
            string fieldPath = columns[0];
            SpeicalType st = (SpeicalType)Convert.ToInt32(columns[1]);
            // The set path is everything before "[{0}]". For example,
            // ".../nam1_dmo_tg_list[{0}]/channel_freq" gives ".../nam1_dmo_tg_list"; with TotalNum
            // 3, indices 0, 1 and 2 are formatted in.
            string fieldSetPath = fieldPath.Substring(0, fieldPath.IndexOf("[{0}]", StringComparison.Ordinal));
            IRecSet set = doc.Root.GetSet(fieldSetPath) as IRecSet;
            if (set == null)
            {
                return;
            }

            for (int idx = 0; idx < set.TotalNum; ++idx)
            {
                string oneFieldPath = string.Format(fieldPath, idx);
                AppendOneFieldToDict(doc, dict, oneFieldPath, st, isZeon, isMonteUHF);
            }
        }

        private void AppendFieldsToDict_2(IDLDocument doc, IDictionary<string, SpeicalType> dict, string row, bool isZeon, bool isMonteUHF)
        {
            string[] columns = row.Split(";".ToCharArray());
            string fieldPath = columns[0];
            SpeicalType st = (SpeicalType)Convert.ToInt32(columns[1]);
            string fieldSetPath = fieldPath.Substring(0, fieldPath.IndexOf("[{0}]", StringComparison.Ordinal));
            IRecSet set = doc.Root.GetSet(fieldSetPath) as IRecSet;
            if (set == null)
            {
                return;
            }

            for (int i = 0; i < set.TotalNum; ++i)
            {
                // The part before "[{1}]", with {0} filled in, names the inner set. For i = 2 and
                // the freq_list2 row this is ".../network_list[2]/freq_list2/cell_list2_array".
                string fieldPath2 = fieldPath.Substring(0, fieldPath.IndexOf("[{1}]", StringComparison.Ordinal));
                fieldPath2 = string.Format(fieldPath2, i);
                IRecSet set2 = doc.Root.GetSet(fieldPath2) as IRecSet;
                if (set2 == null)
                {
                    // A missing inner set ends this row's expansion, so later network entries are
                    // not scanned for it.
                    return;
                }
                for (int j = 0; j < set2.TotalNum; ++j)
                {
                    // Both indices are substituted, giving one path per inner record of each
                    // network entry.
                    string oneFieldPath = string.Format(fieldPath, i, j);
                    AppendOneFieldToDict(doc, dict, oneFieldPath, st, isZeon, isMonteUHF);
                }
            }
        }
        
        private void CacheField(IDLDocument doc, IDictionary<string, object> invalidValueCache, string fieldPath, SpeicalType st)
        {
            switch (st)
            {
                case SpeicalType.Invalid:
                case SpeicalType.MonteUHF:
                    {
                        // The field exists because every Invalid or MonteUHF path was checked in
                        // AppendOneFieldToDict against this same document.
                        IField f = doc.Root.GetField(fieldPath);
                        if (!invalidValueCache.ContainsKey(fieldPath))
                        {
                            invalidValueCache.Add(fieldPath, f.GetValue(VKEY));
                        }
                    }
                    break;
                case SpeicalType.Zeon:
                    if (!invalidValueCache.ContainsKey(fieldPath))
                    {
                        // Zeon entries cache the "mcc-mnc" text rather than a single field value.
                        invalidValueCache.Add(fieldPath, GetCompositeMNI(doc, fieldPath));
                    }
                    break;
            }
        }

        private string GetCompositeMNI(IDLDocument doc, string fieldPath)
        {
            // The mcc and mnc fields are found by appending their names to the prefix path. With
            // values 12 and 3 the result is "12-3"; if either field is missing, the result is
            // "0-0".
            IRangeField mcc = doc.Root.GetField(string.Format("{0}{1}", fieldPath, MCC)) as IRangeField;
            IRangeField mnc = doc.Root.GetField(string.Format("{0}{1}", fieldPath, MNC)) as IRangeField;
            if (mcc == null || mnc == null)
            {
                return "0-0";
            }
            return string.Format("{0}-{1}", mcc.Value, mnc.Value);
        }

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            // All work needs non-null copyGroups. Clearing first drops values cached by any
            // earlier copy, so only this copy's pre-copy values are restored.
            if (sourceDoc != null && desDoc != null && copyGroups != null)
            {
                ClearSpecialCache(desDoc);

                IDictionary<string, object> specialValueCache = GetSpecialCache(desDoc);
                if (specialValueCache == null) return true;

                // Built from the destination before the copy, so the cached values are the ones
                // the copy may overwrite.
                IDictionary<string, SpeicalType> specialFieldDict = GetSpecialFieldDict(desDoc);

                foreach (string fieldPath in specialFieldDict.Keys)
                {
                    CacheField(desDoc, specialValueCache, fieldPath, specialFieldDict[fieldPath]);
                }
            }
            return true;
        }

        public void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null && copyGroups != null)
            {
                // Rebuilt from the copied destination, so set sizes and the antenna and role
                // checks reflect the new content. Only paths found both now and in the earlier
                // cache are restored, because each pass checks the cache.
                IDictionary<string, SpeicalType> specialFieldDict = GetSpecialFieldDict(desDoc);

                IDictionary<string, object> specialValueCache = GetSpecialCache(desDoc);
                if (specialValueCache == null) return;

                // The passes run in this order: Invalid, then Zeon, then MonteUHF. Each pass
                // touches only its own kind.
                HandleInValidFields(desDoc, specialFieldDict, specialValueCache);

                HandleZeonFields(desDoc, specialFieldDict, specialValueCache);
                HandleMonteUHFFrequency(sourceDoc, desDoc, specialFieldDict, specialValueCache);
            }
        }

        private void HandleMonteUHFFrequency(IDLDocument sourceDoc, IDLDocument desDoc, IDictionary<string, SpeicalType> specialFieldDict, IDictionary<string, object> specialValueCache)
        {
            IListField antennaFromDoc = desDoc.Root.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/antenna_table/antenna_type_selected") as IListField;
            IListField antennaFromSourceDoc = sourceDoc.Root.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/antenna_table/antenna_type_selected") as IListField;
            desDoc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/network_list");

            // Restoration needs the antenna field to be a list field in both documents and its
            // selected values to differ; equal selections keep the copied frequencies.
            if (antennaFromDoc != null && antennaFromSourceDoc != null && antennaFromDoc.Value != antennaFromSourceDoc.Value)
            {
                foreach (string fieldPath in specialFieldDict.Keys)
                {
                    // The cached object is unboxed as a double before it is written into the range
                    // field.
                    if (specialFieldDict[fieldPath] == SpeicalType.MonteUHF && specialValueCache.ContainsKey(fieldPath))
                    {
                        (desDoc.Root.GetField(fieldPath) as IRangeField).Value = (double)specialValueCache[fieldPath];
                    }
                }
            }
        }

        private void HandleInValidFields(IDLDocument doc, IDictionary<string, SpeicalType> specialFieldDict, IDictionary<string, object> invalidValueCache)
        {
            // Only nodes the document reports as invalid after the copy are candidates, so an
            // Invalid field that copied validly keeps its new value.
            IList<INode> invalidNodeList = doc.GetInvalidNodeList();
            foreach (INode invalidNode in invalidNodeList)
            {
                string path = invalidNode.FullName;
                if (invalidValueCache.ContainsKey(path))
                {
                    // Restricted to the Invalid kind; cached MonteUHF values are left for
                    // HandleMonteUHFFrequency.
                    if (specialFieldDict.ContainsKey(path) && specialFieldDict[path] == SpeicalType.Invalid)
                    {
                        IField f = invalidNode as IField;
                        if (f != null)
                        {
                            f.SetValue(VKEY, invalidValueCache[path]);
                        }
                    }
                }
            }
        }

        private void HandleZeonFields(IDLDocument doc, IDictionary<string, SpeicalType> specialFieldDict, IDictionary<string, object> invalidValueCache)
        {
            // The restores are made while IsInCopyMode is set. The flag is set to false
            // afterwards, not returned to its earlier value.
            doc.IsInCopyMode = true;

            foreach (string fieldPath in specialFieldDict.Keys)
            {
                if (specialFieldDict[fieldPath] == SpeicalType.Zeon && invalidValueCache.ContainsKey(fieldPath))
                {
                    OneZeonRestore(doc, fieldPath, invalidValueCache[fieldPath].ToString());
                }
            }

            doc.IsInCopyMode = false;
        }

        private void OneZeonRestore(IDLDocument doc, string fieldPath, string strCache)
        {
            // Despite its name, mniSource holds the destination's post-copy composite, while
            // strCache is the pre-copy one.
            string mniSource = GetCompositeMNI(doc, fieldPath);
            bool isZeonSource = strCache.Equals(ZEON_COMPISTE_MNI, StringComparison.OrdinalIgnoreCase);
            bool isZeonDest = mniSource.Equals(ZEON_COMPISTE_MNI, StringComparison.OrdinalIgnoreCase);

            // The pre-copy pair is written back only when exactly one side equals
            // ZEON_COMPISTE_MNI. For example, cached "12-3" with a current value equal to the
            // constant restores mcc 12 and mnc 3; if neither side matches, the copied pair stays.
            if (isZeonSource != isZeonDest)
            {
                // Splitting "12-3" on '-' yields "12" and "3", which are converted to the doubles
                // written into mcc and mnc.
                string[] vlaues = strCache.Split("-".ToCharArray());
                IRangeField mcc = doc.Root.GetField(string.Format("{0}{1}", fieldPath, MCC)) as IRangeField;
                IRangeField mnc = doc.Root.GetField(string.Format("{0}{1}", fieldPath, MNC)) as IRangeField;
                mcc.Value = Convert.ToDouble(vlaues[0]);
                mnc.Value = Convert.ToDouble(vlaues[1]);
            }
        }
    }
}
