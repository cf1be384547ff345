using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.Comm.Utility
{
    /// <summary>
    /// Model- and hardware-dependent facts of the communication layer: flash pack support, the
    /// release ID layout and location, hardware id records, CPU types, memory maps, platform
    /// families and the identity of attached radios.
    /// </summary>
    public static partial class CommUtil
    {
        /// <summary>
        /// Address in a firmware image of the 4-byte pointer to the release ID (the word after
        /// the 64-byte image header).
        /// </summary>
        public const uint RELEASE_ID_POINTER_ADDRESS = 0x40;

        #region Flash packs
        /// <summary>Whether radios of this model type take flash packs (the model's FlashPackSupport).</summary>
        public static bool CheckFPExisting(uint modelType)
        {
            return SupportsFP(ModelHandlerFactorySingleton.GetInstance().GetModel((int)modelType));
        }

        /// <summary>Whether radios of this model (common model number) take flash packs.</summary>
        public static bool CheckFPExisting(string commonModelNumber)
        {
            return !string.IsNullOrEmpty(commonModelNumber) && SupportsFP(FindModel(commonModelNumber));
        }

        /// <summary>Whether radios of this model number with this codeplug version take flash packs.</summary>
        public static bool CheckFPExisting(string modelNumber, string cpVersion)
        {
            if (string.IsNullOrEmpty(modelNumber) || string.IsNullOrEmpty(cpVersion)) return false;
            return SupportsFP(FindModel(modelNumber));
        }

        /// <summary>
        /// Layout of the release ID: none for codeplug version 0 or an unknown model, the block with
        /// a flash pack area for models with flash packs, the short block otherwise.
        /// </summary>
        public static ReleaseIDType GetReleaseIDType(uint cpVer, string uniqueModelNumber)
        {
            IModel model = FindModel(uniqueModelNumber);
            if (cpVer == 0 || model == null) return ReleaseIDType.LEGACY;
            return SupportsFP(model) ? ReleaseIDType.BMPWithInformation : ReleaseIDType.WithoutFPInformation;
        }

        /// <summary>As above, the codeplug version given in hex ("1A0").</summary>
        public static ReleaseIDType GetReleaseIDType(string cpVer, string uniqueModelNumber)
        {
            uint version;
            if (!uint.TryParse(cpVer, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out version)) return ReleaseIDType.Invalid;
            return GetReleaseIDType(version, uniqueModelNumber);
        }

        /// <summary>As below, the codeplug version as a number.</summary>
        public static uint GetReleaseIDPointer(uint cpVer, string uniqueModelNumber)
        {
            return GetReleaseIDPointer(cpVer.ToString("X", CultureInfo.InvariantCulture), uniqueModelNumber);
        }

        /// <summary>Address of the release ID pointer in the firmware of this version and model.</summary>
        public static uint GetReleaseIDPointer(string cpVer, string uniqueModelNumber)
        {
            return RELEASE_ID_POINTER_ADDRESS;
        }
        #endregion

        #region Hardware and platforms
        /// <summary>The configured record of a hardware id, or null.</summary>
        public static HwIDRecord GetHwIDConfig(uint hwID)
        {
            return CommConfigManager.Instance.HwIDTable.RecordsList.Find(r => r.HwID == hwID);
        }

        /// <summary>Gemstone-platform models (product lines Freon, BFON and RFON) keep their flash packs in slots.</summary>
        public static bool IsGemstonePlatform(IModel model)
        {
            if (model == null || string.IsNullOrEmpty(model.ProductLine)) return false;
            ProductName line;
            return Enum.TryParse(model.ProductLine, true, out line)
                && (line == ProductName.Freon || line == ProductName.BFON || line == ProductName.RFON);
        }
        #endregion

        #region Flash
        /// <summary>The configured flash chip of this vendor and flash id, or null.</summary>
        public static FlashTypeRecord GetRadioFlashTypeConfig(uint vendorID, uint flashID)
        {
            return CommConfigManager.Instance.FlashTypeConfigTable.RecordsList.Find(r => r.VendorID == vendorID && r.FlashID == flashID);
        }

        /// <summary>
        /// The flash range of a radio: it starts at its CPU type's flash start and is as long as its
        /// flash chip. False when either is not configured.
        /// </summary>
        public static bool GetFlashAttributes(IRadio radio, out FlashAttribute flashAttribute)
        {
            flashAttribute = null;
            CPUTypeConfigRecord cpuType = GetCpuTypeConfig(radio.HwID);
            uint vendorID, flashID;
            radio.GetFlashType(out vendorID, out flashID);
            FlashTypeRecord flashType = GetRadioFlashTypeConfig(vendorID, flashID);
            if (cpuType == null || flashType == null || flashType.Size == 0)
            {
                return false;
            }
            flashAttribute = new FlashAttribute { startAddr = cpuType.StartAddress, lastAddr = cpuType.StartAddress + flashType.Size - 1 };
            return true;
        }
        #endregion

        #region CPU types and memory maps
        /// <summary>The CPU type record of a hardware id (or of its base hardware id), or null.</summary>
        public static CPUTypeConfigRecord GetCpuTypeConfig(uint hwID)
        {
            List<CPUTypeConfigRecord> records = CommConfigManager.Instance.CpuTypeConfigTable.RecordsList;
            CPUTypeConfigRecord record = records.Find(r => r.ContainsHwID(hwID));
            HwIDRecord hwIDRecord = GetHwIDConfig(hwID);
            if (record == null && hwIDRecord != null && hwIDRecord.BaseHwID != hwID)
            {
                record = records.Find(r => r.ContainsHwID(hwIDRecord.BaseHwID));
            }
            return record;
        }

        /// <summary>
        /// Sets <paramref name="cpuType"/> to the CPU type whose PlatformList holds the platform
        /// number (compared as numbers, so "07" matches "7"); false, leaving it unchanged, when none does.
        /// </summary>
        public static bool GetCpuTypeByPlatformNumber(string platformNumber, ref CPUType cpuType)
        {
            int number;
            if (!int.TryParse(platformNumber, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return false;
            }
            foreach (CPUTypeConfigRecord record in CommConfigManager.Instance.CpuTypeConfigTable.RecordsList)
            {
                foreach (string item in (record.PlatformList ?? string.Empty).Split(','))
                {
                    int platform;
                    if (int.TryParse(item.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out platform) && platform == number)
                    {
                        cpuType = record.CPUType;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>The first hardware id built on a CPU type, 0 when none is configured.</summary>
        public static uint GetOneHwIDByCPUType(CPUType cpuType)
        {
            CPUTypeConfigRecord record = CommConfigManager.Instance.CpuTypeConfigTable.RecordsList.Find(r => r.CPUType == cpuType);
            uint hwID = 0;
            string first = record == null ? null : (record.HwIDList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
            if (first != null)
            {
                uint.TryParse(first.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out hwID);
            }
            return hwID;
        }

        /// <summary>The byte order of a CPU type given by name; an unknown type throws UNKNOWN_ENDIEN.</summary>
        public static ByteOrder GetByteOrderByCpuType(string cpuType)
        {
            CPUTypeConfigRecord record = CommConfigManager.Instance.CpuTypeConfigTable.RecordsList.Find(
                r => string.Equals(r.CPUType.ToString(), cpuType, StringComparison.OrdinalIgnoreCase));
            if (record == null)
            {
                throw new CCustomException(CommRC.UNKNOWN_ENDIEN.ToString(), "Unknown CPU type: " + cpuType);
            }
            return record.ByteOrder;
        }

        /// <summary>
        /// The memory map record of a model (unique model number or a group holding it) and codeplug
        /// version; a null version matches any. Null when none is configured.
        /// </summary>
        public static MemMapVersionMapRecord GetMemMapVersionMapRecord(string cpVersion, string uniqueModelNumber)
        {
            IModelHanlder handler = ModelHandlerFactorySingleton.GetInstance();
            return CommConfigManager.Instance.MemMapVersionMapTable.RecordsList.Find(
                r => handler.InModelList(uniqueModelNumber, r.ModelList)
                    && (cpVersion == null || handler.InVersionRange(cpVersion, r.CPVersionRange)));
        }

        /// <summary>The memory map with this id, or null.</summary>
        public static MemMapRecord GetMemMapConfig(string memMapID)
        {
            return CommConfigManager.Instance.MemMapTable.RecordsList.Find(r => r.MemMapID == memMapID);
        }
        #endregion

        #region Radio families
        /// <summary>Radios of the Frodo product line.</summary>
        public static bool IsFrodoRadio(IRadio radio)
        {
            IModel model = radio == null ? null : radio.ModelInfo;
            return model != null && string.Equals(model.ProductLine, ProductName.Frodo.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Radios whose hardware id is of the Gemstone family (Gemstone, GemstoneX, Vega): they keep flash packs in slots.</summary>
        public static bool IsGemstoneBMPRadio(IRadio radio)
        {
            HwIDRecord record = radio == null ? null : GetHwIDConfig(radio.HwID);
            return record != null && (record.ProductType == GemstoneRadioType.Gemstone
                || record.ProductType == GemstoneRadioType.GemstoneX || record.ProductType == GemstoneRadioType.Vega);
        }
        #endregion

        #region Radio identity
        /// <summary>
        /// The unique model number of a radio from its model number and home MCC (the MCC picks a
        /// regional variant); the model number itself when the model database does not know it.
        /// </summary>
        public static string ComposeCommonModelNumber(string modelNumber, uint homeMcc)
        {
            IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(modelNumber, MCCConverter.ToString(MCCConverter.DecrypteHomeMcc(homeMcc)));
            return model != null && !string.IsNullOrEmpty(model.UniqueModelNumber) ? model.UniqueModelNumber : modelNumber;
        }

        /// <summary>
        /// A stable stand-in CPU ID for an interface known only by its physical location (raw PnP
        /// messages, flashstrap radios): the first 8 bytes of the location's MD5, as 16 hex digits.
        /// </summary>
        public static string GenerateFakeCpuId(string physicalLocation)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(physicalLocation ?? string.Empty));
                return BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty);
            }
        }

        /// <summary>The other interfaces of the radio with this CPU ID (same UniqueLocation); null when it is unknown.</summary>
        public static List<CpsDeviceInfoEventArgs> GetAllPartnersInfo(string cpuId)
        {
            CpsDeviceInfoEventArgs self = DeviceManagerSingleton.Instance.GetDeviceInfo(cpuId);
            if (self == null || string.IsNullOrEmpty(self.UniqueLocation))
            {
                return null;
            }
            return DeviceManagerSingleton.Instance.GetDeviceInfoList().FindAll(
                it => it.CpuID != cpuId && string.Equals(it.UniqueLocation, self.UniqueLocation, StringComparison.OrdinalIgnoreCase));
        }
        #endregion

        #region Private
        private static IModel FindModel(string modelNumber)
        {
            int modelType;
            IModelHanlder handler = ModelHandlerFactorySingleton.GetInstance();
            return int.TryParse(modelNumber, out modelType) ? handler.GetModel(modelType) : handler.GetModel(modelNumber, null);
        }

        private static bool SupportsFP(IModel model)
        {
            if (model == null || string.IsNullOrEmpty(model.FlashPackSupport)) return false;
            string value = model.FlashPackSupport.Trim().ToLowerInvariant();
            return value != "false" && value != "0" && value != "no" && value != "none";
        }
        #endregion
    }
}
