using System;
using Pritatro.Common.Communication.TetraUtility;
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

        #endregion
    }
}
