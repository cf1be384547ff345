using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.Tetra.CP
{
    /// <summary>
    /// Codeplug value files (.cpv): a line per stored field, "<path with dots> <device value in hex>"
    /// (e.g. "cp_all_t.cp_root_block.root_data.issi 0012D687"), then an empty line and a trailer. The
    /// current format's trailer holds the codeplug version, the model and a SHA-256 hash of the value
    /// lines; the legacy format has no trailer (it is not signed).
    /// </summary>
    public class CpvHandler
    {
        #region Fields
        private const string TrailerHeader = "[CPV]";
        private const string VersionKey = "version=";
        private const string ModelKey = "model=";
        private const string HashKey = "hash=";
        private static readonly ILog Log = LogManager.GetLogger("CpvHandler");
        private readonly bool isLegacyFormat;
        private string beginNode;
        #endregion

        /// <param name="isLegacyFormat">True for the legacy (unsigned) format: exports carry no trailer and a file without hash is valid.</param>
        public CpvHandler(bool isLegacyFormat)
        {
            this.isLegacyFormat = isLegacyFormat;
        }

        #region Export
        /// <summary>
        /// Limits the export to the branch of a node; the path may lack the leading "/" and hold "[]" for
        /// a whole record set (a Lab tree path such as "cp_all_t/cp_call_block/fixed_struct/nam1_zone_list[]").
        /// </summary>
        public void SetBeginNode(string path)
        {
            beginNode = string.IsNullOrEmpty(path) ? null : "/" + path.Replace("[]", string.Empty).Trim('/');
        }

        /// <summary>Writes the device values of the document (below the begin node when one is set) to a .cpv file.</summary>
        public void ExportCPV(IDLDocument doc, string filePath)
        {
            List<string> lines = ExportBinValueMap(doc, false)
                .Select(p => p.Key.Substring(1).Replace('/', '.') + " " + ToHex(p.Value)).ToList();
            using (var writer = new StreamWriter(filePath, false, Encoding.ASCII))
            {
                foreach (string line in lines)
                {
                    writer.WriteLine(line);
                }
                if (!isLegacyFormat)
                {
                    writer.WriteLine();
                    writer.WriteLine(TrailerHeader);
                    writer.WriteLine(VersionKey + doc.RadioInfor.Version);
                    writer.WriteLine(ModelKey + doc.RadioInfor.Model);
                    writer.WriteLine(HashKey + Hash(lines));
                }
            }
        }

        /// <summary>
        /// The device value (as laid out in the image) of every stored field, by absolute path, below the
        /// begin node when one is set; with <paramref name="skipDefaultValues"/> fields at their default are left out.
        /// </summary>
        public Dictionary<string, byte[]> ExportBinValueMap(IDLDocument doc, bool skipDefaultValues)
        {
            var map = new Dictionary<string, byte[]>(StringComparer.Ordinal);
            DLNode start = (beginNode == null ? null : doc.Root.GetNode(beginNode) as DLNode) ?? (DLNode)doc.Root;
            foreach (DLField f in new[] { start }.Concat(start.Descendants()).OfType<DLField>())
            {
                byte[] bin = f.BinCPValue;
                if (bin == null)
                {
                    continue;
                }
                if (skipDefaultValues && bin.SequenceEqual(ImageCodec.Encode(f.Def, f.DefaultCPValue, f.Doc.BigEndian)))
                {
                    continue;
                }
                map[f.FullName] = bin;
            }
            return map;
        }
        #endregion

        #region Import
        /// <summary>
        /// True when every value line reads as "path hex" and there is at least one; a hash in the trailer
        /// must match the lines. The current format needs the trailer (version, model and hash).
        /// </summary>
        public bool IsValidCpv(string filePath)
        {
            try
            {
                Dictionary<string, string> trailer;
                List<string> lines = Read(filePath, out trailer);
                if (lines.Count == 0 || lines.Any(l => ParseLine(l) == null))
                {
                    return false;
                }
                string hash;
                if (trailer.TryGetValue(HashKey, out hash))
                {
                    return string.Equals(hash, Hash(lines), StringComparison.OrdinalIgnoreCase);
                }
                return isLegacyFormat;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "CPV file {0} is not readable", filePath);
                return false;
            }
        }

        /// <summary>
        /// Sets the device value of each field the file names (records a variable set lacks are added);
        /// lines naming fields the document does not hold, or of another size, are skipped.
        /// </summary>
        public void ImportCpv(IDLDocument doc, string filePath)
        {
            Dictionary<string, string> trailer;
            int skipped = 0;
            bool copyMode = doc.IsInCopyMode;
            // The file's values are taken as they stand, as a copy's are.
            doc.IsInCopyMode = true;
            try
            {
                foreach (KeyValuePair<string, byte[]> line in Read(filePath, out trailer).Select(ParseLine).Where(l => l != null).Select(l => l.Value))
                {
                    DLField field = FindOrAddField(doc.Root, "/" + line.Key.Replace('.', '/')) as DLField;
                    if (field == null || field.Def.Storage == StorageType.None || field.Def.ItemSize != line.Value.Length)
                    {
                        skipped++;
                        continue;
                    }
                    field.CPValue = ImageCodec.Decode(field.Def, line.Value, 0, field.Doc.BigEndian);
                }
            }
            finally
            {
                doc.IsInCopyMode = copyMode;
            }
            if (skipped > 0)
            {
                Log.Debug("CPV import of {0}: {1} lines skipped", filePath, skipped);
            }
        }

        private static IField FindOrAddField(INode root, string path)
        {
            IField field = root.GetField(path);
            if (field != null)
            {
                return field;
            }
            string prefix = string.Empty;
            foreach (string segment in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int open = segment.IndexOf('[');
                int index;
                if (open > 0 && int.TryParse(segment.Substring(open + 1, segment.Length - open - 2), NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
                {
                    DLRecSet set = root.GetNode(prefix + "/" + segment.Substring(0, open)) as DLRecSet;
                    while (set != null && set.TotalNum <= index && set.AddRecord())
                    {
                    }
                }
                prefix += "/" + segment;
            }
            return root.GetField(path);
        }
        #endregion

        #region File format
        /// <summary>The value lines (up to the first empty line) and the trailer's "key=" values.</summary>
        private static List<string> Read(string filePath, out Dictionary<string, string> trailer)
        {
            var lines = new List<string>();
            trailer = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            bool inTrailer = false;
            foreach (string raw in File.ReadAllLines(filePath))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                {
                    inTrailer = true;
                }
                else if (!inTrailer)
                {
                    lines.Add(line);
                }
                else
                {
                    foreach (string key in new[] { VersionKey, ModelKey, HashKey })
                    {
                        if (line.StartsWith(key, StringComparison.OrdinalIgnoreCase))
                        {
                            trailer[key] = line.Substring(key.Length);
                        }
                    }
                }
            }
            return lines;
        }

        private static KeyValuePair<string, byte[]>? ParseLine(string line)
        {
            int space = line.IndexOf(' ');
            if (space <= 0)
            {
                return null;
            }
            string hex = line.Substring(space + 1).Trim();
            if (hex.Length % 2 != 0)
            {
                return null;
            }
            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    return null;
                }
            }
            return new KeyValuePair<string, byte[]>(line.Substring(0, space), bytes);
        }

        private static string ToHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }

        private static string Hash(IEnumerable<string> lines)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return ToHex(sha.ComputeHash(Encoding.ASCII.GetBytes(string.Join("\n", lines))));
            }
        }
        #endregion
    }
}
