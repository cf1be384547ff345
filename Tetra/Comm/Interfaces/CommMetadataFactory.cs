using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.CPService.Interface;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Utility;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Communication facts of a model taken from the communication configuration (CommConfig.xml):
    /// the model's hardware ids give its CPU type, and the CPU type its byte order.
    /// </summary>
    public class CommMetadataFactory
    {
        #region Fields

        private static readonly CommMetadataFactory _instance = new CommMetadataFactory();

        #endregion

        #region Properties

        public static CommMetadataFactory Instance
        {
            get { return _instance; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The byte order of the radios of a model (unique model number): that of the CPU type of
        /// the first of its configured hardware ids that has one; Undefine when none is configured.
        /// </summary>
        public ByteOrder GetByteOrder(string uniqueModelNumber)
        {
            foreach (ModelHwIDMapRecord record in CommConfigManager.Instance.ModelHwIDMapConfigTable.RecordsList)
            {
                if (record.CommonModelNumber != uniqueModelNumber)
                {
                    continue;
                }
                foreach (string hwID in (record.HwIDList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    uint id;
                    CPUTypeConfigRecord cpuType = uint.TryParse(hwID.Trim(), out id) ? CommUtil.GetCpuTypeConfig(id) : null;
                    if (cpuType != null)
                    {
                        return cpuType.ByteOrder;
                    }
                }
            }
            return ByteOrder.Undefine;
        }

        /// <summary>
        /// Where and how the codeplug of this codeplug version and model (unique model number) lies in
        /// the flash: address and size of the Codeplug section of its memory map (left as given when no
        /// memory map is configured), the FDI layout (Ver5 for models that take flash packs, Ver2 for
        /// the others) and the byte order of its CPU type.
        /// </summary>
        public void GetCPParameters(string cpVersion, string uniqueModelNumber, ref uint address, ref uint size,
            ref FDIVersion fdiVersion, ref ByteOrder byteOrder)
        {
            MemMapVersionMapRecord versionMap = CommUtil.GetMemMapVersionMapRecord(cpVersion, uniqueModelNumber);
            MemMapRecord memMap = versionMap == null ? null : CommUtil.GetMemMapConfig(versionMap.MemMapID);
            List<MemMapUnit> units;
            if (memMap != null && memMap.MapDefinition.TryGetValue(CommConstants.MEM_MAP_CP_SECTION, out units) && units.Count > 0)
            {
                address = units[0].Address;
                size = units[0].Size;
            }
            fdiVersion = CommUtil.CheckFPExisting(uniqueModelNumber) ? FDIVersion.Ver5 : FDIVersion.Ver2;
            byteOrder = GetByteOrder(uniqueModelNumber);
        }

        #endregion
    }
}
