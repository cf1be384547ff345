using System;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Util;

namespace Pritatro.Common.Manager
{
    /// <summary>
    /// Opens files in the workbench (File > Open, files dropped on a window, files handed over by a
    /// second start): each codeplug archive in a document window, or the window already showing it.
    /// </summary>
    public static class WorkbenchAssociation
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger("GUI_Logger");

        #endregion

        #region Methods

        /// <summary>Opens each of the files; a file that fails is reported and the others still open.</summary>
        public static void OpenFiles(string[] files)
        {
            if (files == null)
            {
                return;
            }
            foreach (string file in files)
            {
                try
                {
                    OpenFile(file);
                }
                catch (CCustomException ex)
                {
                    CustomExceptionHandler.ProcessErroMsg(ex);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "Opening {0} failed", file);
                    CustomExceptionHandler.ProcessErroMsg(new CCustomException("FILE_OPEN_FAILED", ex.Message, ex));
                }
            }
        }

        /// <summary>
        /// Shows the codeplug archive in a document window after the open checks of the plug-in tree
        /// (ChildFrameOpenExt) pass; returns its document, or null when a check refused it.
        /// </summary>
        public static IDLDocument OpenFile(string path)
        {
            IDLDocument document;
            if (FileOpenUtility.DocumentIsOpened(path, out document))
            {
                foreach (BELVEVEX.Controller.IChildWindow child in WorkbenchSingleton.Workbench.ChildWindows)
                {
                    if (child.GetDocument() == document)
                    {
                        child.Activate();
                    }
                }
                return document;
            }
            if (!File.Exists(path))
            {
                throw new CCustomException("FILE_NOT_FOUND", "File not found: " + path);
            }
            FileOpenUtility.OpenDocForGuiThread(Path.GetFullPath(path), out document);
            IPlugInTreeNode checks = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.ChildFrameOpenExt);
            if (checks != null)
            {
                foreach (object item in checks.BuildChildItems(null))
                {
                    // A check that refuses (e.g. a wrong codeplug password) keeps the document closed.
                    IPreCheck check = item as IPreCheck;
                    if (check != null && !check.RunCheck(document, WorkbenchSingleton.Workbench))
                    {
                        return null;
                    }
                }
            }
            Logger.UserOperation("Opened {0}", path);
            RecentOpenSingleton.RecentOpen.AddLastFile(Path.GetFullPath(path));
            WorkbenchSingleton.Workbench.ShowDocument(document);
            return document;
        }

        #endregion
    }
}
