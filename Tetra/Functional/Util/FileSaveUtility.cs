using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL.Interface;
using BELVEVEX.FileHandler;
using BELVEVEX.ResourceManager;
using Pritatro.Common.LogUtility;

namespace Tetra.Functional.Util
{
    /// <summary>Saves documents as codeplug archives (.cpe).</summary>
    public static partial class FileSaveUtility
    {
        private static readonly ILog Log = LogManager.GetLogger("FileSaveUtility");

        /// <summary>Saves the document to its own archive path.</summary>
        public static bool Run(IDLDocument doc)
        {
            return Run(doc, doc.ArchFilePath, true, false);
        }

        /// <summary>
        /// Packs the document and writes it to <paramref name="path"/> as a codeplug archive. With
        /// <paramref name="keepPath"/> the document takes the path and is marked saved; with
        /// <paramref name="silent"/> no message is shown when the file is not writable.
        /// </summary>
        public static bool Run(IDLDocument doc, string path, bool keepPath, bool silent)
        {
            if (string.IsNullOrEmpty(path) || !CheckFileWritable(path, !silent))
            {
                return false;
            }
            byte[] image = null;
            using (ICPServices services = CPServiceFactory.CreateCPServices(doc.RadioInfor.Version, doc.RadioInfor.Model))
            {
                services.PackData(ref image, doc);
            }
            CArchiveFile.Write(path, doc.RadioInfor.Model, doc.RadioInfor.Version, doc.GetAppImage(), false,
                new[] { new KeyValuePair<string, byte[]>(CArchiveFile.CodeplugItem, image) });
            Log.UserOperation("Codeplug saved to {0}", path);
            if (keepPath)
            {
                doc.ArchFilePath = path;
                doc.SetDocumentClean();
            }
            return true;
        }

        /// <summary>
        /// True when the document has no invalid field; otherwise, with <paramref name="showMessage"/>,
        /// the invalid fields are listed to the user.
        /// </summary>
        public static bool CheckBeforeSaving(IDLDocument doc)
        {
            return CheckBeforeSaving(doc, true);
        }

        public static bool CheckBeforeSaving(IDLDocument doc, bool showMessage)
        {
            return CheckBeforeSaving(doc, showMessage, "__frmDefaultWorkbench_TopMenu_File_Save_FieldInvalid");
        }

        public static bool CheckBeforeSaving(IDLDocument doc, bool showMessage, string messageKey)
        {
            if (doc == null || doc.GetInvalidNodeList().Count == 0)
            {
                return true;
            }
            if (showMessage)
            {
                var sb = new StringBuilder(ResourceServiceSingleton.LanguageResource().GetString(messageKey)).AppendLine();
                OutputInvalidField(doc, sb);
                MessageBox.Show(sb.ToString(), "CPS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>Appends the full name and value of each invalid field, one a line.</summary>
        public static void OutputInvalidField(IDLDocument doc, StringBuilder sb)
        {
            foreach (INode node in doc.GetInvalidNodeList())
            {
                IField f = node as IField;
                sb.AppendLine(f == null ? node.FullName : string.Format("{0} = {1}", node.FullName, f.StrValue));
            }
        }

        /// <summary>True when <paramref name="path"/> can be written (absent, or present and not read-only); otherwise, with <paramref name="showMessage"/>, the user is told.</summary>
        public static bool CheckFileWritable(string path, bool showMessage)
        {
            bool writable;
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                writable = Directory.Exists(dir) && (!File.Exists(path) || (File.GetAttributes(path) & FileAttributes.ReadOnly) == 0);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Path {0} is not usable", path);
                writable = false;
            }
            if (!writable && showMessage)
            {
                MessageBox.Show(path, "CPS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return writable;
        }
    }
}
