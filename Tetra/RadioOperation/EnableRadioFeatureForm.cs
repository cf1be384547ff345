namespace Tetra.RadioOperation
{
    /// <summary>
    /// The depot dialog that enables selling features on attached radios: the radios with the
    /// features offered for each, the features to enable and the power-off choice, as in the
    /// Flexera dialog (the depot command enables them without a licence server).
    /// </summary>
    internal class EnableRadioFeatureForm : FlexeraEnableRadioFeatureForm
    {
    }
}
