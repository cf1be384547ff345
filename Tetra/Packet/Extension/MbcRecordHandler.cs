/*
 * Reads the codeplug's mbc_parameters_accy table and tracks which rows are free, a row counting as
 * free when its id is 0. The constructor collects the free indexes once. Callers read the first
 * one with GetFirstEmptyIndexInMbcTable and then drop it with RemoveFirstEmptyIndexInMbcTable, so
 * the next call gives the next free row. The list is not rebuilt afterwards. Static helpers find a
 * row by id, report table size or presence, and clear an ADD entry's MBC row together with its
 * mbc_id link.
 */
using System.Collections.Generic;

namespace Tetra.Packet.Extension
{
    using DL = BELVEVEX.DL;

    public class MbcRecordHandler
    {
        readonly DL.Interface.IDLDocument _codeplugDocument;
        readonly DL.Interface.IRecSet _mbcTable;
        /// <summary>
        /// An empty list, never null, when the codeplug has no MBC table, because
        /// GetMbcEmptyRecords always returns a list.
        /// </summary>
        List<int> _listOfEmptyIndexesInMbcTable;

        /// <summary>
        /// Returns the live list, so changes made by callers affect what the first-index methods
        /// see.
        /// </summary>
        public List<int> ListOfMbcEmptyIndexes
        {
            get
            {
                return _listOfEmptyIndexesInMbcTable;
            }
        }

        public MbcRecordHandler(DL.Interface.IDLDocument document)
        {
            _codeplugDocument = document;
            _mbcTable = _codeplugDocument.Root.GetSet("/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy") as DL.Interface.IRecSet;
            _listOfEmptyIndexesInMbcTable = GetMbcEmptyRecords();
        }

        /// <summary>
        /// Returns -1 when no free row is left. For example, with free rows [2, 5] it returns 2,
        /// and after one Remove it returns 5.
        /// </summary>
        public int GetFirstEmptyIndexInMbcTable()
        {
            if (_listOfEmptyIndexesInMbcTable != null  && _listOfEmptyIndexesInMbcTable.Count > 0 )
            {
                return _listOfEmptyIndexesInMbcTable[0];
            }

            return -1;
        }
        
        public bool RemoveFirstEmptyIndexInMbcTable()
        {
            if (_listOfEmptyIndexesInMbcTable != null && _listOfEmptyIndexesInMbcTable.Count > 0)
            {
                _listOfEmptyIndexesInMbcTable.RemoveAt(0);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Scans the rows in order and returns the first row whose id equals mbcId, or -1. Rows
        /// whose id is not a range field are skipped. An mbcId of 0 finds the first free row.
        /// </summary>
        public static int GetIndexOfMbcIdInMbcTable(int mbcId, DL.Interface.IRecSet mbcTable)
        {
            for (var index = 0; index < mbcTable.TotalNum; index++)
            {
                var mbcIdField = mbcTable[index, "id"] as DL.Interface.IRangeField;
                if (mbcIdField != null && (int)mbcIdField.Value == mbcId)
                {
                    return index;
                }
            }
            
            return -1;
        }
        
        /// <summary>
        /// Returns the table's row count, or -1 when the codeplug has no MBC table.
        /// </summary>
        public static int GetMbcMaxNumber (DL.Interface.IDLDocument doc)
        {
            var mbcTable = doc.Root.GetSet("/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy") as DL.Interface.IRecSet;

            if (mbcTable != null)
            {
                return mbcTable.TotalNum;
            }

            return -1;
        }

        public static bool CodeplugSupportsMbcTable(DL.Interface.IDLDocument doc)
        {
            return doc.Root.GetSet("/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy") is DL.Interface.IRecSet;
        }

        public static void RemoveMBCTableIndexFromCodeplugByADDAgentIfNecessary(ADDAgent addAgent, DL.Interface.IDLDocument doc)
        {
            RemoveMBCTableIndexFromCodeplugIfNecessary(addAgent.MBCTableIndex, addAgent.ADDTableIndex, doc);
        }

        /// <summary>
        /// Does nothing for a negative mbcTableIndex, such as -1 from an MbcRecord with no
        /// position. Otherwise it sets every field of that MBC row to 0, including id, so the row
        /// counts as free again. It then zeroes the ADD entry's mbc_id. If the ADD table is
        /// missing, both steps are skipped.
        /// </summary>
        public static void RemoveMBCTableIndexFromCodeplugIfNecessary(int mbcTableIndex, int addTableIndex, DL.Interface.IDLDocument doc)
        {
            if (mbcTableIndex >= 0)
            {
                var hwDataRecordList = doc.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as DL.Interface.IRecSet;
                if (hwDataRecordList != null)
                {
                    // The ADD entry's mbc_id is fetched before the MBC row is cleared, and it is
                    // zeroed only if it is a range field.
                    var mbcId = hwDataRecordList[addTableIndex, "mbc_id"] as DL.Interface.IRangeField;
                    var mbcTable = doc.Root.GetSet("/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy") as DL.Interface.IRecSet;
                    if (mbcTable != null)
                    {
                        foreach (var fld in mbcTable[mbcTableIndex].FieldList)
                        {
                            fld.SetFieldValue(0);
                        }
                    }

                    if (mbcId != null)
                    {
                        mbcId.SetFieldValue(0);
                    }
                }
            }
        }
        
        List<int> GetMbcEmptyRecords()
        {
            var indexList = new List<int>();

            if (_mbcTable != null) 
            {
                for (int i = 0; i < _mbcTable.TotalNum; i++)
                {
                    if ((int)((_mbcTable[i, "id"] as DL.Interface.IRangeField).Value) == 0)
                    {
                        indexList.Add(i);
                    }
                }
            }

            return indexList;
        }

    }
}
