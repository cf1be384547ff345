/*
 * Turns offline license request XML files into bindable items, one per Host element that names at
 * least one positive feature id. LoadFromFiles walks each file's Host elements. It copies the host
 * id into DeviceID and the optional name into PCName. It then fills two per-item maps from the
 * child Feature elements: id to on/off flag, and id to display name. The on/off map is handed out
 * live, while GetFeatureNameMap returns a copy. IsSelected and PCName call OnPropertyChanged only
 * when their value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

using Pritatro.Common.CustomException;
using Pritatro.Common.Communication.TetraUtility;

using Tetra.Functional.Constants;

namespace Licensing.OfflineSupport
{
    public class ApplicationRequestItem : Licensing.OfflineSupport.LicenseRequestItem
    {
        private const string XPATH_TO_REQUEST_TAG = "Request";
        /// <summary>
        /// The absolute path matches only Host elements sitting directly under a root Request
        /// element.
        /// </summary>
        private const string XPATH_TO_HOST_TAG = "/Request/Host";
        /// <summary>
        /// Relative path, so it is evaluated against each host and finds only that host's direct
        /// Feature children.
        /// </summary>
        private const string XPATH_TO_Feature_TAG = "Feature";
        private const string ID_ATTRIBUTE = "id";
        private const string NAME_ATTRIBUTE = "name";
        private const string ON_OFF_ATTRIBUTE = "onoff";
        private string _pcName = string.Empty;
        /// <summary>
        /// Starts true, so every host loaded from a file begins selected.
        /// </summary>
        private bool _isSelected = true;
        ////The feature ids required from user
        private Dictionary<int, bool> _selectedFeatureIdIDs = new Dictionary<int, bool>();
        /// <summary>
        /// Holds every parsed Feature id, including 0 and negatives, unlike the on/off map, which
        /// keeps only positive ids.
        /// </summary>
        private Dictionary<int,string> _selectedFeatureIdNameMap = new Dictionary<int,string>();

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // An equal value returns early, so a no-op set raises no notification.
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public string PCName
        {
            get
            {
                // A null or empty stored name falls back to the placeholder, e.g. for a host
                // without a name attribute.
                if (!string.IsNullOrEmpty(_pcName))
                {
                    return _pcName;
                }
                return "UnKown";
            }

            set
            {
                if (_pcName == value)
                {
                    return;
                }
                _pcName = value;
                OnPropertyChanged("ModelName");
            }
        }

        public Dictionary<int, bool> SelectedFeatureIDs
        {
            get
            {
                // Returns the live dictionary, so changes made by a caller alter this item's
                // selection.
                return _selectedFeatureIdIDs;
            }
        }

        public string SelectedFeatureString
        {
            get
            {
                var idString = new StringBuilder();
                foreach (var id in this._selectedFeatureIdNameMap.Values.ToList())
                {
                    idString.Append(string.Format("{0};", id));
                }

                // Names "A" and "B" build "A;B;", and the trim gives "A;B"; with no features the
                // result is an empty string.
                return idString.ToString().TrimEnd(';');
            }

        }

        /// <summary>
        /// Files are parsed in array order, and any exception stops the whole load, so items
        /// already parsed from earlier files are not returned.
        /// </summary>
        public static BindingList<ApplicationRequestItem> LoadFromFiles(string[] fileNames)
        {
            var resultList = new BindingList<ApplicationRequestItem>();
#region Paser the request file
            foreach(var requestFileName in fileNames)
            {
                try
                {
                    XmlDocument requestDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched while loading.
                    requestDoc.XmlResolver = null;
                    requestDoc.Load(requestFileName);
                    //add the host
                    var hostNodeList = requestDoc.SelectNodes(XPATH_TO_HOST_TAG);
                    // A file with no Host element is rejected rather than skipped.
                    if (hostNodeList.Count < 1)
                    {
                        throw new ArgumentOutOfRangeException(requestFileName, "Request File is does not contain any host!");
                    }
                    foreach (var node in hostNodeList)
                    {
                        // Set only once a feature id above zero is seen; hosts without one,
                        // including those with an empty id attribute, are not added to the result.
                        bool isValid = false;
                        var item = new ApplicationRequestItem();
                        var hostNode = node as XmlElement;
                        if (hostNode != null)
                        {
                            if (!hostNode.HasAttribute(ID_ATTRIBUTE))
                            {
                                // A missing id attribute aborts the file, while a present but
                                // empty id just drops this host.
                                throw new ArgumentOutOfRangeException(requestFileName, "The host does not have id attribute!");
                            }
                            var hostId = hostNode.GetAttribute(ID_ATTRIBUTE);
                            if (!string.IsNullOrEmpty(hostId))
                            {
                                item.DeviceID = hostId;
                                if (hostNode.HasAttribute(NAME_ATTRIBUTE))
                                {
                                    item.PCName = hostNode.GetAttribute(NAME_ATTRIBUTE);
                                }
                                var featureNodes = hostNode.SelectNodes(XPATH_TO_Feature_TAG);
                                foreach (var featureNode in featureNodes)
                                {
                                    var feature = featureNode as XmlElement;
                                    if (feature != null)
                                    {
                                        var id = 0;
                                        // A feature without an onoff attribute counts as on;
                                        // bool.TryParse accepts "true" or "false" in any letter
                                        // case.
                                        bool onoff = true;
                                        if (feature.HasAttribute(ON_OFF_ATTRIBUTE))
                                        {
                                            var value = feature.GetAttribute(ON_OFF_ATTRIBUTE);
                                            if (!bool.TryParse(value, out onoff))
                                            {
                                                throw new ArgumentOutOfRangeException(requestFileName, "The onoff attribute is invalid!");
                                            }
                                        }
                                        //IS the feature ID integer
                                        var value1 = feature.GetAttribute(ID_ATTRIBUTE);
                                        // A missing id attribute reads as an empty string, so it
                                        // fails here just like a non-numeric value such as "abc".
                                        if (!int.TryParse(value1, out id))
                                        {
                                            throw new ArgumentOutOfRangeException(requestFileName, "The feature id attribute is invalid!");
                                        }
                                        //  if the feature ID is valid
                                        if (id > 0)
                                        {
                                            isValid = true;
                                            // add it into the list
                                            if (item._selectedFeatureIdIDs.ContainsKey(id))
                                            {
                                                // The same positive id appearing twice under one
                                                // host rejects the file.
                                                throw new CCustomException(Tetra.Functional.Constants.TetraErrorCode.LICENSING_INVALID_LICENSE_REQUEST_FILE.ToString(),
                                                                           "The feature ID exist!");
                                            }
                                            item._selectedFeatureIdIDs.Add(id, onoff);
                                        }
                                        var value2 = feature.GetAttribute(NAME_ATTRIBUTE);
                                        // Every feature is added here, so a second feature with
                                        // the same non-positive id under one host makes
                                        // Dictionary.Add throw.
                                        item._selectedFeatureIdNameMap.Add(id, value2);
                                    }
                                }
                            }
                            if (isValid)
                            {
                                resultList.Add(item);
                            }
                        }
                    }
                }
                catch (IOException)
                {
                    // Any IO failure while loading or parsing is reported as a CommonException
                    // carrying NoPermissionToWrite.
                    throw new CommonException(Pritatro.Common.CustomException.CommonErrorCode.NoPermissionToWrite);
                }
                catch (Exception)
                {
                    // A bare rethrow keeps the original exception and its stack trace.
                    throw;
                }
            }
#endregion
            return resultList;
        }

        public Dictionary<int, bool> GetSelectedFeatureIdList()
        {
            // Hands out the same live dictionary as SelectedFeatureIDs.
            return SelectedFeatureIDs;
        }

        public Dictionary<int, string> GetFeatureNameMap()
        {
            // Returns a copy, so callers cannot alter this item's name map.
            return new Dictionary<int, string>(this._selectedFeatureIdNameMap);
        }
    }
}
