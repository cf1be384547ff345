/*
 * Builds a reduced copy of a cpv file that holds only its sensitive fields. The field names come
 * from a SensitiveFields.xml metadata file, filtered by model and codeplug version.
 * PopulateSensitiveList loads them into the instance list SensitiveList, and
 * CreateNewCpvForSensitiveOnly calls it first and then copies every cpv line whose key starts with
 * one of those names. TempCpvPath picks where such a copy can be written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic
{
    public class SensitiveDataHelper
    {
        /// <summary>
        /// Uses the description|pattern form of a file dialog filter.
        /// </summary>
        public const string CPVFilterString = "cpv files (*.cpv) | *.cpv";
        private const string SensitiveConfigFileName = "SensitiveFields.xml";
        private const string XPathForSensitiveFields = @"SensitiveFields/Field";
        private const string XPathForName = "name";
        private const string XPathForRange = "range";
        private const string XPathForModel = "models";

        /// <summary>
        /// Shared by PopulateSensitiveList and CreateNewCpvForSensitiveOnly and refilled on each
        /// call, so an instance holds the names for the last model and version asked for.
        /// </summary>
        List<string> SensitiveList = new List<string>();

        /// <summary>
        /// The temp file that a cpv's sensitive-only copy is written to: the temp folder and the
        /// cpv's name, or a random name when the cpv itself lies in the temp folder, so that
        /// clearing the temp file never deletes the cpv.
        /// </summary>
        public static string TempCpvPath(string cpvFile)
        {
            string filePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(cpvFile));
            if (string.Equals(Path.GetFullPath(filePath), Path.GetFullPath(cpvFile), StringComparison.OrdinalIgnoreCase))
            {
                filePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + Path.GetExtension(cpvFile));
            }
            return filePath;
        }

        public bool CreateNewCpvForSensitiveOnly(string CpVer, string ModelType, string fullCpvFile, string sensitiveFile)
        {
            if (!File.Exists(fullCpvFile))
            {
                return false;
            }
          
            // The list is loaded only after the cpv is found, and an empty list stops the method
            // before the output file is created.
            PopulateSensitiveList(CpVer, ModelType);

            if (SensitiveList.Count < 1)
            {
                return false;    
            }
            
            StreamWriter sw = null;
            StreamReader sr = null;
            try
            {
                bool contains = false;
                // CreateText creates or overwrites the output, so once this line runs the file
                // exists even when false is returned because no line matched.
                sw = File.CreateText(sensitiveFile);
                sr = new StreamReader(fullCpvFile);
                string str = sr.ReadLine();

                int inx = -1;
                while (str != null)
                {
                    // A line counts only when it has a space after at least one character, and the
                    // text before that first space is its key, e.g. "A.B.C 5" has key "A.B.C",
                    // which matches a listed "A.B" by prefix; lines with no space or a leading
                    // space are skipped.
                    if ((inx = str.IndexOf(' ')) > 0)
                    {
                        foreach (string s in SensitiveList)
                        {
                            if (str.Substring(0, inx).StartsWith(s, StringComparison.Ordinal))
                            {
                                // The first matching name is enough; break stops checking further
                                // names, so each line is written at most once.
                                contains = true;
                                sw.WriteLine(str);
                                break;
                            }
                        }
                    }
                    str = sr.ReadLine();
                }

                if (contains)
                {
                    return true;
                }
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any read or write error is only printed to the console and the method falls
                // through to return false, while the finally block still closes both streams.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }

                if (sr != null)
                {
                    sr.Close();
                }
            }

            return false;
        }

       

        private bool IsValueInRange(string value, string range)
        {
            try
            {
                // The range is a comma list whose items are exact values or inclusive "from-to"
                // spans, e.g. value "7" in "1,5-9" fails "1", then parses 5 to 9 and returns true.
                string[] values = range.Split(new char[] { ',' });
                foreach (string v in values)
                {
                    if (value.Equals(v))
                    {
                        return true;
                    }
                    int inx = -1;
                    // A dash at position 0 does not start a span, so an item like "-3" can only
                    // match exactly.
                    if ((inx = v.IndexOf('-')) > 0)
                    {
                        int from = Convert.ToInt32(v.Substring(0, inx));
                        int to = Convert.ToInt32(v.Substring(inx + 1));
                        // A value or bound that is not an integer throws, and the catch returns
                        // false without trying the remaining items.
                        int val = Convert.ToInt32(value);
                        if (val >= from && val <= to)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return false;
        }


       

        public static List<string> LoadSensitiveList(string CpVerInt, string ModelType)
        {
            List<string> resultValues = new List<string>();

            //load config, format CpVer, value, value may be a range
            string[] SensitiveFieldsPaths = PackManagerSingleton.Instance.GetMetadata(MetadataType.First, null, SensitiveConfigFileName, null, null, null);
            // Only the first path returned for the config file is used; when none is found the
            // list stays empty, which makes CreateNewCpvForSensitiveOnly return false.
            if (SensitiveFieldsPaths.Length == 0) return resultValues;

            string fileFullName = SensitiveFieldsPaths[0];

            XmlDocument doc = CryptAndZipUtilty.LoadXmlWhenDebugOrUnmixDecompressXml(fileFullName);
            XmlNodeList nodes = doc.SelectNodes(XPathForSensitiveFields);

            IModelHanlder HanlderInstance = ModelHandlerFactorySingleton.GetInstance();
            // Each Field element is read for its models, range and name attributes, and a field is
            // kept only when the model handler places ModelType in its model list and CpVerInt in
            // its version range.
            foreach (XmlNode node in nodes)
            {
                var currModelType = node.Attributes[XPathForModel].Value;
                if (!HanlderInstance.InModelList(ModelType, currModelType))
                {
                    continue;
                }

                if (!HanlderInstance.InVersionRange(CpVerInt, node.Attributes[XPathForRange].Value))
                {
                    continue;
                }

                resultValues.Add(node.Attributes[XPathForName].Value);
            }

            return resultValues;
        }

        private void PopulateSensitiveList(string CpVer, string ModelType)
        {
            SensitiveList.Clear();

            List<string> ValueList = LoadSensitiveList(CpVer, ModelType);
            foreach (string Value in ValueList)
            {
                // Names drop their first character and use dots for slashes, e.g. "/Radio/Key"
                // becomes "Radio.Key", the form compared against the keys of cpv lines.
                SensitiveList.Add(Value.Substring(1).Replace('/','.'));
            }
        }
    }
}
