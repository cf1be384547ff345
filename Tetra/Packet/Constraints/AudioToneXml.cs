/*
 * Reads the XML tone mapping embedded in this assembly and turns it into arrays indexed by event
 * number for one codeplug version and model. The constructor first resolves the model's group name
 * through the model handler factory. It then walks each record: the record's tonecode applies to
 * every model child whose modelversion filter matches the version and the model or group, and each
 * matching block adds an event index, a category and idle or in-call flags to shared collections.
 * GenerateArray expands those collections into dense tone and category arrays and two lists of
 * idle and in-call event indices, which the read-only properties return. The parameterless
 * constructor builds nothing, so every property on such an instance is null.
 */
namespace Tetra.Packet.Constraints
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using BELVEVEX.Tetra.PackManager;
    using System.Globalization;
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Builds per-event tone tables for one codeplug version and model from the embedded tone
    /// mapping, keeping only entries whose model and version filter matches.
    /// </summary>
    public class AudioToneXml
    {
        //const
        #region

        private const string XRootNodeName = "ToneMapping";
        private const string XRecordName = "record";
        /// <summary>
        /// Compared against names that have been lowercased and trimmed, so these constants must
        /// stay lower case; the root name above goes to SelectSingleNode unchanged and so matches
        /// case-sensitively.
        /// </summary>
        private const string XAttrToneCode = "tonecode";
        private const string XAttrModelVersion = "modelversion";
        private const string XAttrToneEventIndex = "eventindex";
        private const string XAttrToneCategory = "category";
        private const string XAttrToneIdle = "idle";
        private const string XAttrToneInCall = "incall";
        /// <summary>
        /// Marks event slots with no tone code in the mapping.
        /// </summary>
        private const int InvalidToneName = 0xffff;
        /// <summary>
        /// Category written for event slots that have no category entry.
        /// </summary>
        private const int InvalidCategoryName = 0;

        #endregion

        //field
        #region
        private string _cpVersion;
        /// <summary>
        /// Set by GetGroupName and left null when no group lists the model; InModelList accepts a
        /// filter entry equal to either this or _modelType.
        /// </summary>
        private string _groupName;
        private string _modelType;

        /// <summary>
        /// The tone and category maps are dense arrays indexed by event index, sized by
        /// GetEventCount.
        /// </summary>
        private int[] _toneNameIndexMap;
        /// <summary>
        /// Unlike the two maps, these hold event indices whose idle or in-call flag was true, in
        /// parse order, not one value per slot.
        /// </summary>
        private int[] _idleScaleFactorIndexMap;
        private int[] _inCallScaleFactorIndexMap;
        private int[] _audioCategoryIndexMap;


        private XmlDocument _doc;
        /// <summary>
        /// Event index to tone code and to category; keys are unique, and ParseToneXml relies on
        /// this to drop duplicate event indices.
        /// </summary>
        private SortedList<int, int> _eventToneNameIndex;
        private SortedList<int, int> _eventcategoryIndex;
        /// <summary>
        /// Event indices flagged idle or in-call, appended in the order their blocks were parsed.
        /// </summary>
        private List<int> _eventidleIndex;
        private List<int> _eventincallIndex;
        /// <summary>
        /// Every accepted event index; only its maximum is used, to size the dense arrays.
        /// </summary>
        private List<int> _eventIndexList;
        #endregion

        //construct
        #region

        public AudioToneXml()
        {
        }

        /// <summary>
        /// The steps must run in this order: the group name is needed by the model filter while
        /// parsing, and the arrays are sized from the parsed event indices.
        /// </summary>
        public AudioToneXml(string cpVersion, string modelType)
        {
            // The collections must exist before ParseToneXml adds to them.
            this._eventToneNameIndex = new SortedList<int, int>();
            this._eventcategoryIndex = new SortedList<int, int>();
            this._eventidleIndex = new List<int>();
            this._eventincallIndex = new List<int>();
            this._eventIndexList = new List<int>();

            this._cpVersion = cpVersion;
            this._modelType = modelType;

            // get group name via model type
            this.GetGroupName();

            // parse xml
            this.ParseToneXml();

            // generate index array
            this.GenerateArray();
        }

        #endregion

        //properity
        #region

        public int[] ToneNameIndexMap
        {
            // Returns the array itself, so a caller's writes change this instance's data.
            get { return this._toneNameIndexMap; }
        }

        /// <summary>
        /// Category per event index, with 0 where the mapping gave no entry.
        /// </summary>
        public int[] AudioCategoryIndexMap
        {
            get { return this._audioCategoryIndexMap; }
        }

        /// <summary>
        /// Holds idle event indices, not a value per event slot.
        /// </summary>
        public int[] IdleScaleFactorIndexMap
        {
            get { return this._idleScaleFactorIndexMap; }
        }

        /// <summary>
        /// Holds in-call event indices in parse order.
        /// </summary>
        public int[] InCallScaleFactoryIndexMap
        {
            get { return this._inCallScaleFactorIndexMap; }
        }

        #endregion

        //private method
        #region

        private void ParseToneXml()
        {
            this._doc = new XmlDocument();
            AudioToneXml toneXml;
            try
            {
                // Resource loading failures are swallowed; the document is then empty and the root
                // lookup below throws.
                toneXml = new AudioToneXml();
                // The new instance only supplies the assembly; the resource name must match the
                // embedded resource's full name exactly.
                this._doc.Load(toneXml.GetType().Assembly.GetManifestResourceStream("Tetra.Packet.Constraints.Audio.Tones.AudioTone.xml"));
            }
            catch
            {
            }

            // These values are not reset between records, so a model block that omits a tag
            // inherits the value from the previous matching block.
            int eventIndex = 0;
            int categoryIndex = 0;
            int isIdle = 0;
            int isInCall = 0;
            string xattrModel = null;
            int toneCode = 0;

            // parse tone xml, handle folowing 4 tags: tonecode,idle,incall,category
            XmlNodeList rootChildNodes = this._doc.SelectSingleNode(AudioToneXml.XRootNodeName).ChildNodes;
            // Each direct child of the root element is treated as a record; its element name is
            // not checked against XRecordName.
            foreach (XmlNode record in rootChildNodes)
            {
                // XML comments between records have the local name #comment and are skipped.
                if (record.LocalName.Trim() == "#comment")
                {
                    continue;
                }

                // <record tonecode="1">
                XmlAttribute toneCodeAttr = record.Attributes.Cast<XmlAttribute>().FirstOrDefault(a => a.Name.ToLower(CultureInfo.CurrentCulture).Trim() == AudioToneXml.XAttrToneCode);
                // A record without a tonecode attribute keeps the previous record's code, and an
                // unparseable value gives 0 because TryParse writes 0 on failure.
                if (toneCodeAttr != null)
                {
                    Int32.TryParse(toneCodeAttr.Value, out toneCode);
                }

                XmlNodeList childNodes = record.ChildNodes;
                foreach (XmlNode child in childNodes)
                {
                    // Only a child's first attribute is examined, and it must be modelversion for
                    // the child to count.
                    if (child.Attributes[0].Name.ToLower(CultureInfo.CurrentCulture).Trim() == AudioToneXml.XAttrModelVersion)
                    {
                        xattrModel = child.Attributes[0].Value;
                        // Blocks whose filter does not match are skipped entirely, so their tags
                        // neither add entries nor update the carried-over values.
                        if (!string.IsNullOrEmpty(xattrModel) && this.InCpRangeAndModelList(xattrModel))
                        {
                            XmlNodeList modelchildnodes = child.ChildNodes;
                            foreach (XmlNode childOfmodel in modelchildnodes)
                            {
                                // Tag names are lowercased and trimmed before the switch, so
                                // <EventIndex> matches as well as <eventindex>.
                                string childOfmodelLName = childOfmodel.LocalName.ToLower(CultureInfo.CurrentCulture).Trim();
                                switch (childOfmodelLName)
                                {
                                    // An unparseable event index becomes 0, so that block is
                                    // stored under slot 0.
                                    case AudioToneXml.XAttrToneEventIndex:
                                        // <eventindex>112</eventindex>
                                        Int32.TryParse(childOfmodel.InnerText.Trim(), out eventIndex);
                                        break;
                                    case AudioToneXml.XAttrToneCategory:
                                        // <category>1</category>
                                        Int32.TryParse(childOfmodel.InnerText.Trim(), out categoryIndex);
                                        break;
                                    case AudioToneXml.XAttrToneIdle:
                                        // Only the exact text True after trimming sets the flag;
                                        // true, TRUE or 1 clear it.
                                        if (childOfmodel.InnerText.Trim() == "True")
                                        {
                                            isIdle = 1;
                                        }
                                        else
                                        {
                                            isIdle = 0;
                                        }

                                        break;
                                    case AudioToneXml.XAttrToneInCall:
                                        if (childOfmodel.InnerText.Trim() == "True")
                                        {
                                            isInCall = 1;
                                        }
                                        else
                                        {
                                            isInCall = 0;
                                        }

                                        break;
                                    // Other tags are ignored.
                                    default:

                                        break;
                                }
                            }

                            // add to collection.
                            try
                            {
                                // An event index that already exists makes Add throw; the catch
                                // drops that entry, and since the tone map is added first, a later
                                // duplicate leaves the first mapping in place.
                                this._eventToneNameIndex.Add(eventIndex, toneCode);
                                this._eventcategoryIndex.Add(eventIndex, categoryIndex);
                                // The index reaches this list only after both sorted lists
                                // accepted it, so it never holds duplicates.
                                this._eventIndexList.Add(eventIndex);

                                // The idle and in-call lists are appended only for a newly
                                // accepted index, so neither holds duplicates either.
                                if (isIdle == 1)
                                {
                                    this._eventidleIndex.Add(eventIndex);
                                }

                                if (isInCall == 1)
                                {
                                    this._eventincallIndex.Add(eventIndex);
                                }
                            }
                            catch
                            {
                                // data error in xml.
                            }
                        }
                    }
                }
            }
        }

        private void GenerateArray()
        {
            // Arrays are sized to the largest event index plus one, so indices 0, 5 and 112 give
            // 113 slots and unlisted slots get the invalid markers.
            int maxIndex = this.GetEventCount();

            //field: _toneNameIndexMap
            this._toneNameIndexMap = new int[maxIndex];
            // Slots with no entry in the sorted list get the InvalidToneName marker.
            for (int i = 0; i < this._toneNameIndexMap.Length; i++)
            {
                if (this._eventToneNameIndex.ContainsKey(i))
                {
                    this._toneNameIndexMap[i] = this._eventToneNameIndex[i];
                }
                else
                {
                    this._toneNameIndexMap[i] = InvalidToneName;
                }
            }

            //field: _audioCategoryIndexMap
            this._audioCategoryIndexMap = new int[maxIndex];
            // Unlisted slots get InvalidCategoryName, which is 0, so an explicit category 0 and a
            // missing entry look the same in this array.
            for (int i = 0; i < this._audioCategoryIndexMap.Length; i++)
            {
                if (this._eventcategoryIndex.ContainsKey(i))
                {
                    this._audioCategoryIndexMap[i] = this._eventcategoryIndex[i];
                }
                else
                {
                    this._audioCategoryIndexMap[i] = InvalidCategoryName;
                }
            }

            //field: _idleScaleFactorIndexMap
            this._idleScaleFactorIndexMap = new int[this._eventidleIndex.Count];
            // Copies idle event indices in parse order; the length is the number of idle events,
            // not maxIndex.
            for (int i = 0; i < this._idleScaleFactorIndexMap.Length; i++)
            {
                this._idleScaleFactorIndexMap[i] = this._eventidleIndex[i];
            }

            //field: _inCallScaleFactorIndexMap
            this._inCallScaleFactorIndexMap = new int[this._eventincallIndex.Count];
            // Same copy for in-call event indices.
            for (int i = 0; i < this._inCallScaleFactorIndexMap.Length; i++)
            {
                this._inCallScaleFactorIndexMap[i] = this._eventincallIndex[i];
            }
        }

        private void GetGroupName()
        {
            // The model type must be a decimal number or int.Parse throws; if no group lists the
            // model, the group name stays null.
            IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(int.Parse(this._modelType));
            // Groups are looked up by the model's product line, and the first group whose model
            // list contains the model type string wins.
            List<IModelGroup> groupList = ModelHandlerFactorySingleton.GetInstance().GetModelGroupList(model.ProductLine);
            foreach (IModelGroup group in groupList)
            {
                // The match is exact text, so a model type of "012" parses to model 12 above but
                // would not match a list entry "12".
                if (group.ModelList.Contains(this._modelType.ToString()))
                {
                    this._groupName = group.GroupName;
                    break;
                }
            }
        }

        // contain grp or modelnumber
        private bool InModelList(string modelList)
        {
            // An empty filter matches nothing.
            if (string.IsNullOrEmpty(modelList))
            {
                return false;
            }

            // A filter such as "grpA,3500" splits into two entries; RemoveEmptyEntries drops empty
            // pieces but no spaces are trimmed, so " 3500" would not equal "3500".
            string[] arrayModel = modelList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> listModel = new List<string>();
            foreach (string modelItem in arrayModel)
            {
                if (!string.IsNullOrEmpty(modelItem))
                {
                    listModel.Add(modelItem);
                }
            }

            // model number or grp
            if (listModel.Contains(this._groupName) || listModel.Contains(this._modelType))
            {
                // Reached when an entry equals the group name or the model type string exactly; a
                // null group name matches nothing, because Split never yields null entries.
                return true;
            }

            return false;
        }

        private bool InCpRange(string cpRange)
        {
            // A missing range or a missing codeplug version fails.
            if (string.IsNullOrEmpty(cpRange) || string.IsNullOrEmpty(this._cpVersion))
            {
                return false;
            }

            int cpInParse = 0;
            // The codeplug version must be an integer, or no range matches.
            if (!Int32.TryParse(this._cpVersion, out cpInParse))
            {
                return false;
            }

            // The range is a comma list of single values or low-high pairs; with version 25 and
            // "10,20-30", item 10 gives bounds 10 to 10 and fails, then 20-30 matches.
            string[] cpArray = cpRange.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string cpRangeItem in cpArray)
            {
                int intCpLeft = 0;
                int intCpRight = 0;
                string[] cpRangeArray = cpRangeItem.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // cp is single value.
                if (cpRangeArray.Length == 1)
                {
                    // An unparseable item ends the whole check with false, even when a later item
                    // would have matched.
                    if (!Int32.TryParse(cpRangeArray[0], out intCpLeft))
                    {
                        return false;
                    }

                    // A single value is treated as a range of one, so "25" matches only version
                    // 25.
                    intCpRight = intCpLeft;
                }
                else if (cpRangeArray.Length == 2)
                {
                    // cp is range. 
                    if (!Int32.TryParse(cpRangeArray[0], out intCpLeft))
                    {
                        return false;
                    }

                    if (!Int32.TryParse(cpRangeArray[1], out intCpRight))
                    {
                        return false;
                    }
                }
                else
                {
                    // not support
                }

                // An item with more than two dash parts leaves both bounds at 0 and so matches
                // only version 0; a pair like 30-20 has no version in range.
                if (cpInParse >= intCpLeft && cpInParse <= intCpRight)
                {
                    return true;
                }
            }

            return false;
        }

        // check [;1;1:1-30] similar to 3500,3500, one or more records in <arraymode/>
        private bool InCpRangeAndModelList(string modelVersion)
        {
            // An empty filter matches nothing.
            if (string.IsNullOrEmpty(modelVersion))
            {
                return false;
            }

            int cpInParse = 0;
            int modelInParse = 0;
            // Both the codeplug version and the model type must parse as integers, or no filter
            // matches.
            if (!Int32.TryParse(this._cpVersion, out cpInParse))
            {
                return false;
            }

            if (!Int32.TryParse(this._modelType, out modelInParse))
            {
                return false;
            }

            // The filter is a semicolon list of items, each a model list alone or a model list, a
            // colon and a codeplug range; with version 25 and model 3500, "3600;3500:20-30" fails
            // on 3600 and matches on the second item.
            string[] modelArray = modelVersion.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string modelItem in modelArray)
            {
                string[] cpModel = modelItem.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                // cp info is disable.
                if (cpModel.Length == 1)
                {
                    // Without a colon only the model list is checked, whatever the codeplug
                    // version.
                    if (this.InModelList(cpModel[0]))
                    {
                        return true;
                    }
                }
                else if (cpModel.Length == 2)
                {
                    // both cp and model is effective.
                    if (this.InModelList(cpModel[0]) && this.InCpRange(cpModel[1]))
                    {
                        // With a colon both the model list and the codeplug range must match.
                        return true;
                    }
                }
            }

            // Items with more than one colon fall through both branches and never match.
            return false;
        }

        /// <summary>
        /// Returns 0 when nothing matched, which gives empty tone and category arrays.
        /// </summary>
        private int GetEventCount()
        {
            int maxIndex = 0;
            if (this._eventIndexList == null || this._eventIndexList.Count == 0)
            {
                return maxIndex;
            }

            // Adding one gives the length that covers the highest index, so 112 gives 113 slots.
            maxIndex = this._eventIndexList.Max() + 1;
            return maxIndex;
        }
        #endregion
    }
}
