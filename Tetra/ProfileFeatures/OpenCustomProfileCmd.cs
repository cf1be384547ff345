namespace Tetra.ProfileFeatures
{
    #region

    using Tetra.ProfileHandler;

    #endregion

    /// <summary>
    /// This class provides handling opening custom profile
    /// </summary>
    public class OpenCustomProfileCmd : OpenProfileCmd
    {
        /// <summary>
        /// Opens custom profile files. Unlike the base Run, it does not focus the right view first.
        /// </summary>
        public override void Run()
        {
            this.OpenFileWithFilter(ExportCustomProfileCmd.ProfileFilter);

        }
        
        /// <summary>
        /// Gets FileExtension. 
        /// </summary>
        protected override string FileExtension
        {
            get
            {
                return ProfileHandlerFactory.CustomProfileFileExt;
            }
        }

        /// <summary>
        /// Gets the profile type
        /// </summary>
        protected override ProfileType ProfileType
        {
            get
            {
                return ProfileType.Custom;
            }
        }
    }
}
