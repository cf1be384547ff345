namespace Tetra.ProfileHandler
{
    /// <summary>
    /// Error IDs of the profile handler, used by name (ToString()) as error IDs and as the
    /// language-resource keys of their messages.
    /// </summary>
    public enum ProfileHandlerErrorCode
    {
        /// <summary>No profile can be made of a Zeon codeplug.</summary>
        TF0066_IDS_STR_ZEON_ERROR = 66
    }
}
