using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.FileHandler;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Util
{
    /// <summary>Opens codeplug archives (.cpe) into documents.</summary>
    public static class FileOpenUtility
    {
        /// <summary>The pack feature whose codeplug range holds the versions from MR5.6 up to (not including) MR5.9.</summary>
        public const string MR56ToMR59Feature = "MR5.6-MR5.9";

        /// <summary>Opens the archive at <paramref name="path"/>; throws when it is not a codeplug archive or its definition is missing.</summary>
        public static bool OpenDoc(string path, out IDLDocument doc)
        {
            return OpenDoc(path, out doc, null);
        }

        /// <summary>Opens a codeplug archive; a password-protected one needs its codeplug password.</summary>
        public static bool OpenDoc(string path, out IDLDocument doc, string password)
        {
            var archive = new CArchiveFile();
            List<KeyValuePair<string, byte[]>> items = null;
            if (!archive.ReadArchiveFile(path, ref items) || archive.CodeplugImage == null)
            {
                throw new CCustomException("FILE_OPEN_FAILED", "Not a codeplug archive: " + path);
            }
            if (archive.IsCPAuthenticationProtected(path) && string.IsNullOrEmpty(password))
            {
                throw new CCustomException("FILE_IS_PROTECTED", "The codeplug is protected by a password: " + path);
            }
            doc = DLDocumentFactory.CreateDLDocument();
            using (ICPServices services = CPServiceFactory.CreateCPServices(archive.Version, archive.Model))
            {
                services.UnpackData(archive.CodeplugImage, doc, true);
            }
            doc.SetAppImage(archive.AppImage);
            doc.ArchFilePath = path;
            doc.ClearUndoRedo();
            doc.SetDocumentClean();
            return true;
        }

        /// <summary>Opens a codeplug archive for a window of the workbench.</summary>
        public static bool OpenDocForGuiThread(string path, out IDLDocument doc)
        {
            return OpenDoc(path, out doc);
        }

        /// <summary>Opens the archive named by the command line (argument 2); gives the codeplug image and the archive too.</summary>
        public static bool OpenDocForCMD(string[] args, out IDLDocument doc, out byte[] codeplugImage, out IArchiveFile archiveFile)
        {
            string path = args != null && args.Length > 2 ? args[2] : null;
            var archive = new CArchiveFile();
            List<KeyValuePair<string, byte[]>> items = null;
            if (path == null || !archive.ReadArchiveFile(path, ref items))
            {
                throw new CCustomException("FILE_OPEN_FAILED", "Not a codeplug archive: " + path);
            }
            archiveFile = archive;
            codeplugImage = archive.CodeplugImage;
            return OpenDoc(path, out doc);
        }

        /// <summary>The codeplug version and model of an archive, without opening it; the password is empty (archives keep none).</summary>
        public static bool GetFileModelVersion(string path, out string version, out string model, out string password)
        {
            var archive = new CArchiveFile();
            List<KeyValuePair<string, byte[]>> items = null;
            bool ok = archive.ReadArchiveFile(path, ref items);
            version = ok ? archive.Version : string.Empty;
            model = ok ? archive.Model : string.Empty;
            password = string.Empty;
            return ok;
        }

        /// <summary>True when a window of the workbench shows the archive at <paramref name="path"/>; gives its document.</summary>
        public static bool DocumentIsOpened(string path, out IDLDocument doc)
        {
            doc = null;
            IWorkbench workbench = WorkbenchSingleton.Workbench;
            if (workbench == null || string.IsNullOrEmpty(path))
            {
                return false;
            }
            string full = Path.GetFullPath(path);
            foreach (IChildWindow child in workbench.ChildWindows)
            {
                IDLDocument d = child.GetDocument();
                if (d != null && !string.IsNullOrEmpty(d.ArchFilePath) && string.Equals(Path.GetFullPath(d.ArchFilePath), full, StringComparison.OrdinalIgnoreCase))
                {
                    doc = d;
                    return true;
                }
            }
            return false;
        }

        /// <summary>True for a codeplug version from MR5.6 up to (not including) MR5.9 of the model, which can't be opened or made.</summary>
        public static bool IsCodeplugNoLessThanMR56AndLessThanMR59(string model, string version)
        {
            return ModelHandlerFactorySingleton.GetInstance().IsModelSupportedByFeature(model, version, MR56ToMR59Feature);
        }

        public static bool IsCodeplugNoLessThanMR56AndLessThanMR59(IDLDocument doc)
        {
            return doc != null && IsCodeplugNoLessThanMR56AndLessThanMR59(doc.RadioInfor.Model, doc.RadioInfor.Version);
        }
    }
}
