using System;
using System.Globalization;
using System.IO;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Records the identities of the codeplugs written to radios: one line per write in
    /// IDExport.csv of the log folder (time, model, codeplug version, CPU id, serial number,
    /// TEI).
    /// </summary>
    public class IDExporterSingleton
    {
        /// <summary>File name of the export, in LogManager.LogDirectory.</summary>
        public const string ExportFileName = "IDExport.csv";

        private const string RootData = "/cp_all_t/cp_root_block/root_data/";

        private static readonly IDExporterSingleton _instance = new IDExporterSingleton();
        private readonly object _lock = new object();

        public static IDExporterSingleton Instance
        {
            get { return _instance; }
        }

        private IDExporterSingleton()
        {
        }

        /// <summary>Path of the export file.</summary>
        public string ExportFile
        {
            get { return Path.Combine(LogManager.LogDirectory, ExportFileName); }
        }

        /// <summary>Appends the identity of the written codeplug.</summary>
        public void Log(IDLDocument doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }
            string line = string.Join(",", new[]
            {
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                doc.RadioInfor != null ? doc.RadioInfor.Model : string.Empty,
                doc.RadioInfor != null ? doc.RadioInfor.Version : string.Empty,
                Field(doc, "cpu_id"),
                Field(doc, "serial_num"),
                Field(doc, "tetra_equip_id"),
            });
            lock (_lock)
            {
                bool header = !File.Exists(ExportFile);
                Directory.CreateDirectory(Path.GetDirectoryName(ExportFile));
                using (StreamWriter writer = File.AppendText(ExportFile))
                {
                    if (header)
                    {
                        writer.WriteLine("Time,Model,CodeplugVersion,CpuId,SerialNumber,TEI");
                    }
                    writer.WriteLine(line);
                }
            }
        }

        private static string Field(IDLDocument doc, string name)
        {
            IField field = doc.Root == null ? null : doc.Root.GetField(RootData + name);
            return field == null ? string.Empty : (field.StrValue ?? string.Empty).Replace(',', ' ');
        }
    }
}
