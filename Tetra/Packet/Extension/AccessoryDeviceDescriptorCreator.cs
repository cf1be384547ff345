using System.Linq;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
    public static class AccessoryDeviceDescriptorCreator
    {
        /// <summary>
        /// Create ADD object from file
        /// </summary>
        /// <param name="addContent">The input ADD content</param>
        /// <returns>ADD object should be created</returns>
        public static AccessoryDeviceDescriptor CreateSpecificAccessoryDeviceDescriptorObjectFromFile(string addContent)
        {
            // SingleOrDefault throws when more than one line contains "mbc_id". LoadAddFromFile
            // catches that and rejects the file.
            string mbcIdLine = addContent.Split(new string[] { AccessoryDeviceDescriptorUtility.LineSeparator },
                System.StringSplitOptions.RemoveEmptyEntries)
                .SingleOrDefault(line => line.Contains("mbc_id"));
            if (mbcIdLine != null)
            {
                // The value must be an integer followed by ';'. Otherwise this throws, and the
                // loaders turn the exception into null.
                int mbcId = int.Parse(AccessoryDeviceDescriptorUtility.GetValueFromFieldLine(mbcIdLine));
                //only create ADD with MBC when mbc_id is not 0
                if (mbcId > 0)
                {
                    return new AccessoryDeviceDescriptorWithMbc(mbcId, addContent);
                }
            }

            // A plain descriptor is returned when there is no mbc_id line or its value is 0 or
            // less. The whole content is then kept as ADD content.
            return new AccessoryDeviceDescriptor(addContent);
        }

        /// <summary>
        /// Create ADD object from Codeplug
        /// </summary>
        /// <param name="doc">The codeplug document</param>
        /// <param name="indexInAddTable">Index in ADD Table/s</param>
        /// <param name="addTable">Add Table</param>
        /// <returns></returns>
        public static AccessoryDeviceDescriptor CreateSpecificAccessoryDeviceDescriptorObjectFromCodeplug(
            IDLDocument doc, int indexInAddTable, IRecSet addTable)
        {
            //Get mbc table at the first place
            var mbcTable = doc.Root.GetSet(
                "/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy") as IRecSet;
            //Fetch mbc_id from ADDtable
            var mbcIdRange = addTable[indexInAddTable, "mbc_id"] as IRangeField;

            //mbcId == 0 means MBC does not attach to this ADD or MBC for this ADD is empty
            if (mbcTable != null && mbcIdRange.Value > 0)
            {
                // mbc_id is a value stored in the ADD row, not a row number. It is looked up to
                // find the MBC table row that holds it, and both are kept in the record.
                int mbcIdIndex = (int)mbcIdRange.Value;
                int indexInMbcTable = MbcRecordHandler.GetIndexOfMbcIdInMbcTable(mbcIdIndex, mbcTable);
                return new AccessoryDeviceDescriptorWithMbc(mbcIdIndex, indexInAddTable, indexInMbcTable);
            }
            //If there is no MBC, return a pure ADD
            return new AccessoryDeviceDescriptor();
        }
    }
}
