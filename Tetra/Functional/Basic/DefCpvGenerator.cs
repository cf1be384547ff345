/*
 * Exports a default CPV file for each supported product, model and CP version into a folder tree
 * of the form root/product/version, creating any missing folder on the way. Generate walks the
 * model handler's products, then their models, then each model's versions sorted highest first.
 * For each version and model it builds a new document and hands it to CpvHandler. Existing
 * non-empty files are kept unless overWrite is set, and export failures are printed and skipped.
 * With lastVersionOnly set, each model stops after its highest version.
 */
namespace Tetra.Functional.Basic
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.Tetra.CP;
    using BELVEVEX.Tetra.PackManager;
    using Pritatro.Common.Communication.TetraUtility;
    using Tetra.Functional.Util;

    public static class DefCpvGenerator
    {
        public static void Generate(string folderPath, bool overWrite, bool lastVersionOnly, bool isLegacyFormat)
        {
            string op = "[Begin:]------ Export default CPV";
            Console.WriteLine(op);

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            IModelHanlder modelHandler = ModelHandlerFactorySingleton.GetInstance();
            foreach (string product in modelHandler.AvailableProductList)
            {
                string productPath = Path.Combine(folderPath, product);
                if (!Directory.Exists(productPath))
                {
                    Directory.CreateDirectory(productPath);
                }

                foreach (string model in modelHandler.GetSupportedModels(product))
                {
                    string[] swVersions = modelHandler.GetSupportedCpVersions(model);
                    // Sorting highest first is what lets lastVersionOnly keep the newest version,
                    // by breaking after the first pass of the loop below.
                    SortVersionListFormHigh2Low(ref swVersions);

                    foreach (string swVersion in swVersions)
                    {
                        // The version folder is created even when the file then turns out to exist
                        // already or its export fails.
                        string swPath = Path.Combine(productPath, swVersion);
                        if (!Directory.Exists(swPath))
                        {
                            Directory.CreateDirectory(swPath);
                        }

                        // The model string must parse as an int, and this call sits outside the
                        // try below, so a parse failure ends the whole run.
                        IModel modelNode = modelHandler.GetModel(int.Parse(model));
                        // Example: model "123" whose ModelNumber is 7 gives the file name
                        // "123_cp7.cpv".
                        string fileName = string.Format("{0}_cp{1}.cpv", model, modelNode.ModelNumber);
                        string expFileName = Path.Combine(swPath, fileName);
                        // A zero-length file counts as missing, so an empty file left by an
                        // earlier run is exported again even without overWrite.
                        if (!overWrite && ExistingNotEmptyFile(expFileName))
                        {
                            OutPutInfo(string.Format("{0} already exist", expFileName));
                        }
                        else
                        {
                            // Any exception from creating or exporting the document is only
                            // printed, and the loop goes on with the next version.
                            try
                            {
                                using (IDLDocument doc = FileNewUtility.CreateDocument(swVersion, model))
                                {
                                    new CpvHandler(isLegacyFormat).ExportCPV(doc, expFileName);
                                    OutPutInfo(expFileName + ",export success fully.");
                                }
                            }
                            catch
                            {
                                // ignore the failed
                                OutPutInfo(expFileName + "failed export:");
                            }
                        }

                        // The break runs whether this version was exported, skipped as existing or
                        // failed.
                        if (lastVersionOnly)
                        {
                            break;
                        }
                    }
                }
            }

            op = "[End:]------ Export default CPV";
            Console.WriteLine(op);
        }

        /// <summary>
        /// Negating CPVersion.Compare reverses its order, so whatever it ranks highest comes first;
        /// the caller's array is replaced through ref with a new sorted array.
        /// </summary>
        private static void SortVersionListFormHigh2Low(ref string[] versions)
        {
            List<string> sortList = new List<string>(versions);
            sortList.Sort(
                delegate(string x, string y) { return -CPVersion.Compare(x, y); });

            versions = sortList.ToArray();
        }

        /// <summary>
        /// Returns false both for a missing file and for one of length zero.
        /// </summary>
        private static bool ExistingNotEmptyFile(string filePath)
        {
            if (File.Exists(filePath) && (new FileInfo(filePath)).Length > 0)
            {
                return true;
            }

            return false;
        }

        private static void OutPutInfo(string info)
        {
            Console.WriteLine(info);
        }
    }
}
