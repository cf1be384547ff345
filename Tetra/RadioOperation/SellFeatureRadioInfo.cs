using System;
using System.Collections.Generic;
using System.Linq;
using Tetra.Comm.Interfaces;
using Tetra.FeatureRepository;
using Tetra.SellingFeature;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// An attached radio as a row of the selling-feature dialogs, with the features that can be
    /// bought for it and the features chosen for it.
    /// </summary>
    public class SellFeatureRadioInfo : RadioInfoBase
    {
        private string _selectedFeatureString = string.Empty;

        /// <summary>Hardware configuration sections of the radio (section id to raw bytes); null when not read.</summary>
        public Dictionary<int, byte[]> HwConfigRawData { get; set; }

        /// <summary>The CPS ids of the features chosen for this radio, separated by ';' (the grid's feature cell).</summary>
        public string SelectedFeatureString
        {
            get { return _selectedFeatureString; }
            set
            {
                string text = value ?? string.Empty;
                if (text == _selectedFeatureString)
                {
                    return;
                }
                _selectedFeatureString = text;
                OnPropertyChanged("SelectedFeatureString");
            }
        }

        /// <summary>The CPS ids of the features chosen for this radio.</summary>
        public string[] SelectedFeatureIDs
        {
            get
            {
                return _selectedFeatureString.Split(';').Select(id => id.Trim()).Where(id => id.Length > 0).ToArray();
            }
            set { SelectedFeatureString = value == null ? string.Empty : string.Join(";", value); }
        }

        /// <summary>The display names of the chosen features.</summary>
        public IEnumerable<string> SelectedFeatureNames
        {
            get
            {
                IList<CommonError.SellFeatureItem> items = SellFeatureRepositoryFactory.GetSellFeatureRepository().Items;
                return SelectedFeatureIDs.Select(id => items.Where(item => item.ID == id).Select(item => item.Name).FirstOrDefault() ?? id);
            }
        }

        /// <summary>The features the radio's codeplug version and model offer, sorted; empty when not known.</summary>
        public string[] SellFeatureChoices
        {
            get { return Query(q => q.FeatureList); }
        }

        /// <summary>The offered features that the radio's hardware configuration cannot carry.</summary>
        public string[] HWNoSupportFeatures
        {
            get { return Query(q => q.HWNoSupportFeatureList); }
        }

        /// <summary>The selling features of the radio's codeplug version and model.</summary>
        public ISellFeatureQuery GetSellFeatureQuery()
        {
            return new SellFeatureQuery(CodeplugVersion, ModelType.ToString(), HwConfigRawData);
        }

        /// <summary>Reads the radio's information and its hardware configuration.</summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            CpsDeviceInfoEventArgs info = DeviceManagerSingleton.Instance.GetDeviceInfo(CPUID);
            HwConfigRawData = info == null ? null : ExtensionHwConfigSection.GetRawDataDictionary(info.HwConfigSections);
        }

        private string[] Query(Func<ISellFeatureQuery, string[]> list)
        {
            if (string.IsNullOrEmpty(CodeplugVersion))
            {
                return new string[0];
            }
            string[] result = list(GetSellFeatureQuery()) ?? new string[0];
            Array.Sort(result);
            return result;
        }
    }
}
