/*
 * Merges firmware entries from a cache folder into a target folder's XML files and keeps those
 * files sorted by firmware version. DoMerge builds a wanted software list from the target folder's
 * own list plus any extra names, then runs MergeXml on six fixed file names in turn. Each MergeXml
 * call loads the cache and target copies, copies over wanted firmware elements the target lacks,
 * sorts, and saves the target file in place. Entries are matched by the version attribute of
 * firmware elements, compared in upper case. A nested NUnit fixture checks the merge and the sort
 * on documents built in memory.
 */
using System;
using System.Xml;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using Pritatro.Common.Communication.TetraUtility;
using NUnit.Framework;

namespace Tetra.Functional.Basic
{
    internal static class CacheMerge
    {
        #region Private Basic

        /// <summary>
        /// Element and attribute that identify one firmware entry: BuildFwNodeMap keys on them,
        /// SortByFwVersion sorts on the attribute, and the tests build their documents with the
        /// same names.
        /// </summary>
        private const string NODE_FIRMWARE = "firmware";
        private const string ATTR_VERSION = "version";

        #endregion

        #region Public Methods

        /// <summary>
        /// Merges using only the software list read from the target folder, passing no extra names.
        /// </summary>
        public static void DoMerge(string cacheFolder, string targetFolder)
        {
            DoMerge(cacheFolder, (string[])null, targetFolder);
        }

        /// <summary>
        /// The target folder's list comes first and keeps its order, and extra names are appended
        /// only when not already present by exact, case-sensitive match: target {A, B} with
        /// srcSWList {B, C} gives {A, B, C}. Each of the six files is merged and saved before the
        /// next is tried, so an exception on a later file leaves the earlier ones already
        /// rewritten.
        /// </summary>
        public static void DoMerge(string cacheFolder, string[] srcSWList, string targetFolder)
        {
            string[] tgtSWList = CacheUtil.ReadSoftwareList(targetFolder);

            List<string> mergedSWList = new List<string>(); // use list because we need ordered list

            if (tgtSWList != null && tgtSWList.Length > 0)
            {
                mergedSWList.AddRange(tgtSWList);
            }

            if (srcSWList != null && srcSWList.Length > 0)
            {
                foreach (string src in srcSWList)
                {
                    if (!mergedSWList.Contains(src))
                    {
                        mergedSWList.Add(src);
                    }
                }
            }

            // With no names from either source, nothing is merged and no file is read or written.
            if (mergedSWList == null || mergedSWList.Count == 0)
            {
                return;
            }

            string[] wantedSWList = mergedSWList.ToArray();

            MergeXml(wantedSWList, cacheFolder, targetFolder, "FirmwareVersions.xml");
            MergeXml(wantedSWList, cacheFolder, targetFolder, "LanguageInfo.xml");
            MergeXml(wantedSWList, cacheFolder, targetFolder, "SellableFeatureFirmwareInfo.xml");
            MergeXml(wantedSWList, cacheFolder, targetFolder, "Sellablefeatures.xml");
            MergeXml(wantedSWList, cacheFolder, targetFolder, "CopywizardInfo.xml");
            MergeXml(wantedSWList, cacheFolder, targetFolder, "SpecialParams.xml");
        }

        /// <summary>
        /// Reorders the document by the version attribute through SortUtil; the tests expect
        /// ascending order, such as R070106911, R100006911, R130006911, R140007353.
        /// </summary>
        public static void SortByFwVersion(XmlDocument doc)
        {
            SortUtil.SortByAttrValue(doc, ATTR_VERSION);
        }

        #endregion Methods

        #region Private Methods

        /// <summary>
        /// A missing cache folder is a silent no-op, but once that folder exists, both copies of
        /// the file must be present or an error is logged and an exception thrown. The target copy
        /// is both the merge destination and the file overwritten at the end.
        /// </summary>
        private static void MergeXml(string[] targetSoftwares, string cacheFolder, string targetFolder, string xmlFileName)
        {
            if (!Directory.Exists(cacheFolder))
            {
                return;
            }

            string filePath = Path.Combine(cacheFolder, xmlFileName);

            string mergedFilePath = Path.Combine(targetFolder, xmlFileName);

            if (!File.Exists(filePath))
            {
                ITMClientHandler.Logger.Error("MergeXml() error. Cannot find xml[{0}] in cache folder.", filePath);
                throw new Exception("cannot find xml in cache folder.");
            }
            if (!File.Exists(mergedFilePath))
            {
                ITMClientHandler.Logger.Error("MergeXml() error. Cannot find xml[{0}] in targe folder.", mergedFilePath);
                throw new Exception("cannot find xml in target folder.");
            }

            XmlDocument cacheFwVersionXmlDoc = new XmlDocument();
            cacheFwVersionXmlDoc.Load(filePath);

            XmlDocument mergedFwVersionXmlDoc = new XmlDocument();
            mergedFwVersionXmlDoc.Load(mergedFilePath);
            MergeByFwVersion(targetSoftwares, cacheFwVersionXmlDoc, mergedFwVersionXmlDoc);

            // Sorting after the merge places appended entries among the existing ones instead of
            // leaving them at the end of the root.
            CacheMerge.SortByFwVersion(mergedFwVersionXmlDoc);
            mergedFwVersionXmlDoc.Save(mergedFilePath);
        }

        /// <summary>
        /// Adds and never replaces: a firmware entry is copied only when its version is wanted,
        /// found in the cache and absent from the target. In the test, R272207353, R270007353 and
        /// R270107353 are imported, R140007353 is skipped as already present, and R270207353 is
        /// ignored as not wanted, so 4 entries become 7.
        /// </summary>
        private static void MergeByFwVersion(string[] targetSoftwares, XmlDocument cacheDoc, XmlDocument targetDoc)
        {
            Dictionary<string, XmlNode> cacheFwNodeMap = new Dictionary<string, XmlNode>();
            Dictionary<string, XmlNode> targetFwNodeMap = new Dictionary<string, XmlNode>();

            // An empty or null list leaves the target untouched, before any map is built.
            if (targetSoftwares == null || targetSoftwares.Length == 0)
            {
                return;
            }

            BuildFwNodeMap(cacheFwNodeMap, cacheDoc);
            BuildFwNodeMap(targetFwNodeMap, targetDoc);

            foreach (string software in targetSoftwares)
            {
                if (string.IsNullOrEmpty(software))
                {
                    continue;
                }

                // Keys are upper-cased on both sides, so a lower-case name still matches the
                // stored version.
                string fwKey = software.ToUpperInvariant();
                if (!targetFwNodeMap.ContainsKey(fwKey) && cacheFwNodeMap.ContainsKey(fwKey))
                {
                    XmlNode cacheFwNode = cacheFwNodeMap[fwKey];
                    // ImportNode is needed because a node owned by cacheDoc cannot be appended to
                    // targetDoc directly. The deep copy keeps the model children and is appended
                    // at the end of the root element.
                    XmlNode importedNode = targetDoc.ImportNode(cacheFwNode, true);
                    targetDoc.DocumentElement.AppendChild(importedNode);
                }
            }
        }

        /// <summary>
        /// Indexes every firmware element at any depth by its upper-cased version. Elements with no
        /// version or an empty one are skipped, and when two share a version the later one in
        /// document order wins. The map is cleared first, so it reflects only this document.
        /// </summary>
        private static void BuildFwNodeMap(Dictionary<string, XmlNode> fwNodeMap, XmlDocument doc)
        {
            fwNodeMap.Clear();

            foreach (XmlNode fwNode in doc.SelectNodes(string.Format("//{0}", NODE_FIRMWARE)))
            {
                XmlNode versionNode = fwNode.SelectSingleNode(string.Format("./@{0}", ATTR_VERSION));
                if (versionNode != null && !string.IsNullOrEmpty(versionNode.Value))
                {
                    fwNodeMap[versionNode.Value.ToUpperInvariant()] = fwNode;
                }
            }
        }

        #endregion


        /// <summary>
        /// Runs MergeByFwVersion and SortByFwVersion on documents rebuilt in memory before each
        /// case, so no XML files are involved.
        /// </summary>
        [TestFixture]
        private class CacheMergeTest
        {
            private string cacheFolder = string.Empty;
            private XmlDocument cacheDoc;
            private XmlDocument targetDoc;
            private List<string> targetFwList = new List<string>();

            /// <summary>
            /// Starts the fixture with an empty test folder under the binary directory, removing
            /// anything left from an earlier run.
            /// </summary>
            [TestFixtureSetUp]
            public void Init()
            {
                cacheFolder = Path.GetFullPath(Path.Combine(FileSystem.BinDir, "_cache_folder_test_"));

                FileSystem.DeleteDirectory(cacheFolder, true);
                Directory.CreateDirectory(cacheFolder);
            }

            [TestFixtureTearDown]
            public void Cleanup()
            {
                FileSystem.DeleteDirectory(cacheFolder, true);
            }

            /// <summary>
            /// Builds a cache document of five entries and a target document of four, sharing only
            /// R140007353, plus the list of wanted versions.
            /// </summary>
            [SetUp]
            public void InitBeforeEachCase()
            {
                // create cache doc
                cacheDoc = new XmlDocument();
                XmlNode rootNode = cacheDoc.CreateElement("FirmwareVersions");
                cacheDoc.AppendChild(rootNode);

                rootNode.AppendChild(CreateFwNode(cacheDoc, "R140007353", "7322", new List<string> { "135" }));
                rootNode.AppendChild(CreateFwNode(cacheDoc, "R272207353", "0136", new List<string> { "54006", "54007" }));
                rootNode.AppendChild(CreateFwNode(cacheDoc, "R270007353", "0136", new List<string> { "54006", "54007" }));
                rootNode.AppendChild(CreateFwNode(cacheDoc, "R270107353", "0136", new List<string> { "54006", "54007" }));
                rootNode.AppendChild(CreateFwNode(cacheDoc, "R270207353", "0136", new List<string> { "54006", "54007" }));

                // create target doc
                targetDoc = new XmlDocument();
                rootNode = targetDoc.CreateElement("FirmwareVersions");
                targetDoc.AppendChild(rootNode);

                rootNode.AppendChild(CreateFwNode(targetDoc, "R140007353", "7322", new List<string> { "135" }));
                rootNode.AppendChild(CreateFwNode(targetDoc, "R100006911", "7011", new List<string> { "65050" }));
                rootNode.AppendChild(CreateFwNode(targetDoc, "R130006911", "7011", new List<string> { "65051", "65052", "65053" }));
                rootNode.AppendChild(CreateFwNode(targetDoc, "R070106911", "7011", new List<string> { "65055", "65056", "65058" }));

                // create target fw list
                targetFwList.Add("R140007353");
                targetFwList.Add("R272207353");
                targetFwList.Add("R270007353");
                targetFwList.Add("R270107353");
                targetFwList.Add("R100006911");
                targetFwList.Add("R130006911");
                targetFwList.Add("R070106911");
            }

            /// <summary>
            /// Builds a firmware element with version and cp_version attributes and one model child
            /// per list item. It also appends the element to the root; the caller's second
            /// AppendChild moves it to the end rather than duplicating it.
            /// </summary>
            private XmlNode CreateFwNode(XmlDocument ownerDoc, string fwVersion, string cpVersion, List<string> modelList)
            {
                XmlNode fwNode = ownerDoc.CreateElement(NODE_FIRMWARE);
                ownerDoc.DocumentElement.AppendChild(fwNode);

                XmlNode attr = ownerDoc.CreateAttribute(ATTR_VERSION);
                fwNode.Attributes.Append((XmlAttribute)attr);
                attr.Value = fwVersion;

                attr = ownerDoc.CreateAttribute("cp_version");
                fwNode.Attributes.Append((XmlAttribute)attr);
                attr.Value = cpVersion;

                foreach (string model in modelList)
                {
                    XmlNode modelNode = ownerDoc.CreateElement("model");
                    fwNode.AppendChild(modelNode);
                    modelNode.InnerText = model;
                }

                return fwNode;
            }

            [Test]
            public void TestMerge()
            {
                // Calls the private merge directly, bypassing the file checks and saving in
                // MergeXml.
                CacheMerge.MergeByFwVersion(targetFwList.ToArray(), cacheDoc, targetDoc);

                XmlNodeList fwNodeList = targetDoc.SelectNodes(string.Format("//{0}", NODE_FIRMWARE));
                // Four original entries plus three imported from the cache.
                Assert.AreEqual(7, fwNodeList.Count);
                List<string> fwVersionList = new List<string>();
                foreach (XmlNode node in fwNodeList)
                {
                    fwVersionList.Add(node.Attributes[ATTR_VERSION].Value);
                }

                Assert.IsTrue(fwVersionList.Contains("R140007353"));
                Assert.IsTrue(fwVersionList.Contains("R272207353"));
                Assert.IsTrue(fwVersionList.Contains("R270007353"));
                Assert.IsTrue(fwVersionList.Contains("R270107353"));
                Assert.IsTrue(fwVersionList.Contains("R100006911"));
                Assert.IsTrue(fwVersionList.Contains("R130006911"));
                Assert.IsTrue(fwVersionList.Contains("R070106911"));
            }

            [Test]
            public void TestSortCache()
            {
                // The five cache entries, inserted with R272207353 second, must come out in
                // ascending version order.
                CacheMerge.SortByFwVersion(cacheDoc);

                XmlNodeList fwNodeList = cacheDoc.SelectNodes(string.Format("//{0}", NODE_FIRMWARE));
                Assert.AreEqual(5, fwNodeList.Count);
                Assert.AreEqual("R140007353", fwNodeList[0].Attributes[ATTR_VERSION].Value);
                Assert.AreEqual("R270007353", fwNodeList[1].Attributes[ATTR_VERSION].Value);
                Assert.AreEqual("R270107353", fwNodeList[2].Attributes[ATTR_VERSION].Value);
                Assert.AreEqual("R270207353", fwNodeList[3].Attributes[ATTR_VERSION].Value);
                Assert.AreEqual("R272207353", fwNodeList[4].Attributes[ATTR_VERSION].Value);
            }

            [Test]
            public void TestSortTarget()
            {
                // The four target entries, inserted out of order, must come out in ascending
                // version order.
                CacheMerge.SortByFwVersion(targetDoc);

                XmlNodeList fwNodeList = targetDoc.SelectNodes(string.Format("//{0}", NODE_FIRMWARE));
                Assert.AreEqual(4, fwNodeList.Count);
                Assert.AreEqual("R070106911", fwNodeList[0].Attributes[ATTR_VERSION].Value);
                Assert.AreEqual("R100006911", fwNodeList[1].Attributes[ATTR_VERSION].Value);
                Assert.AreEqual("R130006911", fwNodeList[2].Attributes[ATTR_VERSION].Value);
                Assert.AreEqual("R140007353", fwNodeList[3].Attributes[ATTR_VERSION].Value);
            }

        }
    }
}
