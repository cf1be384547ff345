using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.CP;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// An ADD whose file also carries MBC table lines. The ADD part and the MBC part are written to
    /// separate tables.
    /// </summary>
    public class AccessoryDeviceDescriptorWithMbc : AccessoryDeviceDescriptor
    {
        public MbcRecord MbcRecord
        {
            get { return _mbcRecord; }
        }

        public MbcRecordHandler MbcHandler
        {
            get { return _mbcHandler; }
            set { _mbcHandler = value; }
        }

        /// <summary>
        /// New ADDWithMbc with MBC Id, AddTableIndex and MbcTableIndex specified for Codeplug
        /// </summary>
        /// <param name="mbcIdValue">The MBC_ID field value in ADD_Table</param>
        /// <param name="addTableIndex">The ADDTable row index</param>
        /// <param name="mbcTableIndex">The MBCTable row index</param>
        public AccessoryDeviceDescriptorWithMbc(int mbcIdValue, int addTableIndex, int mbcTableIndex)
        {
            IndexOfPlace = addTableIndex;
            ADDType = ADDTypeEnum.FROM_CODEPLUG;
            // Codeplug-based instances have no content. The base WriteToCodeplug returns false for
            // them before the MBC part is reached.
            _mbcRecord = new MbcRecord(mbcIdValue, mbcTableIndex);
        }

        /// <summary>
        /// New ADDWithMbc to load from file
        /// </summary>
        /// <param name="mbcIdValue">The MBC_ID field value in ADD_Table</param>
        /// <param name="inputContent">File content (ADD and MBC groupped)</param>
        public AccessoryDeviceDescriptorWithMbc(int mbcIdValue, string inputContent)
        {
            string mbcContent = "";
            string addContent = "";

            // MBC lines are taken out of the ADD content because VerifyADDContents rejects lines
            // outside ADD_table.
            SplitADDContentWithMbc(inputContent, out mbcContent, out addContent);

            _mbcContents = mbcContent;
            ADDContents = addContent;
            IndexOfPlace = -1;
            ADDType = ADDTypeEnum.FROM_FILE;
            _mbcRecord = new MbcRecord(mbcIdValue);
        }

        public override bool WriteToCodeplug(IDLDocument doc, TetraCodeplug tetraCodeplug, int tableIndex, List<int> lstEmptyIndex)
        {
            // The MBC part is written only after the ADD part succeeds. An ADD with no MBC lines
            // counts as done.
            if (base.WriteToCodeplug(doc, tetraCodeplug, tableIndex, lstEmptyIndex))
            {
                if (_mbcContents.Length <= 0)
                {
                    return true;
                }

                // A negative row means PrepareADDWithMbcListForImport found no match. A free MBC
                // row is then taken and removed from the handler so it is not reused, which
                // requires MbcHandler to be set.
                int mbcTableIndex = _mbcRecord.TableIndex;
                if (mbcTableIndex < 0)
                {
                    mbcTableIndex = _mbcHandler.GetFirstEmptyIndexInMbcTable();
                    _mbcHandler.RemoveFirstEmptyIndexInMbcTable();
                }
                return WriteCpvToCodeplugTablePath(doc, tetraCodeplug, _mbcContents, mbcTableIndex, "/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy");
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gives each import ADD the MBC row of the codeplug ADD with the same model number, so
        /// that row is reused rather than a free one. Returns the number of matching pairs.
        /// Matching is exact and case-sensitive. Both branches give the same result: with
        /// duplicates, the last matching codeplug entry wins.
        /// </summary>
        public static int PrepareADDWithMbcListForImport(List<AccessoryDeviceDescriptorWithMbc> lstADDWithMbcForImport,
            List<AccessoryDeviceDescriptorWithMbc> lstADDWithMbcFromCodeplug)
        {
            int addListCount = lstADDWithMbcForImport.Count;
            int addWithMbcListImportCount = lstADDWithMbcFromCodeplug.Count;

            int matchedAddFromCodeplugCount = 0;

            if (addWithMbcListImportCount >= addListCount)
            {
                foreach (AccessoryDeviceDescriptorWithMbc addWithMbcInCp in lstADDWithMbcFromCodeplug)
                {
                    for (int i = 0; i < addListCount; i++)
                    {
                        if (addWithMbcInCp.ModelNumber.Equals(lstADDWithMbcForImport[i].ModelNumber))
                        {
                            lstADDWithMbcForImport[i]._mbcRecord.TableIndex = addWithMbcInCp._mbcRecord.TableIndex;
                            matchedAddFromCodeplugCount++;
                        }
                    }
                }
            }
            else
            {
                foreach (AccessoryDeviceDescriptorWithMbc addFromFile in lstADDWithMbcForImport)
                {
                    for (int i = 0; i < addWithMbcListImportCount; i++)
                    {
                        if (addFromFile.ModelNumber.Equals(lstADDWithMbcFromCodeplug[i].ModelNumber))
                        {
                            addFromFile._mbcRecord.TableIndex = lstADDWithMbcFromCodeplug[i]._mbcRecord.TableIndex;
                            matchedAddFromCodeplugCount++;
                        }
                    }
                }
            }

            return matchedAddFromCodeplugCount;
        }

        /// <summary>
        /// Filter ADD list out the list that contains ADD with MBC
        /// </summary>
        /// <param name="lstADD">ADD list want to filter out the ADDwithMBC</param>
        /// <returns></returns>
        public static List<AccessoryDeviceDescriptorWithMbc> GetListADDWithMbc(List<AccessoryDeviceDescriptor> lstADD)
        {
            List<AccessoryDeviceDescriptorWithMbc> lstAddWithMbc = new List<AccessoryDeviceDescriptorWithMbc>();

            // OfType skips nulls and plain descriptors and keeps list order.
            foreach (AccessoryDeviceDescriptorWithMbc addWithMbc in lstADD.OfType<AccessoryDeviceDescriptorWithMbc>())
            {
                lstAddWithMbc.Add(addWithMbc);
            }

            return lstAddWithMbc;
        }

        /// <summary>
        /// Check whether ADD list for import contains MBC, but codeplug does not support
        /// </summary>
        /// <param name="doc">The input codeplug</param>
        /// <param name="lstADDForImport">The ADD list for import</param>
        /// <returns></returns>
        public static bool FilesContainMbcButCodeplugNotSupportIt(IDLDocument doc, List<AccessoryDeviceDescriptor> lstADDForImport)
        {
            List<AccessoryDeviceDescriptorWithMbc> lstAddWithMbcForImport = GetListADDWithMbc(lstADDForImport);
            // True only when at least one import ADD has an mbc_id above 0 and the codeplug lacks
            // the MBC table.
            return (!MbcRecordHandler.CodeplugSupportsMbcTable(doc)) &&
                   lstAddWithMbcForImport != null && lstAddWithMbcForImport.Any();
        }

        /// <summary>
        /// Split the content into ADD content and MBC content
        /// </summary>
        /// <param name="inputContent">The input ADD content</param>
        /// <param name="mbcContent">The MBC part content, output</param>
        /// <param name="addContent">The ADD part content, output</param>
        private static void SplitADDContentWithMbc(string inputContent, out string mbcContent, out string addContent)
        {
            List<string> lstAllLines = inputContent.Split(new string[] { AccessoryDeviceDescriptorUtility.LineSeparator },
                System.StringSplitOptions.RemoveEmptyEntries).ToList();

            //Find mbc content in the lines
            List<string> lstMbcLines = lstAllLines.FindAll(delegate (string line)
            {
                // File lines use the dotted form without a leading '/', so the table path is
                // converted to match. Lines written with '/' would stay in the ADD part and fail
                // verification.
                return line.Contains("/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy".TrimStart('/').Replace('/', '.'));
            });
            // Line order is kept. The mbc_id line lies under ADD_table, so it stays in the ADD
            // part.
            mbcContent = string.Join(AccessoryDeviceDescriptorUtility.LineSeparator, lstMbcLines.ToArray());

            //Remove mbc lines
            lstAllLines.RemoveAll(delegate (string line)
            {
                return line.Contains("/cp_all_t/cp_dsp_block/dsp_data/audio_params/mbc_parameters_accy".TrimStart('/').Replace('/', '.'));
            });

            addContent = string.Join(AccessoryDeviceDescriptorUtility.LineSeparator, lstAllLines.ToArray());
        }

        #region Private members

        private readonly MbcRecord _mbcRecord;
        private readonly string _mbcContents;
        private MbcRecordHandler _mbcHandler;

        #endregion
    }
}
