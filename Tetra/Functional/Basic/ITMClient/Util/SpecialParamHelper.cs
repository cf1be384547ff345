/*
 * Decides which models support a named special parameter for a given CP version. Each parameter
 * name maps to one lab path; a model is kept when the product's GUI integration XML allows that
 * path for the version and model, and, for most parameters, when some profile group lists the
 * path. The GUI XML and its fullName nodes are loaded once per product into static maps shared by
 * all later calls.
 */
using System.Collections.Generic;
using System.Xml;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.ProfileHandler;

namespace Tetra.Functional.Basic.ITMClient.Util
{
    internal static class SpecialParamHelper
    {
        /// <summary>
        /// Returns null when the parameter has no usable lab path or no model resolves to a
        /// product, and otherwise the subset of fullModels that passes both checks, in input order.
        /// The product is found once for the whole list, so every model is checked against the GUI
        /// XML of the first resolvable model's product line.
        /// </summary>
        public static string[] GetSupportModelList(string cpVersion, string paramName, string[] fullModels)
        {
            string labPath = GetLabPath(paramName);
            if (string.IsNullOrEmpty(labPath))
            {
                Logger.Error("SpecialParamHelper:GetSupportModelList: cannot find lab path for [{0}]", paramName);
                return null;
            }

            string productName = GetProductName(fullModels);
            if (string.IsNullOrEmpty(productName))
            {
                Logger.Error("SpecialParamHelper:GetSupportModelList: cannot find product for cp version[{0}]", cpVersion);
                return null;
            }

            List<string> modelversions = new List<string>();
            foreach (string model in fullModels)
            {
                // screen out the models that not support this param on GUI
                if (!IsSupportedOnGUI(productName, labPath, cpVersion, model))
                {
                    Logger.Debug("[{0}] is not supported on GUI. version[{1}], model[{2}], path[{3}]", paramName, cpVersion, model, labPath);
                    continue;
                }

                // screen out the models that not support this param in profile (NAM1, NAM2, NAM3, NAM4)
                if (paramName != "Phone Number" && paramName != "Private Number" && !IsSupportedInProfile(cpVersion, model, labPath))
                {
                    Logger.Debug("[{0}] is not supported in profile. version[{1}], model[{2}], path[{3}]", paramName, cpVersion, model, labPath);
                    continue;
                }

                modelversions.Add(model);
            }

            return modelversions.ToArray();
        }

        public static string[] AllParams
        {
            get
            {
                // The array is built on first read and cached; later reads return the same
                // instance, so a caller changing an element changes it for every caller. Keys
                // appear in the dictionary's enumeration order.
                if (PARAMS == null)
                {
                    List<string> param = new List<string>(LabPathMap.Keys);
                    PARAMS = new string[param.Count];
                    var i = 0;
                    foreach (var key in param)
                    {
                        PARAMS[i++] = key;
                    }
                }

                return PARAMS;
            }
        }

        /// <summary>
        /// Caches behind AllParams and LabPathMap, both null until first read.
        /// </summary>
        private static string[] PARAMS = null;

        private static Dictionary<string, string> LAB_PATH_MAP = null;

        // one special param will only have one lab path, that identifies the mapping relationship
        private static Dictionary<string, string> LabPathMap
        {
            get
            {
                // Filled once on first access; its keys are the parameter names
                // GetSupportModelList accepts and AllParams lists.
                if (LAB_PATH_MAP == null)
                {
                    LAB_PATH_MAP = new Dictionary<string, string>();
                    LAB_PATH_MAP["PIN"] = "/cp_all_t/cp_ergo_block/ergo_data/rw/passcode";
                    LAB_PATH_MAP["PUK"] = "/cp_all_t/cp_ergo_block/ergo_data/ro/puk";
                    LAB_PATH_MAP["Comment Field"] = "/cp_all_t/cp_root_block/root_data/comment";
                    LAB_PATH_MAP["Phone Number"] = "/cp_all_t/cp_call_block/fixed_struct/call_list_header/nam_id";
                    LAB_PATH_MAP["Private Number"] = "/cp_all_t/cp_call_block/fixed_struct/call_list_header/nam_radio_id";
                    LAB_PATH_MAP["Screen Saver Text"] = "/cp_all_t/cp_ergo_block/ergo_data/rw/screen_saver_text";
                    LAB_PATH_MAP["Home Mode Display Text"] = "/cp_all_t/cp_ergo_block/ergo_data/rw/home_mode_display_text";
                    LAB_PATH_MAP["WAP"] = "/cp_all_t/cp_browser_block/browser_data/domain_trusted";
                    LAB_PATH_MAP["Limit number of TMO talkgroups"] = "/cp_all_t/cp_call_block/fixed_struct/nam_header/nam_hdr_data/talkgroup_list_entries";
                    LAB_PATH_MAP["Limit number of DMO talkgroups"] = "/cp_all_t/cp_call_block/fixed_struct/nam_header/nam_hdr_data/dmo_talkgroup_list_entries";
                }

                return LAB_PATH_MAP;
            }
        }

        private static string GetLabPath(string paramName)
        {
            // Null, empty and unknown names give null, which GetSupportModelList logs and answers
            // with null.
            if (string.IsNullOrEmpty(paramName) || !LabPathMap.ContainsKey(paramName))
            {
                return null;
            }

            // A path containing "[" is refused and logged, so that parameter also yields null.
            if (LabPathMap[paramName].Contains("["))
            {
                Logger.Error("special parameter lab path should not contain cursor[{0}].", LabPathMap[paramName]);
                return null;
            }

            return LabPathMap[paramName];
        }

        private static ILog Logger { get { return LogManager.GetLogger("Client_Cmd_Logger"); } }

        // support gui info [Key=productName get/add value]
        private static Dictionary<string, XmlDocument> GUI_XML_MAP = new Dictionary<string, XmlDocument>();
        /// <summary>
        /// Keys are the product name, a dot and a lab path, so nodes of every loaded product share
        /// this one map.
        /// </summary>
        private static Dictionary<string, XmlNode> GUI_NODE_MAP = new Dictionary<string, XmlNode>();

        private static string GetProductName(string[] models)
        {
            // Stays empty when no model string parses and resolves, which makes
            // GetSupportModelList return null. For ["x", "5", "7"], "x" is skipped and, if 5 and 7
            // both resolve, 5 sets the product while a different product line for 7 is only
            // logged.
            string productName = string.Empty;
            foreach (var model_str in models)
            {
                int model = 0;
                if (!int.TryParse(model_str, out model))
                {
                    Logger.Error("SpecialParamHelper:GetProductName: invalid model number[{0}]", model_str);
                    continue;
                }

                IModel m = ModelHandlerFactorySingleton.GetInstance().GetModel(model);
                if (m == null)
                {
                    Logger.Error("SpecialParamHelper:GetProductName: not support model[{0}]", model);
                    continue;
                }

                if (string.IsNullOrEmpty(productName))
                {
                    productName = m.ProductLine;
                }
                else if (productName != m.ProductLine)
                {
                    Logger.Error("SpecialParamHelper:GetProductName: map to different product[{0}/{1}]", productName, m.ProductLine);
                }
            }

            return productName;
        }

        private static bool IsSupportedOnGUI(string productName, string paramLabPath, string cpVersion, string modelType)
        {
            if (string.IsNullOrEmpty(productName) || string.IsNullOrEmpty(paramLabPath))
            {
                Logger.Error("SpecialParamHelper:IsGUISupport: empty param - product[{0}], labPath[{1}]", productName, paramLabPath);
                return false;
            }

            // Loaded once per product; a failed lookup is not cached, so the next call for that
            // product queries the pack manager again.
            if (!GUI_XML_MAP.ContainsKey(productName)) // get product xml once
            {
                string[] io = PackManagerSingleton.Instance.GetMetadata(MetadataType.GUIIntegration, null, "*.xml", productName, null, null);
                // Exactly one GUI XML file must match; none or several mean no model is supported.
                if (io == null || io.Length != 1)
                {
                    Logger.Error("SpecialParamHelper:IsGUISupport: cannot find gui xml for product[{0}]", productName);
                    return false;
                }

                XmlDocument doc = CryptAndZipUtilty.LoadXmlWhenDebugOrUnmixDecompressXml(io[0]);
                GUI_XML_MAP[productName] = doc;

                // update the map
                foreach (XmlNode node in doc.SelectNodes(string.Format("//{0}", "fullName")))
                {
                    string nodeLabPath = node.InnerText;
                    GUI_NODE_MAP[GetGuiNodeKey(productName, nodeLabPath)] = node;
                }
            }

            string nodeKey = GetGuiNodeKey(productName, paramLabPath);
            // A lab path absent from the GUI XML means the model is not supported.
            if (!GUI_NODE_MAP.ContainsKey(nodeKey))
            {
                return false;
            }

            if (!IsSupportedOnNode(GUI_NODE_MAP[nodeKey], cpVersion, modelType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For product "P" and path "/a/b" the key is "P./a/b".
        /// </summary>
        private static string GetGuiNodeKey(string productName, string labPath)
        {
            return string.Format("{0}.{1}", productName, labPath);
        }

        private static bool IsSupportedOnNode(XmlNode node, string cpVersion, string modelType)
        {
            // Recursion walks from the fullName node up through its ancestors and stops at the
            // root element, whose own attributes are never checked.
            if (node == node.OwnerDocument.DocumentElement)
            {
                return true;
            }

            // Any node on the way with a modelVersion attribute must accept the version and model;
            // a node without the attribute does not limit support.
            XmlAttribute attr = node.Attributes["modelVersion"];
            if (attr != null && !TetraAccCtrl.IsValidModelVer(cpVersion, modelType, attr.Value))
            {
                return false;
            }

            return IsSupportedOnNode(node.ParentNode, cpVersion, modelType);
        }

        private static bool IsSupportedInProfile(string cpVersion, string modelType, string labPath)
        {
            IGroupQuery groupQuery = ProfileHandlerFactory.CreateHandler(ProfileType.Internal).GetGroupQuery(cpVersion, modelType, false);
            // A null group query from the internal profile handler is logged and counts as
            // unsupported.
            if (groupQuery == null)
            {
                Logger.Error("SpecialParamHelper:IsSupportedInProfile: cannot find GroupQuery for cpverion[{0}] and model[{1}]", cpVersion, modelType);
                return false;
            }

            // True as soon as any group's destination list contains the exact lab path; groups
            // with a null list are skipped.
            foreach (string nam in groupQuery.GroupList.Keys)
            {
                IList<string> supportedParamList = groupQuery.GetDestinationList4Group(nam);
                if (supportedParamList != null && supportedParamList.Contains(labPath))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
