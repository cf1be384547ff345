/*
 * Reads details from codeplug file names. GetCPVersion takes the hex version field. GetGroupName
 * takes the model name and looks up its sub-group in an embedded XML table.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Xml;
using System.Text.RegularExpressions;
using BELVEVEX.Controller;
using System.IO;

namespace Tetra.Functional.Basic
{
    class ExportUtil
    {
        public static string GetCPVersion(string cpFileName)
        {
            string version = string.Empty;
            // The greedy ".*" makes the group the four hex digits after the last '_' that is
            // followed by four hex digits. For example, "cpAB_12_0A1F.bin" gives "0A1F". Names
            // that do not start with lowercase "cp" give "".
            Regex matcher = new Regex(@"^cp.*_([A-Fa-f0-9]{4}).*$");
            Match match = matcher.Match(cpFileName);
            if (match.Success && match.Groups.Count == 2)
            {
                version = match.Groups[1].Value;
            }
            return version;
        }

        public static string GetGroupName(string cpFileName)
        {
            string groupName = string.Empty;
            int index = cpFileName.IndexOf('_');
            // The model is the text between position 2 and the first '_', so "cpXYZ_0A1F" gives
            // "XYZ". A name with no '_', or with '_' before position 2, makes Substring throw.
            string modelName = cpFileName.Substring(2, index - 2);
            // An unknown model leaves groupName null rather than empty.
            CPModelInfo.TryGetValue(modelName, out groupName);

            return groupName;
        }

        /// <summary>
        /// Rebuilt from the embedded resource on every access. If the resource is missing, the
        /// result is an empty map. Each Record's sub_group maps every child's text, and a model
        /// text that repeats makes Add throw.
        /// </summary>
        private static Dictionary<string, string> CPModelInfo
        {
            get
            {
                Dictionary<string, string> result = new Dictionary<string, string>();
                XmlDocument doc = new XmlDocument();
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Tetra.Functional.Basic.S19.cpModelInfo.xml");
                if (stream == null)
                {
                    return result;
                }
                doc.Load(stream);

                XmlNodeList recordList = doc.DocumentElement.SelectNodes("./Record");
                foreach (XmlElement record in recordList)
                {
                    string groupName = record.Attributes["sub_group"].Value;
                    foreach (XmlElement model in record.ChildNodes)
                    {
                        result.Add(model.InnerText, groupName);
                    }
                }

                return result;
            }
        }
    }
}
