namespace BELVEVEX.CPService.Interface
{
    /// <summary>Section and keys of the CP service's options in the options database.</summary>
    public static class ServiceOptions
    {
        public const string OPTIONS_SERVICE_SECTION = "OPTIONS_SERVICE_SECTION";
        /// <summary>"True": warn when a codeplug packed for the flash leaves a flash block without enough free space.</summary>
        public const string OPT_FDI_IMAGE_BUILD_CONTROL = "OPT_FDI_IMAGE_BUILD_CONTROL";
    }
}
