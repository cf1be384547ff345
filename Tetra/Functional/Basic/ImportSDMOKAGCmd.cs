/*
 * Menu command that imports an SDMOKAG file into the active window's codeplug document, and holds
 * static helpers that ImportGCKKARCmd also uses. Run picks one existing .mou file and passes it,
 * with the CheckGuiEditable delegate, to KarKagHandler.ImportSDMOKAG. It then notifies the window
 * of the change and shows a completion message. SFPG file errors become a localized warning
 * through GetSfpgErrorMsg, while any other exception is wrapped in a CCustomException with the
 * ImportKagFailed code.
 */
using System;
using System.Text;
using Tetra.Functional.Constants;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Controller;
using BELVEVEX.ResourceManager;
using System.Windows.Forms;
using BELVEVEX.Base;

namespace Tetra.Functional.Basic
{
    public class ImportSDMOKAGCmd : AbstractMenuCommand
    {
        /// <summary>
        /// The open-file filter used by SelectFile, so both import commands pick their files from
        /// .mou files.
        /// </summary>
        private const string FileFilter = @"MOU Files (*.mou) | *.mou";
        /// <summary>
        /// Returns false when there is no active child window, in a lab view, for a locked
        /// document, or for a document that is not a pure codeplug document.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow == null || WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                {
                    return false;
                }

                if (WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() != null && WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsLocked)
                {
                    return false;
                }

                if (!WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument)
                {
                    return false;
                }

                return true;
            }
        }

        public override void Run()
        {
            string filePath = SelectFile();
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            // If the import throws, neither the change notification nor the completion message is
            // shown.
            try
            {
                IChildWindow window = WorkbenchSingleton.Workbench.ActiveChildWindow;
                KarKagHandler.ImportSDMOKAG(window.GetDocument(), filePath, CheckGuiEditable);
                window.NotifyContentChange();
                new CMsgDialog(ResourceService.GetString("__import_kag_completed")).Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            catch (SFPGFile.SfpgFileException e)
            {
                new CMsgDialog(GetSfpgErrorMsg(e.ErrorCode)).Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception e)
            {
                throw new CCustomException(TetraErrorCode.ImportKagFailed.ToString(), "import kag failed!", e);
            }
        }

        /// <summary>
        /// Shows a single-selection open dialog that requires the file to exist, and returns the
        /// chosen path, or string.Empty if the dialog closes with anything other than OK.
        /// </summary>
        internal static string SelectFile()
        {
            string filePath = string.Empty;
            using (OpenFileDialog fileDlg = new OpenFileDialog())
            {
                fileDlg.Filter = FileFilter;
                fileDlg.Multiselect = false;
                fileDlg.CheckFileExists = true;

                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    filePath = fileDlg.FileName;
                }
            }

            return filePath;
        }

        /// <summary>
        /// Maps each SFPG error code listed here to its localized message from the language
        /// resource; any other code takes the default branch.
        /// </summary>
        internal static string GetSfpgErrorMsg(SFPGFile.SFPG_ERROR_CODE errorCode)
        {
            switch (errorCode)
            {
                case SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_CAN_NOT_OPEN_FILE:
                    return ResourceService.GetString("__import_kar_kag_cannot_open_file");
                case SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_CRC_ALG_NOT_SUPPORTED:
                    return ResourceService.GetString("__import_kar_kag_crc_algorithm_not_supported");
                case SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_CRC_CHECK_FAILED:
                    return ResourceService.GetString("__import_kar_kag_crc_wrong");
                case SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_FORMAT_INCORRECT:
                    return ResourceService.GetString("__import_kar_kag_file_format_error");
                case SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_KAG_FORMAT_INCORRECT:
                    return ResourceService.GetString("__import_kar_kag_not_kag_file");
                case SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_KAR_FORMAT_INCORRECT:
                    return ResourceService.GetString("__import_kar_kag_not_kar_file");
                case SFPGFile.SFPG_ERROR_CODE.SFPG_ERROR_KAG_MORE_THAN_ONE_GROUP:
                    return ResourceService.GetString("__import_kar_kag_more_than_one_group");
                default:
                    return ResourceService.GetString(string.Empty);
            }
        }

        /// <summary>
        /// Given to KarKagHandler as the editability check; it asks the workbench's current active
        /// child window about the field with this full name.
        /// </summary>
        internal static bool CheckGuiEditable(string fullName)
        {
            return WorkbenchSingleton.Workbench.ActiveChildWindow.IsFieldEditableInGuiByDLPath(fullName);
        }

        /// <summary>
        /// Language resource that supplies every message string in this class.
        /// </summary>
        private static IResourceService ResourceService
        {
            get
            {
                return BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource();
            }
        }
    }
}
