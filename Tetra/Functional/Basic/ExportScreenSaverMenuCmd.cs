/*
 * Exports an image stored in the active document as a GIF file the user picks, and decides whether
 * the menu entry is shown and usable. Run reads a path string from a field on the document root,
 * resolves the node at that path and, after the save dialog is confirmed, decodes its bytes and
 * writes them as GIF. While the dialog is still open, the FileOk handler adds the .gif extension,
 * asks before replacing an existing file and checks that the file can be written. IsVisible and
 * IsEnabled each read their own boolean field from the active document's root.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Tetra.Functional.Util;
using System.Globalization;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Menu command that exports the screen saver image as a GIF file.
    /// </summary>
    internal class ExportScreenSaverMenuCmd : AbstractMenuCommand
    {
        public override void Run()
        {            
            IDLDocument cpDoc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();

            IStrField savedPathField = ((INode)cpDoc.Root).GetField(ScreenSaverUtil.SCREEN_SAVER_FILED_PATH) as IStrField;
            if (savedPathField == null)
            {
                return;
            }
            string s_Source = savedPathField.Value;

            if (string.IsNullOrEmpty(s_Source))
            {
                return;
            }
            // This node's CPValue must hold the raw image bytes; they are only read after the user
            // confirms the dialog.
            IField savedField = ((INode)cpDoc.Root).GetNode(s_Source) as IField;           
            using (SaveFileDialog saveFileDlg = new SaveFileDialog())
            {
                saveFileDlg.AddExtension = true;
                // The built-in overwrite prompt is off because the FileOk handler shows its own
                // localized prompt, with right-to-left support.
                saveFileDlg.OverwritePrompt = false;
                saveFileDlg.Filter = ResourceServiceSingleton.LanguageResource().GetString("__Functional_OpenOrSaveFileDlg_Filter_GifFile");
                // FileOk runs before the dialog closes, so setting e.Cancel there keeps it open
                // for another choice.
                saveFileDlg.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDlg_FileOk);
                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    string destFilePath = saveFileDlg.FileName;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ms.Write((byte[])savedField.CPValue, 0, ((byte[])savedField.CPValue).Length);
                        System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                        image.Save(destFilePath, System.Drawing.Imaging.ImageFormat.Gif);
                    }
                }
                
            }
        }

        private  void saveFileDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveFileDialog saveFileDlg = (SaveFileDialog)sender;
            if (Path.GetExtension(saveFileDlg.FileName).ToLowerInvariant() != ".gif")
            {
                saveFileDlg.FileName += ".gif";
            }
            //if it choose already exist file name
            if (File.Exists(saveFileDlg.FileName))
            {
                string message = string.Format(ResourceServiceSingleton.LanguageResource().GetString("__ExportScreenSaver_FileAlreadyExist_WarnMessage"), saveFileDlg.FileName);
                string caption = ResourceServiceSingleton.LanguageResource().GetString("__ExportScreenSaver_FileAlreadyExist_WarnCaption");
                // A new MessageBoxOptions is zero, meaning no options; only right-to-left UI
                // cultures get right alignment and RTL reading.
                MessageBoxOptions transparence = new MessageBoxOptions();
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    transparence = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }
                // Any answer other than Yes cancels, so the dialog stays open and nothing is
                // written.
                if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, transparence) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            //here will give u an warning window...
            if (File.Exists(saveFileDlg.FileName))
            {
                // This runs only after the user has agreed to replace the file. A file that fails
                // the writability check keeps the dialog open instead of failing in Image.Save.
                if (!FileSaveUtility.CheckFileWritable(saveFileDlg.FileName, true))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        public override bool IsVisible
        {
            get
            {
                // The window checks come first, so the document is never read when there is no
                // child window or when it is a LabView window.
                if (WorkbenchSingleton.Workbench.ActiveChildWindow == null || WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                {
                    return false;
                }
                // A missing or non-boolean field hides the command rather than throwing.
                IBoolField visibleNode = ((INode)WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().Root).GetField(ScreenSaverUtil.SCREEN_SAVER_VISIABLE_PATH) as IBoolField;
                if (visibleNode == null)
                {
                    return false;
                }
                return visibleNode.Value;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow == null || WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                {
                    return false;
                }
                // Enablement reads a different field from visibility, so the command can be
                // visible but disabled.
                IBoolField enableNode = ((INode)WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().Root).GetField(ScreenSaverUtil.SCREEN_SAVER_ENABLE_PATH) as IBoolField;
                if (enableNode == null)
                {
                    return false;
                }
                return enableNode.Value;
            }
        }
    }
}
