using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace BELVEVEX.DL
{
    /// <summary>
    /// A codeplug definition: the tree of sets, record sets and fields of one codeplug version for a
    /// list of models, read from a plain XML file (root element Codeplug, one Set child: cp_all_t).
    /// </summary>
    public class CodeplugDefinition
    {
        #region Properties
        /// <summary>The definition's root node (cp_all_t).</summary>
        public NodeDef Root { get; private set; }
        /// <summary>The codeplug version the definition describes, e.g. "7500".</summary>
        public string Version { get; private set; }
        /// <summary>The model types and group names the definition serves (comma-separated).</summary>
        public string Models { get; private set; }
        /// <summary>True when numbers are stored most significant byte first.</summary>
        public bool BigEndian { get; private set; }
        /// <summary>The file the definition was read from.</summary>
        public string FilePath { get; private set; }
        /// <summary>The class names of the codeplug service extensions (ICpServiceExt) to run with this definition.</summary>
        public IList<string> ServiceExtensions { get; private set; }
        /// <summary>Bytes of the whole codeplug image.</summary>
        public int ImageSize { get { return Root.Size; } }
        #endregion

        #region Loading
        /// <summary>Reads a definition file.</summary>
        public static CodeplugDefinition Load(string path)
        {
            var xml = new XmlDocument();
            xml.Load(path);
            CodeplugDefinition def = Load(xml);
            def.FilePath = path;
            return def;
        }

        /// <summary>Reads a definition from its XML.</summary>
        public static CodeplugDefinition Load(XmlDocument xml)
        {
            XmlElement top = xml.DocumentElement;
            if (top == null || top.LocalName != "Codeplug")
            {
                throw new FormatException("A codeplug definition needs the root element <Codeplug>");
            }
            XmlElement rootSet = top.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (rootSet == null)
            {
                throw new FormatException("The codeplug definition holds no node");
            }
            return new CodeplugDefinition
            {
                Version = top.GetAttribute("version"),
                Models = top.GetAttribute("models"),
                ServiceExtensions = top.GetAttribute("serviceExtensions").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList(),
                BigEndian = !string.Equals(top.GetAttribute("byteOrder"), "LittleEndian", StringComparison.OrdinalIgnoreCase),
                Root = NodeDef.Parse(rootSet, null)
            };
        }
        #endregion

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} ({1})", Version, Path.GetFileName(FilePath ?? string.Empty));
        }
    }
}
