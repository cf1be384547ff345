/*
 * Exports the active document as an OTAP (SDS) profile through the shared export flow, with its
 * own file filter and dialog resource keys. The command is offered only for documents that are
 * neither plain nor custom profiles. Their model and version must also support the "SdsOtap"
 * feature, and their record tracker must hold no blocks.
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

    using Pritatro.CommonTool.GUI.Controls;

    using Tetra.Functional.Util;
    using Tetra.ProfileHandler;

    #endregion

    public class ExportSdsProfileCmd : ExportProfileCmd
    {
        #region Static Fields

        /// <summary>
        /// Gets ProfileFilter. 
        /// </summary>
        public static readonly new string ProfileFilter = string.Format("OTAP profile files (*{0})|*{1}", ProfileHandlerFactory.SdsProfileFileExt, ProfileHandlerFactory.SdsProfileFileExt);
        #endregion

        public override void Run()
        {
            Dictionary<string, string> copyNodeFormResources = new Dictionary<string, string>
            {
                {"FormTitle", "__sdsProfileFeature_generate_sdsProfile_form_title"},
                {"NextButton", "__profileFeature_clone_form_next_btn"},
                { "FormLabel", "__sdsProfileFeature_form_Label_sdsProfile" },
            };
            this.PerformExportProfileOperation(ProfileFilter, ProfileType.Sds, copyNodeFormResources);         
        }

        /// <summary>
        /// Gets a value indicating whether IsEnabled. 
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                if (WorkbenchSingleton.Workbench.ChildWindows.Length == 0 || WorkbenchSingleton.Workbench.ActiveChildWindow == null)
                {
                    return false;
                }

                var doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                // Exact type checks, so an SdsProfileDocument itself may still be exported.
                if (doc.GetType() == typeof(ProfileDocument) || doc.GetType() == typeof(CustomProfileDocument))
                {
                    return false;
                }

                // The model and version are checked against the "SdsOtap" feature through the
                // model handler factory.
                if (!ModelHandlerFactorySingleton.GetInstance().IsModelSupportedByFeature(doc.RadioInfor.Model, doc.RadioInfor.Version, "SdsOtap"))
                {
                    return false;
                }

                // Enabled only when there is no record tracker or its block repository is empty.
                return doc.RecordTracker == null || !doc.RecordTracker.BlockRepository.GetAll().Any();
            }
        }
    }
}
