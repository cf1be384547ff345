using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra
{
    /// <summary>
    /// The communication configuration (flash pack names, hardware ids, CPU types, memory maps,
    /// the hardware ids of each model, flash chips and product groups), read once from
    /// CommConfig.xml beside the program; a missing file gives empty tables.
    /// </summary>
    [Serializable]
    [XmlRoot("CommConfig")]
    public class CommConfigManager
    {
        public const string ConfigFileName = "CommConfig.xml";

        private static readonly Lazy<CommConfigManager> _instance = new Lazy<CommConfigManager>(Load);

        public CommConfigManager()
        {
            FlashPackNamesTable = new CommConfigTable<FlashPackNamesRecord>();
            HwIDTable = new CommConfigTable<HwIDRecord>();
            CpuTypeConfigTable = new CommConfigTable<CPUTypeConfigRecord>();
            MemMapVersionMapTable = new CommConfigTable<MemMapVersionMapRecord>();
            MemMapTable = new CommConfigTable<MemMapRecord>();
            ModelHwIDMapConfigTable = new CommConfigTable<ModelHwIDMapRecord>();
            FlashTypeConfigTable = new CommConfigTable<FlashTypeRecord>();
            GroupInfoList = new List<TetraProductGroupInfo>();
            ModelInfoList = new List<TetraRadioModelInfo>();
        }

        public static CommConfigManager Instance
        {
            get { return _instance.Value; }
        }

        public CommConfigTable<FlashPackNamesRecord> FlashPackNamesTable { get; set; }

        public CommConfigTable<HwIDRecord> HwIDTable { get; set; }

        /// <summary>CPU types with their byte order, flash start and hardware ids.</summary>
        public CommConfigTable<CPUTypeConfigRecord> CpuTypeConfigTable { get; set; }

        /// <summary>Which memory map the models and codeplug versions use.</summary>
        public CommConfigTable<MemMapVersionMapRecord> MemMapVersionMapTable { get; set; }

        /// <summary>The memory maps by MemMapID.</summary>
        public CommConfigTable<MemMapRecord> MemMapTable { get; set; }

        /// <summary>The hardware ids of each model (unique model number).</summary>
        public CommConfigTable<ModelHwIDMapRecord> ModelHwIDMapConfigTable { get; set; }

        /// <summary>The flash chips with their sizes.</summary>
        public CommConfigTable<FlashTypeRecord> FlashTypeConfigTable { get; set; }

        /// <summary>The product groups and their model types.</summary>
        public List<TetraProductGroupInfo> GroupInfoList { get; set; }

        /// <summary>The product lines with the platform ids of their firmware.</summary>
        public List<TetraRadioModelInfo> ModelInfoList { get; set; }

        private static CommConfigManager Load()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFileName);
            if (!File.Exists(path)) return new CommConfigManager();
            using (FileStream stream = File.OpenRead(path))
                return (CommConfigManager)new XmlSerializer(typeof(CommConfigManager)).Deserialize(stream);
        }
    }
}
