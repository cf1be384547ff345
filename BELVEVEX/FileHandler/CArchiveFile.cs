/*
 * Reads and writes codeplug archives kept as XML. ReadArchiveFile loads the root attributes into a
 * header dictionary and decodes each base64 Item into a name and bytes pair. IoControl answers
 * queries by code: some come straight from the header, and the root_data fields come from a
 * document that is unpacked lazily from the CodePlug item, using the services for the archive's
 * version and model. Setting a field packs the whole document again and puts the new image first
 * in the item list. The static Write builds a new archive and replaces the target through a
 * temporary file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.FileHandler
{
    /// <summary>
    /// The codeplug archive in its plain form: an XML file, root CodeplugArchive with the attributes
    /// model, version, appImage and protected, and an Item element (name, bytes in base64) per item;
    /// the item "CodePlug" holds the packed codeplug image, "LLP" the language pack, others the audio files.
    /// </summary>
    public class CArchiveFile : IArchiveFile
    {
        #region Constants
        public const string CodeplugItem = "CodePlug";
        public const string LlpItem = "LLP";
        private const string RootPath = "/cp_all_t/cp_root_block/root_data/";
        #endregion

        private readonly Dictionary<string, string> header = new Dictionary<string, string>(StringComparer.Ordinal);
        private List<KeyValuePair<string, byte[]>> items = new List<KeyValuePair<string, byte[]>>();
        private IDLDocument document;

        #region Reading
        public bool ReadArchiveFile(string path, ref List<KeyValuePair<string, byte[]>> contents)
        {
            // Load returns null when the file is missing, is not well-formed XML or has another
            // root element, so each of these fails the read before the state of the last read is
            // touched.
            XmlElement root = Load(path);
            if (root == null)
            {
                return false;
            }
            header.Clear();
            foreach (XmlAttribute a in root.Attributes)
            {
                header[a.LocalName] = a.Value;
            }
            // Items keep their file order and duplicate names stay; a malformed base64 body makes
            // Convert.FromBase64String throw.
            items = root.SelectNodes("Item").Cast<XmlElement>()
                .Select(e => new KeyValuePair<string, byte[]>(e.GetAttribute("name"), Convert.FromBase64String(e.InnerText.Trim()))).ToList();
            // The cached document belongs to the previous image, so it is dropped and Document
            // unpacks the new image on the next field query.
            document = null;
            // The caller gets its own list, so adding or removing entries there leaves the
            // archive's items unchanged, though the byte arrays are shared.
            contents = items.ToList();
            return true;
        }

        public bool IsCPAuthenticationProtected(string path)
        {
            XmlElement root = Load(path);
            // Only the exact value "1" counts as protected; a missing attribute reads as an empty
            // string and gives false.
            return root != null && root.GetAttribute("protected") == "1";
        }

        /// <summary>The model, codeplug version and codeplug image of the archive read last.</summary>
        public string Model { get { return Header("model"); } }
        public string Version { get { return Header("version"); } }
        public string AppImage { get { return Header("appImage"); } }
        public byte[] CodeplugImage
        {
            // Takes the first CodePlug item, or null when there is none; a null image keeps
            // Document from unpacking anything.
            get { return items.Where(i => i.Key == CodeplugItem).Select(i => i.Value).FirstOrDefault(); }
        }

        private string Header(string name)
        {
            string v;
            // Absent header values read as an empty string, so Model, Version, AppImage and
            // ToString never see null.
            return header.TryGetValue(name, out v) ? v : string.Empty;
        }

        private static XmlElement Load(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            var xml = new XmlDocument();
            try
            {
                xml.Load(path);
            }
            catch (XmlException)
            {
                return null;
            }
            return xml.DocumentElement != null && xml.DocumentElement.LocalName == "CodeplugArchive" ? xml.DocumentElement : null;
        }
        #endregion

        #region Queries
        /// <summary>
        /// Unknown codes return false and leave value as it was. Header codes always succeed, and
        /// with set true they change only the in-memory header, not the file. Field codes depend on
        /// the codeplug image.
        /// </summary>
        public bool IoControl(string code, ref string value, bool set = false)
        {
            switch (code)
            {
                case "QUERYRADIOCODEPLUGVERSION": return HeaderValue("version", ref value, set);
                case "ModelNumber": return HeaderValue("model", ref value, set);
                case "QUIRYRADIOAPPIMAGE": return HeaderValue("appImage", ref value, set);
                case "PROTECTION_STATUS": return HeaderValue("protected", ref value, set);
                case "QUERYRADIOSERIALNUMBER": return FieldValue("serial_num", ref value, set);
                case "QUERYRADIOTERMINALID": return FieldValue("tetra_equip_id", ref value, set);
                case "QUERYRADIOISSI": return FieldValue("issi", ref value, set);
                case "HomeMcc": return FieldValue("home_mcc", ref value, set);
                default: return false;
            }
        }

        private bool HeaderValue(string name, ref string value, bool set)
        {
            if (set)
            {
                // A null value is stored as an empty string, which keeps the rule that header
                // values are never null.
                header[name] = value ?? string.Empty;
            }
            else
            {
                value = Header(name);
            }
            return true;
        }

        /// <summary>Reads (or writes) a field of root_data in the archive's codeplug.</summary>
        private bool FieldValue(string name, ref string value, bool set)
        {
            IDLDocument doc = Document();
            // For example, home_mcc gives the path /cp_all_t/cp_root_block/root_data/home_mcc.
            IField field = doc == null ? null : doc.Root.GetField(RootPath + name);
            if (field == null)
            {
                // With no codeplug item or no such field, the value is cleared and the query
                // fails, even when setting.
                value = string.Empty;
                return false;
            }
            if (set)
            {
                // The text goes in through the field's StrValue, then the whole document is packed
                // again with services chosen by the header's version and model.
                field.StrValue = value;
                byte[] image = null;
                using (ICPServices services = CPServiceFactory.CreateCPServices(Version, Model))
                {
                    services.PackData(ref image, doc);
                }
                // Every CodePlug item is replaced by the single new image, placed first in the
                // list.
                items.RemoveAll(i => i.Key == CodeplugItem);
                items.Insert(0, new KeyValuePair<string, byte[]>(CodeplugItem, image));
            }
            else
            {
                value = field.StrValue;
            }
            return true;
        }

        private IDLDocument Document()
        {
            // The document is unpacked once per archive read and then reused, so values set
            // through IoControl build up in it across calls.
            if (document == null && CodeplugImage != null)
            {
                document = DLDocumentFactory.CreateDLDocument();
                using (ICPServices services = CPServiceFactory.CreateCPServices(Version, Model))
                {
                    services.UnpackData(CodeplugImage, document, false);
                }
            }
            return document;
        }
        #endregion

        #region Writing
        /// <summary>Writes an archive: the header values and the items (the codeplug image first).</summary>
        public static void Write(string path, string model, string version, string appImage, bool isProtected, IEnumerable<KeyValuePair<string, byte[]>> archiveItems)
        {
            var xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = xml.CreateElement("CodeplugArchive");
            xml.AppendChild(root);
            root.SetAttribute("model", model ?? string.Empty);
            root.SetAttribute("version", version ?? string.Empty);
            root.SetAttribute("appImage", appImage ?? string.Empty);
            root.SetAttribute("protected", isProtected ? "1" : "0");
            foreach (KeyValuePair<string, byte[]> item in archiveItems)
            {
                XmlElement e = xml.CreateElement("Item");
                e.SetAttribute("name", item.Key);
                // A null item body is written as an empty element.
                e.InnerText = Convert.ToBase64String(item.Value ?? new byte[0]);
                root.AppendChild(e);
            }
            // Saving to a temporary file first leaves any existing archive in place until the new
            // XML has been fully written.
            string temp = path + ".tmp";
            xml.Save(temp);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            File.Move(temp, path);
        }

        #endregion

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} {1}", Model, Version);
        }
    }
}
