/*
 * Models one radio in an offline licence request list: its identity, model, codeplug version and
 * the selling features chosen for it, plus validation text for a bound grid. Items are built from
 * a connected radio's info, from a codeplug archive file, or from lines of a comma-separated list
 * file. Each path fills the identity fields and then calls CreateSellfeatureQuery before
 * InitializeRadioItem, because the default feature selection is filtered through the query that
 * the first call builds. The semicolon-separated SelectedFeatureString is the source of truth: its
 * setter rebuilds two dictionaries keyed by numeric feature ID, which ErrMsg, Applicable and
 * ToString read. The dependency checks behind ErrMsg and Applicable also set the flag returned by
 * HasWarning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using System.Text.RegularExpressions;
using System.IO;
using BELVEVEX.Controller;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.FileHandler;
using BELVEVEX.TaskManager;
using Pritatro.CommonTool.GUI.Controls;
using BELVEVEX.Gui;
using Tetra.Functional.Basic;
using Tetra.Functional.Constants;
using Tetra.RadioOperation;
using Tetra.SellingFeature;
using CommonError;

namespace Licensing.OfflineSupport
{
    public class RadioListItem : LicenseRequestItem
    {
        /// <summary>
        /// Header names of the list file; IsContentTitle skips any line that contains one of them.
        /// </summary>
        public const string radioListTitle = "TEI,SerialNumber,ModelType,CodeplugVersion,FeatureNameIds";
        private Tetra.FeatureRepository.ISellFeatureRepository _saleFeatureRepository = null;
        private Tetra.SellingFeature.ISellFeatureQuery _sellFeatureQuery = null;
        /// <summary>
        /// Set as a side effect of the two dependency checks: true when there is no feature query,
        /// otherwise true only when the last depends-on check found missing features.
        /// </summary>
        bool _hasWarning = false;        
        private readonly string _featureMutexInvalidClause = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_FeatureMutextInvalid_Clause");
        private readonly string _featureMutexInvalidFormatString = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_FeatureMutextInvalid_FormatString");
        private readonly string _featureMissedDependsOnClause = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_FeatureMissedDependsOn_Clause");
        private readonly string _featureMissedDependsOnFormatString = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_FeatureMissedDependsOn_FormatString");
        private readonly string _noFeatureSelectedPrompt = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_NoFeatureSelectedPrompt");
        private readonly string _readyPrompt = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_ReadyPrompt");
        private readonly string _failedGetDenpencyString = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FailedGetMutexAndDependency");
        private readonly string _unknownRadio = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("Functiona_License_Unknown_Radio");
        /// <summary>
        /// Maps each selected numeric feature ID to its feature name. Applicable, ToString and both
        /// dependency checks read it.
        /// </summary>
        private Dictionary<int, string> _selectedFeatureIdNamesDic = new Dictionary<int, string>();

        private string _modelName = string.Empty;
        public String ModelName
        {
            get 
            {
                // An empty model name shows as the unknown-radio text in the grid. ToString reads
                // the backing fields, so a list file gets an empty column instead.
                if (!string.IsNullOrEmpty(_modelName))
                {                    
                    return _modelName;
                }
                else
                {
                    return _unknownRadio;
                }
            }
            set
            {
                if (_modelName == value)
                {
                    return;
                }
                _modelName = value;
                OnPropertyChanged("ModelName");
            }
        }

        private string _serialNumber = string.Empty;
        public String SerialNumber
        {
            get 
            {
                if (!string.IsNullOrEmpty(_serialNumber))
                {                    
                    return _serialNumber;
                }
                else
                {
                    return _unknownRadio;
                }
            }
            set
            {
                if (_serialNumber == value)
                {
                    return;
                }
                _serialNumber = value;
                OnPropertyChanged("SerialNumber");
            }
        }

        private string _version = string.Empty;
        public String Version
        {
            get 
            {
                if (!string.IsNullOrEmpty(_version))
                {
                    return _version;
                }
                else
                {
                    return _unknownRadio;
                }
            }
            set
            {
                if (_version == value)
                {
                    return;
                }
                _version = value;
                OnPropertyChanged("Version");
            }
        }

        private string _modelType = string.Empty;
        /// <summary>
        /// Column 2 of a list file, kept only by LoadFromFiles. When the model lookup fails, it
        /// becomes the displayed model name.
        /// </summary>
        private string _modelTypeFromFile = string.Empty;

        /// <summary>
        /// New items start selected.
        /// </summary>
        bool _isSelected = true;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Baseline selection that SelectedFeatureChanged compares against. InitializeRadioItem and
        /// ResetInitialSelectedString set it.
        /// </summary>
        private string _initialSelectedFeatures = string.Empty;
        /// <summary>
        /// Same keys as _selectedFeatureIdNamesDic, each mapped to true. ErrMsg uses its count and
        /// GetSelectedFeatureIdList hands it out.
        /// </summary>
        private Dictionary<int, bool> _selectedFeatureIdIDs = new Dictionary<int, bool>();
        string _selectedFeatureString = string.Empty;
        public string SelectedFeatureString
        {
            get
            {
                return _selectedFeatureString;
            }
            set
            {
                if (_selectedFeatureString == value)
                {
                    return;
                }
                // Null is stored as empty, so the split below and later splits never see null.
                _selectedFeatureString = value == null ? string.Empty : value;
                _selectedFeatureIdNamesDic.Clear();
                _selectedFeatureIdIDs.Clear();
                if (!string.IsNullOrEmpty(_selectedFeatureString))
                {
                    // Each name is trimmed and turned into a numeric ID. Only IDs above zero are
                    // kept, and the stored name is looked up again from that ID. Duplicate names
                    // collapse onto one key, so "A;A" yields one entry.
                    string[] features = _selectedFeatureString.Split(';');
                    if (features != null && features.Length > 0)
                    {
                        int featureId;
                        foreach (string feature in features)
                        {
                            featureId = Tetra.FeatureRepository.FlexeraFeatureRepository.Repository.GetiTMFeatureIDByCPSFeatureID(feature.Trim());
                            if (featureId > 0)
                            {
                                _selectedFeatureIdNamesDic[featureId] = Tetra.FeatureRepository.FlexeraFeatureRepository.Repository.GetCPSFeatureIDByiTMId(featureId);
                                _selectedFeatureIdIDs[featureId] = true;
                            }
                        }
                    }
                }
                
                OnPropertyChanged("SelectedFeatureString");
                // ErrMsg is derived from the selection, so a bound view must re-read it whenever
                // the selection changes.
                OnPropertyChanged("ErrMsg");
            }
        }

        public string ErrMsg
        {
            get
            {
                // Checks run in a fixed order. An empty selection comes first, then a missing
                // query or repository, then mutex conflicts, which take precedence over missing
                // depends-on features. Both lists are computed before the tests, so HasWarning
                // reflects the depends-on result even when a mutex message is returned.
                if (_selectedFeatureIdIDs.Count == 0)
                {
                    return _noFeatureSelectedPrompt;
                }

                if (_sellFeatureQuery == null || _saleFeatureRepository == null)
                {
                    return _failedGetDenpencyString;
                }

                List<KeyValuePair<string, string>> invalidMutexDependencies = GetInvalidateMutexDependencies();
                List<KeyValuePair<string, string>> missedDependsOnDependencies = GetMissedDependsOnDependencies();

                if (invalidMutexDependencies.Count > 0)
                {
                    string mutexErrorString = GenerateMutexErrorString(invalidMutexDependencies);
                    return mutexErrorString;
                }
                else if (missedDependsOnDependencies.Count > 0)
                {
                    string missedDependsonErrorString = GenerateMissedDependsOnWarningString(missedDependsOnDependencies);
                    return missedDependsonErrorString;
                }
                else
                {
                    return _readyPrompt;
                }
            }
        }

        public bool HasWarning()
        {
            return _hasWarning;
        }

        public bool Applicable
        {
            get
            {
                // Only mutex conflicts block an item; a missing depends-on feature does not. With
                // no feature query the mutex list is empty, so any non-empty selection counts as
                // applicable.
                bool applicable = _selectedFeatureIdNamesDic.Count > 0 && GetInvalidateMutexDependencies().Count == 0;
                return applicable;
            }
        }

        #region Constructor
        /// <summary>
        /// Used only by LoadFromFiles, which fills the fields itself before running the same two
        /// initialisation calls.
        /// </summary>
        private RadioListItem()
        {

        }

        public RadioListItem(Tetra.RadioOperation.SellFeatureRadioInfo sellFeatureRadioInfo)
        {
            // A radio without a TEI cannot be identified, so construction fails and the caller
            // must handle the exception.
            if (string.IsNullOrEmpty(sellFeatureRadioInfo.TEI))
            {
                throw new Pritatro.Common.Communication.TetraUtility.CCustomException(((Tetra.RadioOperation.ROErrorCode)14).ToString(), "The radio is corrupted!");
            }
            DeviceID = sellFeatureRadioInfo.TEI;            
            // SetModelType resolves the numeric model type into a marketing name and the model
            // type string.
            SetModelType(sellFeatureRadioInfo.ModelType.ToString());
            _serialNumber = sellFeatureRadioInfo.SerialNumber;
            _version = sellFeatureRadioInfo.CodeplugVersion;
            // The radio's own query is kept when CreateSellfeatureQuery returns early. In that
            // case the repository stays null, and ErrMsg reports the failed-dependency text.
            _sellFeatureQuery = sellFeatureRadioInfo.GetSellFeatureQuery();
            CreateSellfeatureQuery();
            InitializeRadioItem();
        }

        /// <summary>
        /// Any failure here is logged and swallowed, so the object still exists with only the
        /// fields set before the failure. A protected codeplug or an empty terminal ID ends up this
        /// way.
        /// </summary>
        public RadioListItem(string cpFileName)
        {
            try
            {
                IArchiveFile archiveFile = CArchiveFileFactory.OpenArchiveFileFactory(cpFileName);
                List<KeyValuePair<string, byte[]>> streamContents = new List<KeyValuePair<string, byte[]>>();
                archiveFile.ReadArchiveFile(cpFileName, ref streamContents);
                if (archiveFile.IsCPAuthenticationProtected(cpFileName))
                {
                    throw new Exception();
                }

                string strDeviceId = string.Empty;
                archiveFile.IoControl("QUERYRADIOTERMINALID", ref strDeviceId, false);
                // Device IDs are capped at 15 characters and upper-cased; a 17-character "abc…" ID
                // keeps its first 15 characters as "ABC…".
                if (strDeviceId.Length > 15)
                {
                    strDeviceId = strDeviceId.Substring(0, 15).ToUpperInvariant();
                }
                else
                {
                    strDeviceId = strDeviceId.ToUpperInvariant();
                }
                if (string.IsNullOrEmpty(strDeviceId))
                {
                    throw new Pritatro.Common.Communication.TetraUtility.CCustomException(((Pritatro.Common.CustomException.CommonErrorCode)1263).ToString(), "Invalid Codeplug file!");
                }

                string modelNumber = string.Empty;
                archiveFile.IoControl("ModelNumber", ref modelNumber, false);               

                string strSerialNumber = string.Empty;
                archiveFile.IoControl("QUERYRADIOSERIALNUMBER", ref strSerialNumber, false);

                string homeMcc = string.Empty;
                archiveFile.IoControl("HomeMcc", ref homeMcc, false);

                string strVersionInfo = string.Empty;
                archiveFile.IoControl("QUERYRADIOCODEPLUGVERSION", ref strVersionInfo, false);
                // The version is written to the backing field, so no change notification is raised
                // here.
                _version = strVersionInfo;

                DeviceID = strDeviceId;                               
                SerialNumber = strSerialNumber;
                // The model is looked up by model number together with the home MCC. _modelType is
                // set only when a model is found, which CreateSellfeatureQuery needs.
                SetModelNumber(modelNumber, homeMcc);
                
                CreateSellfeatureQuery();
                InitializeRadioItem();
            }
            catch (Exception ex)
            {
                Pritatro.Common.LogUtility.LogManager.GetLogger("Exp_Logger").Error(ex, "RadioListItem(string cpFileName)");
            }
        }
        #endregion

        /// <summary>
        /// Radios without a TEI are skipped, and any radio whose construction throws is logged and
        /// left out. The result can be shorter than the input, and a null input gives an empty
        /// list.
        /// </summary>
        public static List<RadioListItem> ConvertRadioItems(List<Tetra.RadioOperation.SellFeatureRadioInfo> lstSellFeatureRadioInfo)
        {
            List<RadioListItem> lstRadioItems = new List<RadioListItem>();
            if (lstSellFeatureRadioInfo != null)
            {
                foreach (Tetra.RadioOperation.SellFeatureRadioInfo info in lstSellFeatureRadioInfo)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(info.TEI))
                        {
                            lstRadioItems.Add(new RadioListItem(info));
                        }
                    }
                    catch (Exception ex)
                    {
                        Pritatro.Common.LogUtility.LogManager.GetLogger("Exp_Logger").Error(ex, "Create radio list item faile!");
                    }
                }
            }

            return lstRadioItems;
        }

        /// <summary>
        /// output format:
        ///             TEI,Serial_ID,Model,Version,featurename1,Feature_ID,
        ///             3000000000,2223333,RU,R01.04.00,Internal GPS,258,
        /// </summary>
        public override string  ToString()
        {
            // The four identity columns use the backing fields, so empty values stay empty instead
            // of showing the unknown-radio text. Each selected feature then adds a name,ID pair,
            // and a trailing comma ends the line. LoadFromFiles reads the same layout back:
            // feature names fail its integer parse and are skipped, and the IDs are used.
            string strRadioInfo = this.DeviceID + ","
                   + _serialNumber + ","
                   + _modelType + ","
                   + _version;

            string strFeature = string.Empty;
            foreach (KeyValuePair<int,string> feature in _selectedFeatureIdNamesDic)
            {
                int featureId = feature.Key;
                string featureName = feature.Value;
                strFeature = strFeature + "," + featureName + "," + featureId;
            }

            return (strRadioInfo + strFeature + ",");
        }

        public Dictionary<int,bool>  GetSelectedFeatureIdList()
        {
            // Returns the field itself, so a caller that changes it changes the count ErrMsg
            // checks.
            return _selectedFeatureIdIDs;
        }

        /// <summary>
        /// Returns null when there is no query or the query throws. Otherwise it returns the
        /// query's FeatureList sorted with Array.Sort's default string comparison.
        /// </summary>
        public string[] GetSellFeatureChoices()
        {
            try
            {
                if (_sellFeatureQuery == null)
                {
                    return null;
                }

                string[] result = _sellFeatureQuery.FeatureList;
                if (result != null)
                {
                    Array.Sort(result);
                }
                return result;
            }
            catch
            {
                return null;
            }
        }

        public bool SelectedFeatureChanged()
        {
            // Order does not matter. With a baseline of "A;B", the selection "B;A" is unchanged,
            // while "A;C" or "A;B;C" counts as changed. A current entry also matches a baseline
            // entry after trimming, so " B" matches "B".
            if (_initialSelectedFeatures == null)
            {
                return (_selectedFeatureString == null) ? false : true;
            }
            else
            {
                if (_selectedFeatureString == null)
                {
                    return _initialSelectedFeatures == null ? false : true;
                }
                else
                {
                    string[] oldSelections = _initialSelectedFeatures.Split(';');
                    string[] currentSelections = _selectedFeatureString.Split(';');
                    if (oldSelections.Length != currentSelections.Length)
                    {
                        return true;
                    }

                    foreach (string currentSelection in currentSelections)
                    {
                        if (!string.IsNullOrEmpty(currentSelection) &&
                            !oldSelections.Contains<string>(currentSelection.Trim())         &&
                            !oldSelections.Contains<string>(currentSelection))
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }           
        }

        public void ResetInitialSelectedString()
        {
            // Makes the current selection the new baseline, so SelectedFeatureChanged returns
            // false until the next edit.
            _initialSelectedFeatures = _selectedFeatureString;
        }      

        private void CreateSellfeatureQuery()
        {
            try
            {
                // A query needs both the codeplug version and a resolved model type. Without them
                // both fields keep their earlier values.
                if (string.IsNullOrEmpty(this._version) || string.IsNullOrEmpty(this._modelType))
                {
                    return;
                }

                _saleFeatureRepository = Tetra.FeatureRepository.SellFeatureRepositoryFactory.GetSellFeatureRepository();
                _sellFeatureQuery = new SellFeatureQuery(this._version, this._modelType, null);
            }
            catch (Exception)
            {
                _sellFeatureQuery = null;
                _saleFeatureRepository = null;
            }
        }

        private void SetModelNumber(string modelNumber, string homeMcc)
        {
            // The lookup uses the model number and home MCC read from the codeplug. When no model
            // is found, the list-file model text is used if there is one.
            IModelHanlder hanlder = ModelHandlerFactorySingleton.GetInstance();                        
            IModel modelInfo = hanlder.GetModel(modelNumber, homeMcc);
            if (modelInfo != null)
            {
                ModelName = modelInfo.MarketingName;
                _modelType = modelInfo.ModelType.ToString();
            }
            else
            {
                if (!string.IsNullOrEmpty(_modelTypeFromFile))
                {
                    ModelName = _modelTypeFromFile;
                }
            }
        }

        private void SetModelType(string modelTypeStr)
        {
            if (string.IsNullOrWhiteSpace(modelTypeStr))
            {
                return;
            }

            // Text that is not an integer is shown as the model name as it stands. The lookup then
            // runs with 0, and a model it finds overrides that name.
            int modelType = 0;
            if (!int.TryParse(modelTypeStr, out modelType))
            {
                ModelName = modelTypeStr;
            }

            IModelHanlder hanlder = ModelHandlerFactorySingleton.GetInstance();             
            IModel modelInfo = hanlder.GetModel(modelType);
            if (modelInfo != null)
            {
                ModelName = modelInfo.MarketingName;
                _modelType = modelInfo.ModelType.ToString();
            }
            else
            {
                // _modelTypeFromFile is set only by LoadFromFiles, so for a connected radio a
                // failed lookup leaves the name unchanged.
                if (!string.IsNullOrEmpty(_modelTypeFromFile))
                {
                    ModelName = _modelTypeFromFile;
                }
            }
        }

        /// <summary>
        /// Gets the Selection feature name list.
        /// </summary>
        /// <returns>The sorted, lower-cased selection feature list</returns>
        public List<string> GetSelectedFeatureNameList()
        {
            // An empty selection splits into one empty entry, so the result then holds one empty
            // string. " B;a" gives ["a", "b"].
            _selectedFeatureString = _selectedFeatureString ?? string.Empty; 
            List<string> result = new List<string>();
            foreach (var featureId in _selectedFeatureString.Split(';'))
            {
                var featureName = featureId.Trim().ToLowerInvariant();                                
                result.Add(featureName);
            }
            result.Sort((featureName1, featureName2) => string.Compare(featureName1, featureName2, StringComparison.OrdinalIgnoreCase));
            return result;
        }

        #region io
        /// <summary>
        /// Every line except header lines becomes one selected item, and lines from several files
        /// go into one list. The first bad line aborts the whole load with a CommonException: an
        /// IOException gets one code, and any other failure gets another. A short line, whose
        /// missing columns throw on indexing, counts as an other failure, as does a rejected device
        /// ID.
        /// </summary>
        public static BindingList<RadioListItem> LoadFromFiles(string[] fileNames)
        { 
            BindingList<RadioListItem> result = new BindingList<RadioListItem>();

            foreach (string filename in fileNames)
            {
                try
                {
                    string[] radioListContent = File.ReadAllLines(filename);
                    foreach (string radioItemContent in radioListContent)
                    {
                        if (IsContentTitle(radioItemContent))
                        {
                            continue;
                        }

                        RadioListItem radio = new RadioListItem();
                        string[] colums = radioItemContent.Split(',');                        
                        radio.IsSelected = true;                           

                        radio.DeviceID = colums[0].Trim();
                        radio.SerialNumber = colums[1].Trim();
                        // The raw column is stored before SetModelType runs, so a failed model
                        // lookup can fall back to it.
                        radio._modelTypeFromFile = colums[2].Trim();
                        radio.SetModelType(colums[2].Trim());
                        radio.Version = colums[3].Trim();

                        if (!IsDeviceIdValid(radio.DeviceID))
                        {
                            throw new Pritatro.Common.CustomException.CommonException((Pritatro.Common.CustomException.CommonErrorCode)1263);
                        }

                        string selectFeatureIds =  string.Empty;
                        // Columns from index 4 on hold name,ID pairs. For
                        // "3000000000,2223333,RU,R01.04.00,Internal GPS,258,", "Internal GPS"
                        // fails the parse, "258" is looked up to its name, and the empty last
                        // column is skipped.
                        for (int i = 4; i < colums.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(colums[i]))
                            {
                                int featureId;
                                if (int.TryParse(colums[i], out featureId) && featureId != 0)
                                {
                                    string strFeatrueName = Tetra.FeatureRepository.FlexeraFeatureRepository.Repository.GetCPSFeatureIDByiTMId(featureId);
                                    if (!string.IsNullOrEmpty(strFeatrueName))
                                    {
                                        selectFeatureIds = selectFeatureIds + strFeatrueName + ";";
                                        // The SelectedFeatureString setter below clears and
                                        // rebuilds this dictionary from the joined names, so the
                                        // setter's lookup sets the final entries.
                                        radio._selectedFeatureIdNamesDic[featureId] = strFeatrueName;
                                    }
                                    else
                                    {
                                        Pritatro.Common.LogUtility.LogManager.GetLogger("Exp_Logger").Error("Invalid featureId:" + featureId + " while load featureList from file : " + filename);
                                    }
                                }
                            }                             
                        }

                        selectFeatureIds = selectFeatureIds.TrimEnd(';');
                        // Setting the string also fills both ID dictionaries. InitializeRadioItem
                        // then keeps this non-empty selection as the baseline instead of applying
                        // defaults.
                        radio.SelectedFeatureString = selectFeatureIds;

                        radio.CreateSellfeatureQuery();
                        radio.InitializeRadioItem();
                        result.Add(radio);
                    }
                }
                catch (IOException)
                {
                    throw new Pritatro.Common.CustomException.CommonException((Pritatro.Common.CustomException.CommonErrorCode)14);
                }
                catch (Exception)
                {
                     throw new Pritatro.Common.CustomException.CommonException((Pritatro.Common.CustomException.CommonErrorCode)1263);
                }
            }

            return result;
        }

        private static bool IsDeviceIdValid(string deviceId)
        {
            // The alternation matches an ID that starts with a letter or digit, or one that ends
            // in hyphens. "3000000000" passes on its first character.
            string strPattern = @"^[A-Za-z0-9]|[-]+$";            
            Regex check = new Regex(strPattern);
            if (check.IsMatch(deviceId))
            {
                return true;
            }
            return false;
        }

        private static bool IsContentTitle(string radioListItemStr)
        {
            // Matching is by substring, so any line that contains a header name such as "TEI" or
            // "ModelType" anywhere is treated as a header and skipped.
            string[] theadItemStrs = radioListTitle.Split(','); 
            foreach (string theadItemStr in theadItemStrs)
            {
                if (!string.IsNullOrEmpty(theadItemStr) && radioListItemStr.Contains(theadItemStr.Trim()))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Collects (selected, conflicting) pairs where both features are selected. A pair is not
        /// added when its reverse is already recorded, so when A and B exclude each other and both
        /// are selected, only (A, B) is reported.
        /// </summary>
        private List<KeyValuePair<string, string>> GetInvalidateMutexDependencies()
        {
            List<KeyValuePair<string, string>> featureDependencies = new List<KeyValuePair<string, string>>();            
            if (_sellFeatureQuery == null)
            {
                _hasWarning = true;
                return featureDependencies;
            }
            // iterate thru the current feature id for mutex feature
            foreach (var featureID in _selectedFeatureIdNamesDic.Values)
            {
                var mutex = from mutexFeatureID in _sellFeatureQuery.GetMutexFeature(featureID)
                            where Array.FindIndex(this._selectedFeatureIdNamesDic.Values.ToArray(), p => p == mutexFeatureID) >= 0
                            where featureDependencies.FindIndex(p => p.Key == mutexFeatureID && p.Value == featureID) < 0
                            select new KeyValuePair<string, string>(featureID, mutexFeatureID);
                featureDependencies.AddRange(mutex);
            }
            return featureDependencies;
        }

        private List<KeyValuePair<string, string>> GetMissedDependsOnDependencies()
        {
            List<KeyValuePair<string, string>> featureDependencies = new List<KeyValuePair<string, string>>();
            if (_sellFeatureQuery == null)
            {
                _hasWarning = true;
                return featureDependencies;
            }

            // iterate thru the current feature id for dependson feature
            foreach (var featureID in _selectedFeatureIdNamesDic.Values)
            {
                // A depends-on feature is reported only if this radio offers it among its choices
                // and it is not already selected. Prerequisites the radio cannot take are ignored.
                var dependson = from dependsOnFeatureID in _sellFeatureQuery.GetDependsOnFeature(featureID)
                                where Array.FindIndex(GetSellFeatureChoices(), p => p == dependsOnFeatureID) >= 0
                                where Array.FindIndex(this._selectedFeatureIdNamesDic.Values.ToArray(), p => p == dependsOnFeatureID) < 0
                                select new KeyValuePair<string, string>(featureID, dependsOnFeatureID);
                featureDependencies.AddRange(dependson);
            }
            _hasWarning = featureDependencies.Count > 0;
            return featureDependencies;
        }

        private string GenerateMutexErrorString(List<KeyValuePair<string, string>> invalidDependencies)
        {
            // Each pair fills the resource format string with the selected feature and the other
            // feature. The trim then removes trailing whitespace and semicolons, so a separator
            // such as "; " after the last pair becomes a single period.
            string result = _featureMutexInvalidClause;
            foreach (KeyValuePair<string, string> pair in invalidDependencies)
            {
                result += string.Format(_featureMutexInvalidFormatString, pair.Key, pair.Value);
            }

            result = result.TrimEnd().TrimEnd(';') + '.';

            return result;
        }

        private string GenerateMissedDependsOnWarningString(List<KeyValuePair<string, string>> missedDependencies)
        {
            // Built the same way as the mutex text, from the depends-on clause and format string.
            string result = _featureMissedDependsOnClause;
            foreach (KeyValuePair<string, string> pair in missedDependencies)
            {
                result += string.Format(_featureMissedDependsOnFormatString, pair.Key, pair.Value);
            }
            result = result.TrimEnd().TrimEnd(';') + '.';
            return result;
        }

        private void InitializeRadioItem()
        {
            // A selection loaded from a file becomes the baseline unchanged.
            if (!string.IsNullOrEmpty(_selectedFeatureString))
            {
                _initialSelectedFeatures = _selectedFeatureString;
            }
            else
            {
                // Defaults come from the user options as a semicolon-separated list. When a query
                // exists, only defaults that appear in the radio's FeatureList are kept. Without a
                // query, all defaults are applied unchecked.
                List<string> defaultSelFeatures = new List<string>(Pritatro.Common.Communication.TetraUtility.OptionsDatabaseSingleton.Instance.GetValue(Tetra.UserOptions.SellingFeature.SellingFeatureOptions.OPTIONS_RADIO_SELLING_FEATURE_SECTION,
                Tetra.UserOptions.SellingFeature.SellingFeatureOptions.OPT_DEFAULT_SELECTED_SELLING_FEATURE).Split(';'));
                if (_sellFeatureQuery != null)
                {
                    var selectedFeatures = from defaultSelFeature in defaultSelFeatures
                                           where Array.FindIndex(_sellFeatureQuery.FeatureList, p => p == defaultSelFeature) >= 0
                                           select defaultSelFeature;
                    SelectedFeatureString = string.Join(";", selectedFeatures.ToArray());
                }
                else
                {
                    SelectedFeatureString = string.Join(";", defaultSelFeatures.ToArray());
                }             

                // The applied defaults become the baseline, so a freshly built item reports no
                // change.
                _initialSelectedFeatures = _selectedFeatureString;
            }
        }
    }
}
