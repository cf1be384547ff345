using System;
using System.IO;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// Proposes a file name for a document: its archive file name when it has one, otherwise
    /// (a new or read-from-radio codeplug) the model's marketing name and the codeplug version,
    /// e.g. "MTP3550_R0106".
    /// </summary>
    public class FileNameGenerator
    {
        #region Fields

        private readonly IDLDocument document;

        #endregion

        public FileNameGenerator(IDLDocument document)
        {
            this.document = document;
        }

        /// <summary>
        /// The proposed name without extension; characters not allowed in file names become '_'.
        /// </summary>
        public string FileNameWithoutExt
        {
            get
            {
                if (!string.IsNullOrEmpty(Path.GetExtension(document.ArchFilePath ?? string.Empty)))
                {
                    return Path.GetFileNameWithoutExtension(document.ArchFilePath);
                }

                string model = document.RadioInfor.Model;
                int modelType;
                IModel info = int.TryParse(model, out modelType) ? ModelHandlerFactorySingleton.GetInstance().GetModel(modelType) : null;
                if (info != null && !string.IsNullOrEmpty(info.MarketingName))
                {
                    model = info.MarketingName;
                }

                string name = string.Format("{0}_{1}", model, document.RadioInfor.Version);
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    name = name.Replace(c, '_');
                }

                return name;
            }
        }
    }
}
