/*
 * Bundles what an activation needs for one device: its TEI, the feature on/off map, the .licx
 * package path and, for application requests, a feature-name map. The constructor takes these
 * values from a LicenseRequestItem and forces the .licx extension. BinerySavingPath derives the
 * device's temporary binary path from the package path and the TEI.
 */
using System;
using System.Collections.Generic;

using Tetra.FeatureRepository;

namespace Licensing.RequestSellingFeature
{
    public class ActivationTaskParam
    {
        public string TEI { get; private set; }
        public Dictionary<int, bool> FeatureIdList { get; private set; }
        public string SavingZipFileName { get; private set; }
        /// <summary>
        /// The only member that can be set from outside after construction.
        /// </summary>
        public ActivationResult ActivationResultObj { get; set; }
        /// <summary>
        /// Stays null for radio list items, so GetFeatureNameById returns an empty string for them.
        /// </summary>
        private Dictionary<int, string> _featureIdNameList;
        public string BinerySavingPath
        {
            get
            {
                // the path is like this
                // work path -> _(RequestName)_licx_tmpfolder/PELRAVEL_(TEI).bin
                if (string.IsNullOrEmpty(TEI) || string.IsNullOrEmpty(SavingZipFileName))
                {
                    // Returns an empty string instead of a partial path when the device id or
                    // package name is missing.
                    return string.Empty;
                }
                // Example: "C:\out\req.licx" gives "C:\out\_req_licx_tmpfolder\PELRAVEL_<TEI>.bin", so
                // each device gets its own binary inside a folder named after the package.
                var savingPath = System.IO.Path.GetDirectoryName(SavingZipFileName);
                var filename = System.IO.Path.GetFileNameWithoutExtension(SavingZipFileName);
                var tempfolder = System.IO.Path.Combine(savingPath, String.Format("_{0}_licx_tmpfolder",filename));
                return System.IO.Path.Combine(tempfolder, @"PELRAVEL_" + TEI + @".bin");
            }
        }
        public ActivationTaskParam(Licensing.OfflineSupport.LicenseRequestItem requestItem, string savingZipFileName)
        {
            this.TEI = requestItem.DeviceID;
            //// For Radio List Device
            if (requestItem is OfflineSupport.RadioListItem)
            {
                // Radio list items supply only the on/off map.
                FeatureIdList = (requestItem as OfflineSupport.RadioListItem).GetSelectedFeatureIdList();

            }
            else //// For Application List
            {
                // Any item that is not a RadioListItem is treated as an ApplicationRequestItem;
                // its on/off map is shared live with the item, while the name map is a copy.
                FeatureIdList = (requestItem as OfflineSupport.ApplicationRequestItem).GetSelectedFeatureIdList();
                this._featureIdNameList = (requestItem as OfflineSupport.ApplicationRequestItem).GetFeatureNameMap();
            }
            //// Assign the Saving Path property
            if (!System.IO.Path.GetExtension(savingZipFileName).Equals(".licx", StringComparison.OrdinalIgnoreCase))
            {
                // The extension check ignores case, so "req.LICX" is kept as is, while "req"
                // becomes "req.licx" and "req.zip" becomes "req.zip.licx".
                this.SavingZipFileName = String.Format("{0}{1}", savingZipFileName, ".licx");
            }
            else
            {
                this.SavingZipFileName = savingZipFileName;
            }
        }
        public string GetFeatureNameById(int featureId)
        {
            // The null check covers radio list items, which have no name map.
            if (_featureIdNameList != null && _featureIdNameList.ContainsKey(featureId))
            {
                return _featureIdNameList[featureId];
            }
            return String.Empty;
        }
    }
}
