/*
 * Gathers what is needed to copy groups of the active document into one or more codeplug files
 * picked by the user. Run commits the active view's pending value, takes the group list from a
 * profile document or from a node-selection dialog, then asks for existing target files and hands
 * the document, groups and file names to a modal CopyToCpFileFrm. Cancelling either dialog ends
 * the command with nothing passed on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Fxx = Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Utility;
using Tetra.ProfileHandler;

namespace Tetra.ProfileFeatures
{
    public class CopyToCodeplugFileWizardCmd : AbstractMenuCommand
    {
        public override bool IsEnabled
        {
            get
            {
                // The command is available only when a child window is active and its document is
                // not a profile document; with no child windows, or none active, it is disabled.
                return WorkbenchSingleton.Workbench.ChildWindows.Length > 0 && (WorkbenchSingleton.Workbench.ActiveChildWindow != null
                    && !(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() is IProfileDocument));
            }
        }

        public override void Run()
        {
            try
            {
                // Commits the value still being edited in the active view first, so that edit is
                // part of the document handed on below.
                WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView.CommitValue();
                ProfileHandlerFactory.CreateHandler(ProfileType.DL);
                IDLDocument sdl = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                IList<string> groupList = null;
                IProfileDocument currentDoc = sdl as IProfileDocument;
                // A profile document supplies its own group list, so no selection dialog is shown
                // for it.
                if(currentDoc != null)
                {
                    groupList = currentDoc.GroupList;
                }
                else
                {
                    //choose nodes for clone
                    using(SelCpyNodeFrm selCpyTreeFrm = new SelCpyNodeFrm(sdl.RadioInfor.Version, sdl.RadioInfor.Model))
                    {
                        selCpyTreeFrm.CpyBtnText = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_clone_form_next_btn");
                        selCpyTreeFrm.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_CodePlugCopyWizardTitle");
                        selCpyTreeFrm.labelHint.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_Label_Copy");
                        // Any result other than OK, including closing the dialog, ends the command
                        // before the file dialog opens.
                        if(selCpyTreeFrm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        else
                        {
                            groupList = selCpyTreeFrm.SelGroupIdList;
                        }
                    }
                }

                //seclect target file
                using(OpenFileDialog openCloneFileDlg = new OpenFileDialog())
                {
                    openCloneFileDlg.Title = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CodePlugCopyWizard_OpenFileDialog_Title");
                    openCloneFileDlg.AddExtension = true;
                    string fileFilterstr = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CodePlugCopyWizard_OpenFileDialog_Filter");
                    openCloneFileDlg.Filter = fileFilterstr;
                    openCloneFileDlg.FilterIndex = 0;
                    // Several target files may be chosen at once, and only files that already
                    // exist are accepted.
                    openCloneFileDlg.Multiselect = true;
                    openCloneFileDlg.CheckFileExists = true;

                    if(openCloneFileDlg.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    // FileNames holds every selected path, a single entry when one file was
                    // picked.
                    using(CopyToCpFileFrm cpyFromFileFrm = new CopyToCpFileFrm(sdl, groupList, openCloneFileDlg.FileNames))
                    {
                        cpyFromFileFrm.ShowDialog();
                    }
                }
            }
            catch(Fxx.CCustomException)
            {
                // Custom exceptions pass through unchanged so their own error codes are kept.
                throw;
            }
            catch(Exception e)
            {
                // Any other failure is wrapped with this command's error code, keeping the
                // original as the inner exception.
                throw new Fxx.CCustomException(ProfileFeatureErrorCode.TF0551_PF_CopyCpWizardCmd.ToString(), "Failed in openning file", e);
            }

        }
    }//class
}
