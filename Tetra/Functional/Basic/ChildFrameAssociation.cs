/*
 * Attaches behaviour to a workbench child frame: it installs the window-title generator and
 * handlers for closing and file drops. Closing commits the active view's pending value, refuses to
 * close a locked document, and for a dirty document asks Yes/No/Cancel before saving through the
 * workbench save commands. Profile documents are titled with title, version and file name, while
 * documents whose path has no extension get a numbered suffix so that no two child windows share a
 * caption. The static bAlreadyShown flag is shared by every frame and decides which of two suffix
 * paths AddTitleTail takes.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager.Repo;
using BELVEVEX.Tetra.PackManager.Repo.Util;
using Pritatro.Common.Communication.TetraUtility;
using System.Collections.Generic;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.ProfileHandler;
using Pritatro.Common.LogUtility;
using System.IO;
using Microsoft.Win32;
using Tetra.Functional.Basic;
using Pritatro.Common.Manager;
using System.Text.RegularExpressions;

namespace Tetra.Functional.Basic
{
    public class ChildFrameAssociation : IFormAssociation
    {
        /// <summary>
        /// Register form event handler
        /// </summary>
        /// <param name="form">ChildFrame</param>
        public void RegesterFormEvent(Form form)
        {
            IChildWindow childWindow = form as IChildWindow;
            // Resetting the shared flag makes the first title request after registration run the
            // full duplicate search in AddTitleTail instead of reusing a suffix from an existing
            // caption.
            bAlreadyShown = false;
            childWindow.DeleageTitleGenerator = GenerateWindowTitleString;
            form.FormClosing += new FormClosingEventHandler(form_FormClosing);
            form.DragDrop += new DragEventHandler(form_DragDrop);
        }

        private void form_DragDrop(object sender, DragEventArgs e)
        {
            // Only file-list drops are handled; any other dragged data format is ignored, and the
            // dropped paths are opened by the workbench rather than by this frame.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                WorkbenchAssociation.OpenFiles((string[])e.Data.GetData(DataFormats.FileDrop));
            }
        }

        public void WndProc(ref Message m)
        {
        }

        private static void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            IChildWindow childWindow = sender as IChildWindow;
            // The active view's value is committed right after this, so an edit still in its text
            // box counts toward the dirty check and gets saved.
            IDLDocument document = childWindow.GetDocument();

            // confirm the string in the active text box
            childWindow.ActiveView.CommitValue();

            // confirm whether the file is locked.
            // if the file was opened by "Open Online" function, the file is locked.
            if (document.IsLocked && !WorkbenchSingleton.IsITMClient)
            {
                // A locked document cannot be closed except in the ITM client; the user is told
                // and the close is cancelled before any dirty check.
                CMsgDialog msgdia = new CMsgDialog("__frmDefaultWorkbench_ChildFrame_Closing_Document_Locked", new string[] { childWindow.Text });
                msgdia.Show(childWindow.WorkBench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                e.Cancel = true;
                return;
            }

            if (!document.IsDocumentDirty())
            {
                return;
            }

            CMsgDialog msgDialog = new CMsgDialog("__frmDefaultWorkbench_TopMenu_File_Close_NoSave", new string[] { childWindow.Text });
            DialogResult result = DialogResult.Cancel;
            // When the workbench is minimized the prompt is shown with no owner window; otherwise
            // the workbench owns it.
            if ((childWindow.WorkBench as Form).WindowState == FormWindowState.Minimized)
            {
                result = msgDialog.Show(null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
            }
            else
            {
                result = msgDialog.Show(childWindow.WorkBench as IWin32Window, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
            }

            // Cancel keeps the frame open; No falls through to the final return and lets it close
            // without saving.
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            if (result == DialogResult.Yes)
            {
                // In the restriction editor only the protected parameters are saved, with no
                // pre-save check.
                if (RestrictionEditorUtil.IsEditor)
                {
                    FileSaveCmd.SaveProtectedParameters();
                }
                else
                {
                    // A failed pre-save check cancels the close, so the unsaved document stays
                    // open.
                    if (!FileSaveUtility.CheckBeforeSaving(document, true))
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // Record tracking is switched off before the save and is not turned back
                        // on in this handler.
                        if (document.RecordTracker != null)
                        {
                            document.RecordTracker.TrackingEnabled = false;
                        }
                        FileSaveCmd.SaveDocument(document, false);
                    }
                }

            }
            return;
        }

        /// <summary>
        /// Static, so one flag serves all child frames: it turns true when AddTitleTail finishes a
        /// duplicate search and is reset by each RegesterFormEvent call.
        /// </summary>
        private static bool bAlreadyShown = false;
        /// <summary>
        /// refresh window title
        /// </summary>
        /// <param name="childWindow">ChildFrame</param>
        /// <returns> new title for wind form</returns>
        private static string GenerateWindowTitleString(IChildWindow childWindow)
        {
            string titleName = string.Empty;
            IDLDocument document = childWindow.GetDocument();
            IProfileDocument profileDocument = document as IProfileDocument;

            if (profileDocument != null)
            {
                titleName = String.Format("{0}_{1}[{2}]", profileDocument.Title, ((IDLDocument)profileDocument).RadioInfor.Version, Path.GetFileName(((IDLDocument)profileDocument).ArchFilePath));
            }
            else
            {
                // Documents with an extension show only the file name; those without one get the
                // generated name plus the full path, made unique by AddTitleTail.
                if (String.IsNullOrEmpty(Path.GetExtension(document.ArchFilePath)))
                {
                    FileNameGenerator fileNameGenerator = new FileNameGenerator(document);
                    string title = string.Format("{0}_{1}", fileNameGenerator.FileNameWithoutExt, document.ArchFilePath);
                    titleName = AddTitleTail(title, childWindow);
                }
                else
                {
                    titleName = Path.GetFileName(document.ArchFilePath);
                }
            }

            return titleName;
        }

        /// <summary>
        /// Once a search has run, a window already in the workbench list keeps its numeric suffix:
        /// caption "A_B_2*" loses its "*", the text after the last "_" parses as 2, and the result
        /// is title + "_2"; a non-numeric tail returns title unchanged. A window not yet listed
        /// falls through to the numbering loop.
        /// </summary>
        private static string AddTitleTail(string title, IChildWindow childWindow)
        {
            bool haveShowAlready = false;
            string captionText = string.Empty;
            int titleIndex = 0;
            int indexofTitle = 0;

            if (bAlreadyShown)
            {
                foreach (IChildWindow child in WorkbenchSingleton.Workbench.ChildWindows)
                {
                    if (child == childWindow)
                    {
                        captionText = child.Text;
                        if (captionText.EndsWith("*", StringComparison.InvariantCulture))
                        {
                            captionText = captionText.Remove(captionText.Length - 1);
                        }
                        
                        haveShowAlready = true;
                        break;
                    }
                }

                if (haveShowAlready)
                {
                    indexofTitle = captionText.LastIndexOf('_');
                    if (indexofTitle >= 0 && int.TryParse(captionText.Substring(indexofTitle + 1), out titleIndex) == true)
                    {
                        return string.Format("{0}_{1}", title, titleIndex);
                    }
                    else
                    {
                        return title;
                    }
                }
            }

            // Trailing "*" is ignored when comparing captions, and indexofTitle keeps the base
            // length so each retry replaces the old suffix. With captions "A_B" and "A_B_1*", pass
            // one gives "A_B_1", pass two "A_B_2", and pass three finds no match and stops.
            titleIndex = 0;
            indexofTitle = title.Length;
            do
            {
                haveShowAlready = false;
                foreach (IChildWindow child in WorkbenchSingleton.Workbench.ChildWindows)
                {
                    captionText = child.Text;
                    if (captionText.EndsWith("*", StringComparison.InvariantCulture))
                    {
                        captionText = captionText.Remove(captionText.Length - 1);
                    }

                    if (captionText == title)
                    {
                        haveShowAlready = true;
                        if (titleIndex == 0)
                        {
                            titleIndex++;
                            title = string.Format("{0}_{1}", title, titleIndex);
                        }
                        else
                        {
                            titleIndex++;
                            title = string.Format("{0}_{1}", title.Substring(0, indexofTitle), titleIndex);
                        }
                        break;
                    }
                }

            } while (haveShowAlready);
            bAlreadyShown = true;

            return title;
        }

        private static string RemoveNoneAsciiCharactor(string input)
        {
            return Regex.Replace(input, @"[^\u0000-\u007F]", " ");
        }
    }
}
