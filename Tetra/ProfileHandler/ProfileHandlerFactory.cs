namespace Tetra.ProfileHandler
{
    /// <summary>Creates the handler of a kind of profile; names the profile file extensions.</summary>
    public static class ProfileHandlerFactory
    {
        public static readonly string ProfileFileExt = ".prl";
        public static readonly string SdsProfileFileExt = ".sprl";
        public static readonly string CustomProfileFileExt = ".cprl";

        public static IProfileHandler CreateHandler(ProfileType profileType)
        {
            return new GroupProfileHandler(profileType);
        }

        /// <summary>The file extension of a kind of profile.</summary>
        internal static string GetFileExt(ProfileType profileType)
        {
            switch (profileType)
            {
                case ProfileType.Sds:
                    return SdsProfileFileExt;
                case ProfileType.CustomProfile:
                    return CustomProfileFileExt;
                default:
                    return ProfileFileExt;
            }
        }
    }
}
