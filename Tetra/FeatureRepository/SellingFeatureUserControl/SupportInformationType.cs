namespace Tetra.FeatureRepository.SellingFeatureUserControl
{
    /// <summary>
    /// The kinds of status line of <see cref="EnableSellingFeatureProperties"/>; each name, with
    /// the prefix "__SellingFeature_SupportInformation_", is the language key of its text.
    /// </summary>
    public enum SupportInformationType
    {
        /// <summary>Nothing is going on: the loaded entitlements are shown.</summary>
        NormalInfo,

        /// <summary>Licences are being requested.</summary>
        ActiveActivating,

        /// <summary>No licence could be had for a device ({0}).</summary>
        FailedResult,

        /// <summary>The licences were saved to a file ({0}).</summary>
        SucceedDownloadLicenseZip,

        /// <summary>A request file could not be read.</summary>
        RadiosFileFail
    }
}
