/*
 * Collects a header and rows in memory, then writes them on Save as a one-sheet SpreadsheetML 2003
 * workbook named Sheet1. AppendHeader replaces the header and AppendRow stores a copy of each row.
 * Save writes the bold "header" style, then the header row if there is one, then the rows in the
 * order they were added, with every cell typed as String.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Tetra.ProfileHandler
{
    /// <summary>A one-sheet table written as Excel XML (SpreadsheetML 2003): a bold header row, then the rows.</summary>
    public class ExcelXml
    {
        private const string SheetNs = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly List<string> header = new List<string>();
        private readonly List<List<string>> rows = new List<List<string>>();

        public void AppendHeader(IList<string> cells)
        {
            // Clearing first makes a second call replace the header rather than extend it.
            header.Clear();
            header.AddRange(cells);
        }

        /// <summary>Appends a copy of the cells, so the caller may reuse its list.</summary>
        public void AppendRow(IList<string> cells)
        {
            rows.Add(new List<string>(cells));
        }

        public void Save(TextWriter writer)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            // CloseOutput is left at its default of false, so disposing the XmlWriter flushes the
            // XML but leaves the caller's TextWriter open.
            using (XmlWriter xml = XmlWriter.Create(writer, settings))
            {
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("Workbook", SheetNs);
                // Declaring the ss prefix once on the root lets every later ss: attribute reuse
                // it.
                xml.WriteAttributeString("xmlns", "ss", null, SheetNs);
                xml.WriteStartElement("Styles", SheetNs);
                xml.WriteStartElement("Style", SheetNs);
                xml.WriteAttributeString("ss", "ID", SheetNs, "header");
                xml.WriteStartElement("Font", SheetNs);
                xml.WriteAttributeString("ss", "Bold", SheetNs, "1");
                // These three calls close Font, Style and Styles, in that order.
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteStartElement("Worksheet", SheetNs);
                xml.WriteAttributeString("ss", "Name", SheetNs, "Sheet1");
                xml.WriteStartElement("Table", SheetNs);
                // With an empty header no row is written, so the table starts with the data.
                if (header.Count > 0)
                {
                    WriteRow(xml, header, "header");
                }
                foreach (List<string> row in rows)
                {
                    WriteRow(xml, row, null);
                }
                // These three calls close Table, Worksheet and Workbook.
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
        }

        private static void WriteRow(XmlWriter xml, IEnumerable<string> cells, string style)
        {
            xml.WriteStartElement("Row", SheetNs);
            foreach (string cell in cells)
            {
                xml.WriteStartElement("Cell", SheetNs);
                // Only header cells pass a style; it names the "header" Style defined in Save.
                if (style != null)
                {
                    xml.WriteAttributeString("ss", "StyleID", SheetNs, style);
                }
                xml.WriteStartElement("Data", SheetNs);
                xml.WriteAttributeString("ss", "Type", SheetNs, "String");
                // A null cell is written as an empty Data element. WriteString escapes characters
                // such as '<' and '&'.
                xml.WriteString(cell ?? string.Empty);
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }
    }
}
