/*
 * Exports the active document as a custom profile through the shared export flow in
 * ExportProfileCmd, using the custom file filter. No dialog resources are passed, because the
 * custom type skips group selection. IsEnabled narrows down which documents offer the command.
 */
namespace Tetra.ProfileFeatures
{
    #region Using directives

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using BELVEVEX.Base;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.Tetra.PackManager;
    using BELVEVEX.Utility;

    using Tetra.ProfileHandler;

    #endregion

    /// <summary>
    /// This class provides handling to export custom document
    /// </summary>
    public class ExportCustomProfileCmd : ExportProfileCmd
    {
        /// <summary>
        /// Gets the custom profile filter. 
        /// </summary>
        public static readonly new string ProfileFilter = string.Format("Custom profile files (*{0})|*{1}", ProfileHandlerFactory.CustomProfileFileExt, ProfileHandlerFactory.CustomProfileFileExt);

        public override void Run()
        {
            // Null resources are acceptable here because PerformExportProfileOperation reads them
            // only for non-custom types.
            this.PerformExportProfileOperation(ProfileFilter, ProfileType.Custom, null);
        }

        /// <summary>
        /// Gets a value indicating whether IsEnabled. 
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                if (WorkbenchSingleton.Workbench.ChildWindows.Length == 0
                     || WorkbenchSingleton.Workbench.ActiveChildWindow == null)
                {
                    return false;
                }

                var doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                var docType = doc.GetType();
                // These are exact runtime type comparisons. The command is also disabled for the
                // models listed in TemporaryStrykerCustomProfileValidator.
                if (docType == typeof(SdsProfileDocument)
                    || docType == typeof(CustomProfileDocument)
                    || this.TemporaryStrykerCustomProfileValidator(doc))
                {
                    return false;
                }

                // Otherwise the command is enabled only when there is no record tracker or its
                // block repository is empty.
                return doc.RecordTracker == null || !doc.RecordTracker.BlockRepository.GetAll().Any();
            }
        }

        private bool TemporaryStrykerCustomProfileValidator(IDLDocument doc)
        {
            // Returns true only when the model string exactly equals one of these three strings.
            if (new List<string>{"6100", "6200", "61001"}.Contains(doc.RadioInfor.Model))
            {
                return true;
            }
            return false;
        }

    }
}
