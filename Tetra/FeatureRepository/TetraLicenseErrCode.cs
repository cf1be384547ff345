namespace Tetra.FeatureRepository
{
    /// <summary>
    /// Errors of the CPS licence dialogs and commands. Each name is also the language-resource key
    /// of its message.
    /// </summary>
    public enum TetraLicenseErrCode
    {
        /// <summary>The host ID of this machine could not be read.</summary>
        ERR_CPS_CANT_GET_HOSTID,

        /// <summary>The host ID request file could not be written.</summary>
        ERR_CPS_CANT_SAVE_HOSTID,

        /// <summary>A CPS licence file could not be imported.</summary>
        ERR_CPS_CANT_IMPORT_LICENSE,

        /// <summary>The licensing layer failed unexpectedly.</summary>
        ERR_CPS_INTERNAL_EXCEPTION,

        /// <summary>The selling-feature licence files could not be read.</summary>
        ImportLicenseReadFilesFailed
    }
}
