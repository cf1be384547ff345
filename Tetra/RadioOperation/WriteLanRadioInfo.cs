/*
 * Builds and validates the language-pack choice for one radio. OnInitialize rejects codeplug
 * versions from MR5.6 up to MR5.9, then holds the radio through an allocator while it reads the
 * radio's language pack headers. From those headers it derives a sorted list of choices and a ";
 * "-joined default selection, and records English as mandatory when an English pack exists.
 * Setting SelLanString reparses the text through SelectedPackInfo, which maps each name back to a
 * header, and passes the headers to ValidateLP. Align and UnAlign switch the displayed string to a
 * prefix plus a master port name.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Tetra.Functional.Constants;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Util;
using Tetra.MemoryManagement;
using BELVEVEX.Base;
using BELVEVEX.Tetra.PackManager;
using Tetra.Comm.Interfaces;
using BELVEVEX.TaskManager;
using Tetra.Comm.FlashPack.FPHelper;
using Tetra.Comm.Utility;
using Tetra.Functional.LabView;
using BELVEVEX.FileHandler;
using BELVEVEX.CPCore;
using BELVEVEX.DL.Interface;
using Tetra.UserOptions;
using FPBase = Tetra.Comm.FlashPack.FPCommonUtil.FPBase;

namespace Tetra.RadioOperation
{
    public class WriteLanRadioInfo : RadioInfoBase
    {
        /// <summary>
        /// Selection as semicolon-separated pack descriptions; SelectedPackInfo parses this text,
        /// so it must never be null.
        /// </summary>
        private string _selLanString = string.Empty;
        /// <summary>
        /// selected language package info lists, which is a part of _packInfoList
        /// </summary>
        private List<PackHeader> _selectedPackInfo = new List<PackHeader>();

        /// <summary>
        /// language choice list
        /// </summary>
        private List<string> _lanChoices;
        /// <summary>
        /// contain lan item descrition,eg:"English; Swedish" the same as _packInfoList
        /// </summary>
        private List<PackHeader> _packInfoList = new List<PackHeader>();
        
        /// <summary>
        /// Filled only in OnInitialize, and only with the default language when an English pack is
        /// present.
        /// </summary>
        private List<string> _mandatoryLanList = new List<string>();
        
        /// <summary>
        /// Exception from the last ValidateLP call; the setter compares by reference so a
        /// validation error still allows further edits while any other InitException blocks them.
        /// </summary>
        private Exception _lanError;
        /// <summary>
        /// Out result of ReadLanPacksInfo, alongside the pack header list.
        /// </summary>
        private PackHeader _llpPack;
        /// <summary>
        /// The string which is put in front of port name
        /// Logic LAN/RFlink follow operate as the port master
        /// </summary>
        private string _alignStr = string.Empty;
        /// <summary>
        /// When true, the SelLanString getter returns _alignStr instead of the user's selection.
        /// </summary>
        private bool _aligned = false;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Checked before any radio is allocated, so an unsupported version throws without
            // touching the port.
            if (FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(ModelType.ToString(), CodeplugVersion))
            {
                throw new CCustomException(ROErrorCode.ERROR_NOT_SUPPORT_WRITE_LAN.ToString(), "can not write language whose version is >=MR5.6, <MR5.9");
            }
           
            List<PackHeader> packInfoListTemp = new List<PackHeader>();
            List<String> lanChoicesTemp = new List<String>();
            List<String> tmpList = new List<string>();
            List<String> selectedLanList = LanguagesOptions.DefaultSelLanList;
            StringBuilder sbSelctedLanList = new StringBuilder();
            // The radio is held only inside this block; everything after it works on the copied
            // header list.
            using (var allocator = new SmartRadioAllocator(CPUID))
            {
                /************************* Read the underlying info about iPackHeaders of a radio*****************************************/
                IRadio radio = allocator.Radio;
                if (FPHelper.IsRadioSupportFP(radio.CommonModelNumber, radio.CPVersion))
                {
                    RadioUtilFactory.Instance.ReadLanPacksInfo(allocator.Radio, out packInfoListTemp, out _llpPack);
                    
                    // An empty list records an error but does not stop, leaving empty choices and
                    // an empty selection.
                    if (packInfoListTemp.Count == 0)
                    {
                        InitException = new CCustomException(ROErrorCode.ERROR_REQUIRED_LAN_MISSING.ToString());
                    }
                    
                    foreach (PackHeader header in packInfoListTemp)
                    {
                        String desc = FPBase.GetPackDescription(header.packid);
                        lanChoicesTemp.Add(desc);
                        // Preselected if the radio flags it and DefaultLanOnly is off, or if its
                        // trimmed description is in the default list; e.g. with DefaultLanOnly on
                        // and list ["French "], only French matches here.
                        if ((header.select && !LanguagesOptions.DefaultLanOnly) 
                            || selectedLanList.Exists(it => it.Trim()==desc.Trim()))
                        {
                            tmpList.Add(desc);
                        }
                    }

                    if (RadioUtilFactory.Instance.HasEnglishPack(packInfoListTemp))
                    {//english pack is the only mandatoty language pack in fp pack
                        _mandatoryLanList.Add(CommConstants.RADIO_DEFAULT_LANGUAGE);
                        // English is added only if it is an actual choice and not already
                        // selected, so it never appears twice.
                        if (lanChoicesTemp.Contains(CommConstants.RADIO_DEFAULT_LANGUAGE) && !tmpList.Contains(CommConstants.RADIO_DEFAULT_LANGUAGE))
                        {
                            tmpList.Add(CommConstants.RADIO_DEFAULT_LANGUAGE);
                        }
                    }
                    
                    // Sorting keeps the joined string order independent of pack order on the
                    // radio.
                    tmpList.Sort();
                    foreach (string item in tmpList)
                    {
                        sbSelctedLanList.Append(item + "; ");
                    }
                }
                else
                {
                    IsSelected = false;
                    InitException = new CCustomException(ROErrorCode.ERROR_INVALID_CP_FOR_WRITE_LAN.ToString());
                }
            }
            // In the unsupported-codeplug branch this is an empty list, so SelectedPackInfo finds
            // nothing.
            _packInfoList = packInfoListTemp;
            
            lanChoicesTemp.Sort();
            LanChoices = lanChoicesTemp;
            // Goes through the setter, which validates; e.g. ["English","French"] gives "English;
            // French; ", trimmed to "English; French;", then "English; French". If InitException
            // is already set by another error, the setter stores nothing.
            SelLanString = sbSelctedLanList.ToString().Trim().TrimEnd(';');
        }

        public List<String> MandatoryLanguage
        {
            get
            {
                return _mandatoryLanList;
            }
        }
        
        public string SelLanString
        {
            get
            {
                if(Aligned){
                    return _alignStr;
                }
                return _selLanString;
            }
            set
            {
                // Proceeds only with no error or with the validation error it set itself;
                // otherwise only the change notification is raised.
                if (InitException == null || (Exception.ReferenceEquals(InitException, _lanError)))
                {
                    // An unchanged value returns before OnPropertyChanged, so no notification
                    // fires.
                    if (_selLanString == value)
                    {
                        return;
                    }
                    _selLanString = value;
                    _lanError = null;
                    // Cleared before validating so a passing selection removes an earlier
                    // validation error.
                    InitException = null;
                    if (!string.IsNullOrEmpty(_selLanString))
                    {
                        try
                        {
                            // A copy is passed because SelectedPackInfo wraps a list that the next
                            // read clears.
                            RadioUtilFactory.Instance.ValidateLP(this, new List<PackHeader>(SelectedPackInfo));
                        }
                        catch (Exception ex)
                        {
                            _lanError = ex;
                            InitException = ex;
                        }
                    }
                    else
                    {
                        // Normalizes null to "" so SelectedPackInfo can split it.
                        _selLanString = "";
                    }
                }
                OnPropertyChanged("SelLanString");
            }
        }

        public List<String> LanChoices
        {
            get
            {
                return _lanChoices;
            }
            set
            {
                _lanChoices = value;
                OnPropertyChanged("LanChoices");
            }
        }
        
        public ReadOnlyCollection<PackHeader> SelectedPackInfo
        {
            get
            {
                
                // Each read rebuilds the shared list; names with no matching pack are skipped,
                // e.g. "English; Xyz" yields only the English header.
                List<string> splitLanguage = new List<string>(_selLanString.Split(';'));
                _selectedPackInfo.Clear();
                foreach (string lanName in splitLanguage)
                {
                    if (!string.IsNullOrWhiteSpace(lanName))
                    {
                        PackHeader packInfo = _packInfoList.Find(it =>
                        {
                            return (FPBase.GetPackDescription(it.packid) == lanName.Trim());
                        });
                        if (packInfo != null)
                        {
                            _selectedPackInfo.Add(packInfo);
                        }
                    }
                }
                // The wrapper views the same list that the next call clears and refills.
                return _selectedPackInfo.AsReadOnly();
            }
        }
        /// <summary>
        /// Align to a master port
        /// </summary>
        /// <param name="portName4AlignWith"></param>
        public void Align(string portName4AlignWith)
        {
            // Raises no change notification; the getter returns the new string on its next read.
            _alignStr = AlignStrPrefix + portName4AlignWith;
            _aligned = true;
        }

        public void UnAlign()
        {
            _aligned = false;
            // Notifies only if an align string was set, then clears it.
            if (!string.IsNullOrEmpty(_alignStr))
            {
                _alignStr = string.Empty;
                OnPropertyChanged("SelLanString");
            }
        }

        public bool Aligned
        {
            get { return _aligned; }
        }
    }
}
