using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.SellingFeature
{
    /// <summary>
    /// Used to enable selling features on a radio
    /// </summary>
    public interface IRadioSellFeatureEnabler
    {
        /// <summary>
        /// Returns one state per requested feature ID, keyed by that ID, in the form
        /// GenerateResultMessage expects.
        /// </summary>
        Dictionary<string, FeatureEnableState> EnableFeatures(string[] featureIDs, IDLDocument document, Dictionary<int, byte[]> hwConfigRawData, bool force = false); 
        FeatureEnableState EnableFeature(string featureID, IDLDocument document, Dictionary<int, byte[]> hwConfigRawData, bool force);
    }
}
