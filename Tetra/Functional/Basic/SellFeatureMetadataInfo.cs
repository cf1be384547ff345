/*
 * Loads selling feature metadata once from an XML metadata file, keyed by feature ID, and returns
 * the same dictionary on later reads. Each Feature element under the root yields one
 * SellFeatureMetadataInfo holding its ID attributes and any mutex, dependency and hardware
 * dependency text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Functional.Basic
{
    public static class ConfigXmlSingleton
    {
        private static Dictionary<string, SellFeatureMetadataInfo> SellFeatureIDMap = null;
        /// <summary>
        /// Returns null without caching anything when no metadata file is found, so later reads
        /// look again; when several files are returned, the first is used. If a feature ID repeats,
        /// the first entry is kept. Any failure, such as a missing ID, iTMFeatureID, iTMSideWideID
        /// or iTMSideWideName attribute, is logged, resets the map to null so that the next read
        /// starts over, and is rethrown.
        /// </summary>
        public static Dictionary<string, SellFeatureMetadataInfo> SellFeaturesIDMap
        {
            get
            {
                if (SellFeatureIDMap == null)
                {
                    var metadatas = PackManagerSingleton.Instance.GetMetadata(MetadataType.TPM_FEATURE_INFO_FLEXERA, null, "feature_info_flexera.xml", null, null, null);
                    if (metadatas == null || metadatas.Length == 0)
                    {
                        return null;
                    }
                    var path = metadatas[0];
                    try
                    {
                        SellFeatureIDMap = new Dictionary<string, SellFeatureMetadataInfo>();
                        var sellOpCfg_XML = CryptAndZipUtilty.LoadXmlWhenDebugOrUnmixDecompressXml(path);
                        var selectedNode = sellOpCfg_XML.DocumentElement.SelectNodes(@"./Feature");
                        foreach (XmlNode fetNode in selectedNode)
                        {
                            var key = fetNode.Attributes["ID"].Value;
                            if (!SellFeatureIDMap.ContainsKey(key))
                            {
                                var value = new SellFeatureMetadataInfo();
                                value.iTMFeatureID = fetNode.Attributes["iTMFeatureID"].Value;
                                value.iTMSideWideID = fetNode.Attributes["iTMSideWideID"].Value;
                                value.iTMSideWideName = fetNode.Attributes["iTMSideWideName"].Value;
                                XmlElement elem = fetNode as XmlElement;
                                // Mutex, DependsOn and HardwareDependsOn are optional attributes;
                                // when one is absent, its property stays null.
                                if (elem != null)
                                {
                                    if (elem.HasAttribute("Mutex"))
                                    {
                                        value.Mutex = fetNode.Attributes["Mutex"].Value;
                                    }
                                    if (elem.HasAttribute("DependsOn"))
                                    {
                                        value.DependsOn = fetNode.Attributes["DependsOn"].Value;
                                    }
                                    // Dedicated selling feature's dependency to hardware
                                    if (elem.HasAttribute("HardwareDependsOn"))
                                    {
                                        value.HardwareDependsOn = fetNode.Attributes["HardwareDependsOn"].Value;
                                    }
                                }


                                SellFeatureIDMap.Add(key, value);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ITMClientHandler.Logger.Error(e, "Get Selling feature metadata failed!");
                        SellFeatureIDMap = null;
                        throw;
                    }
                }

                return SellFeatureIDMap;
            }
        }
    }

    /// <summary>
    /// Because this is a struct, a value read from SellFeaturesIDMap is a copy, and setting its
    /// properties does not change the entry held in the map.
    /// </summary>
    public struct SellFeatureMetadataInfo
    {
        public string iTMSideWideID { get; set; }
        public string iTMSideWideName { get; set; }
        public string iTMFeatureID { get; set; }
        public string DependsOn { get; set; }
        public string Mutex { get; set; }
        // Dedicated selling feature's dependency to hardware
        public string HardwareDependsOn { get; set; }
    }


}
