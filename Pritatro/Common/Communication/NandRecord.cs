using System;
using System.IO;
using Tetra.Comm.Interfaces;

namespace Pritatro.Common.Communication
{
    /// <summary>
    /// Tells NAND raw data apart from flash images: an S-record file of NAND raw data names
    /// CommConstants.MEM_REGION_NAND_RAW_DATA in its header (S0) record.
    /// </summary>
    public class NandRecord
    {
        /// <summary>True when the S-record holds NAND raw data.</summary>
        public bool IsNandRawData(SRecord record)
        {
            return record != null && record.Signature != null
                && record.Signature.IndexOf(CommConstants.MEM_REGION_NAND_RAW_DATA, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>True when the S-record file holds NAND raw data.</summary>
        public bool IsNandRawData(string srecordFile)
        {
            if (string.IsNullOrEmpty(srecordFile) || !File.Exists(srecordFile))
            {
                return false;
            }
            SRecord record = new SRecord();
            record.LoadFromFile(srecordFile);
            return IsNandRawData(record);
        }
    }
}
