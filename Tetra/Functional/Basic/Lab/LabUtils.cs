using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Basic.Contracts;
using Tetra.SdsOtap.Generator;

namespace Tetra.Functional.Basic.Lab
{
    /// <summary>
    /// Lab helpers for field-update files: checks of the dialog grids, the XFH document
    /// (Hotfix/Header/ModelVersion "model:range|…" and Cpv/Field path/value) and the SDS OTAP
    /// service files (.otap, Base64 payload) built from it, one per model and codeplug range.
    /// </summary>
    public static class LabUtils
    {
        /// <summary>A field value: one line of text.</summary>
        public const string MatchPatternFieldValueString = "^[^\\r\\n]+$";

        private const string PatternCodeplugRange = "^(\\d+)(-(\\d+))?$";
        private const string FieldElement = "Field";
        private const string PathAttribute = "path";
        private const string ValueAttribute = "value";

        /// <summary>True when the grid has a row and every row has a value in the column.</summary>
        public static bool VerifyGridViewData(DataGridView grid, DataGridViewColumn column)
        {
            return VerifyGridViewData(grid, column, null);
        }

        /// <summary>True when the grid has a row and every row's value (trimmed, lower case) matches the pattern.</summary>
        public static bool VerifyGridViewData(DataGridView grid, DataGridViewColumn column, string pattern)
        {
            int rows = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                rows++;
                object value = row.Cells[column.Index].Value;
                string text = value == null ? string.Empty : value.ToString().Trim().ToLowerInvariant();
                if (text.Length == 0 || (pattern != null && !Regex.IsMatch(text, pattern)))
                {
                    return false;
                }
            }
            return rows > 0;
        }

        /// <summary>True for "n" or "n-m" with n not above m.</summary>
        public static bool VerifyCpValue(string cpRange)
        {
            Match match = Regex.Match(cpRange ?? string.Empty, PatternCodeplugRange);
            if (!match.Success)
            {
                return false;
            }
            return !match.Groups[3].Success ||
                   ulong.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) <= ulong.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>The XFH document of the form's models, codeplug ranges and field values.</summary>
        public static XmlDocument GenerateXFHFile(IFieldUpdateForm form)
        {
            List<string> models = new List<string>();
            foreach (DataGridViewRow row in form.GridViewModels.Rows)
            {
                if (!row.IsNewRow)
                {
                    models.Add(new SDSRadioModel(Convert.ToString(row.Cells[form.ColumnModels.Index].Value, CultureInfo.InvariantCulture),
                        Convert.ToString(row.Cells[form.ColumnCpRange.Index].Value, CultureInfo.InvariantCulture).Trim()).ToString());
                }
            }

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(HotfixConsts.Hotfix);
            root.SetAttribute(HotfixConsts.Version, "1.0");
            doc.AppendChild(root);
            XmlElement header = doc.CreateElement(HotfixConsts.Header);
            root.AppendChild(header);
            AddText(header, HotfixConsts.ModelVersion, string.Join("|", models));
            AddText(header, HotfixConsts.Description, form.DescriptionTextBox == null ? string.Empty : form.DescriptionTextBox.Text);
            AddText(header, HotfixConsts.CreateDate, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            AddText(header, HotfixConsts.Creator, form.CreatorTextBox == null ? Environment.UserName : form.CreatorTextBox.Text);

            XmlElement cpv = doc.CreateElement(HotfixConsts.Cpv);
            root.AppendChild(cpv);
            foreach (DataGridViewRow row in form.GridViewFields.Rows)
            {
                if (!row.IsNewRow)
                {
                    XmlElement field = doc.CreateElement(FieldElement);
                    field.SetAttribute(PathAttribute, Convert.ToString(row.Cells[form.ColumnFields.Index].Value, CultureInfo.InvariantCulture).Trim());
                    field.SetAttribute(ValueAttribute, Convert.ToString(row.Cells[form.ColumnValues.Index].Value, CultureInfo.InvariantCulture));
                    cpv.AppendChild(field);
                }
            }
            return doc;
        }

        /// <summary>
        /// Writes "model_range.otap" into the folder for each model and range of the XFH, holding
        /// the Base64 payload of its fields; fails when there is no field or model, or the
        /// payload is larger than an SDS can carry.
        /// </summary>
        public static void CreatedSdsOtapFileBasedOnXfh(string outputPath, XmlDocument xfh)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            foreach (XmlElement field in xfh.DocumentElement.SelectNodes(HotfixConsts.Cpv + "/" + FieldElement))
            {
                fields.Add(new KeyValuePair<string, string>(field.GetAttribute(PathAttribute), field.GetAttribute(ValueAttribute)));
            }
            string[] modelVersionPairs = HotfixRadioInfo.ParseModelListAndCodeplugRange(xfh);
            if (fields.Count == 0 || modelVersionPairs.Length == 0)
            {
                throw new CCustomException("The XFH file holds no field or no model.");
            }
            string payload = PayloadGenerator.Instance.GeneratePayload(fields);
            int size = PayloadGenerator.Instance.CalculatePayloadSize(payload);
            if (size > SendOtapWindow.MaxPayloadSize)
            {
                throw new CCustomException(string.Format(CultureInfo.InvariantCulture, "The SDS payload has {0} bytes, more than {1}.", size, SendOtapWindow.MaxPayloadSize));
            }
            foreach (string pair in modelVersionPairs)
            {
                string name = Regex.Replace(pair.Trim(), "[^A-Za-z0-9\\-]+", "_");
                File.WriteAllText(Path.Combine(outputPath, name + ".otap"), payload, Encoding.ASCII);
            }
        }

        private static void AddText(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = text;
            parent.AppendChild(element);
        }
    }
}
