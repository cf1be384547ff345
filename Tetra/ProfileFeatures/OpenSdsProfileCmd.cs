/*
 * Opens an OTAP profile file: Run uses the SDS export filter, and the overridden ProfileType makes
 * OpenProfileCmd pass the SDS type to ProfileFileUtil.
 */
namespace Tetra.ProfileFeatures
{
    #region

    using Tetra.ProfileHandler;

    #endregion

    public class OpenSdsProfileCmd : OpenProfileCmd
    {
        public override void Run()
        {
            this.OpenFileWithFilter(ExportSdsProfileCmd.ProfileFilter);

        }
        /// <summary>
        /// Gets FileExtension. 
        /// </summary>
        protected override string FileExtension
        {
            get
            {
                return ProfileHandlerFactory.SdsProfileFileExt;
            }
        }

        /// <summary>
        /// Gets the profile type
        /// </summary>
        protected override ProfileType ProfileType
        {
            get
            {
                return ProfileType.Sds;
            }
        }
    }
}
