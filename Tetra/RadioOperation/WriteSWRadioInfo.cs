using System.Collections.Generic;
using System.IO;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// A radio row of the write-software dialog: the firmware files of the radio's platform in
    /// the firmware folder, plus the choice to browse for another file.
    /// </summary>
    public class WriteSWRadioInfo : RadioInfoBase
    {
        private string _selectedSW = string.Empty;

        /// <summary>The software choice that asks the user for a firmware file.</summary>
        public static string CustomBrowseChoice
        {
            get { return ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Software_Browse"); }
        }

        /// <summary>Software names offered for the radio.</summary>
        public List<string> SWChoices { get; private set; }

        /// <summary>The chosen software name (or CustomBrowseChoice).</summary>
        public string SelectedSW
        {
            get { return _selectedSW; }
            set
            {
                _selectedSW = value ?? string.Empty;
                OnPropertyChanged("SelectedSW");
            }
        }

        /// <summary>The firmware file the user browsed for (used with CustomBrowseChoice).</summary>
        public string CustomSWPath { get; set; }

        /// <summary>Offers the firmware files whose platform is the radio's own.</summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            List<string> choices = new List<string>();
            SoftWareName current = SoftWareName.ValidateSoftWareName(RadioVersion);
            if (Directory.Exists(CommConstants.CommFirmwareDir))
            {
                foreach (string file in Directory.GetFiles(CommConstants.CommFirmwareDir, "*.z19"))
                {
                    SoftWareName sw = SoftWareName.ValidateSoftWareName(file);
                    if (sw != null && (current == null || sw.PlatformID == current.PlatformID))
                    {
                        choices.Add(sw.SWVersion);
                    }
                }
            }
            choices.Add(CustomBrowseChoice);
            SWChoices = choices;
            SelectedSW = choices[0];
        }

        /// <summary>The firmware file of the chosen software, or empty when there is none.</summary>
        public string GetSelectedSWFullPath()
        {
            if (SelectedSW == CustomBrowseChoice)
            {
                return CustomSWPath ?? string.Empty;
            }
            SoftWareName sw = SoftWareName.ValidateSoftWareName(SelectedSW);
            return sw == null ? string.Empty : Path.Combine(CommConstants.CommFirmwareDir, sw.SWVersionNoDot + ".z19");
        }
    }
}
