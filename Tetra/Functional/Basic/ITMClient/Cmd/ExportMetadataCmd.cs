/*
 * Copies metadata files, either every file the CPS holds or every data file inside one rpk packet,
 * into one flat output folder. Files with the same name are kept apart in numbered subfolders, and
 * the returned result names no files.
 */
using System.IO;
using System.Linq;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using BELVEVEX.Tetra.PackManager.Util.Packer;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    internal static class ExportMetadataCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            ModelHandlerFactorySingleton.GetInstance().SetCacheSize(100000);

            if (string.IsNullOrEmpty(info.File))
            {
                // get all files from CPS
                ExportFromCPS(info.OutputFolder);
            }
            else
            {
                // get all files from rpk
                ExportFromRPK(info.File, info.OutputFolder);
            }

            return new ITMClientResult(null, null);
        }

        private static void ExportFromCPS(string outputFolder)
        {
            string[] files = PackManagerSingleton.Instance.GetMetadata(MetadataType.AllFiles, null, null, null, null, null);
            FlatFolder(files, outputFolder);
        }

        private static void ExportFromRPK(string rpkPath, string outputFolder)
        {
            // The editor opens the rpk with the pack manager's temp root folder and is disposed
            // whether the copy finishes or throws.
            using (PackEditor editor = new PackEditor())
            {
                editor.Open(rpkPath, PackManagerSingleton.Instance.TempRootFolder);
                FlatFolder(editor.GetDataFileLst((CPSMetadata)null, SearchOption.AllDirectories).ToArray(), outputFolder);
            }
        }

        private static void FlatFolder(string[] files, string destFolder)
        {
            // A null list copies nothing and leaves the destination folder uncreated.
            if (null == files)
            {
                return;
            }

            FileSystem.CreateDirectoryIfNotExist(destFolder);
            foreach (string src in files)
            {
                string dst = Path.Combine(destFolder, Path.GetFileName(src));

                int sameFilename = 0;
                // Name clashes move the copy into subfolders named 0, 1, 2 and so on: three
                // sources all named a.txt land at dest/a.txt, dest/0/a.txt and dest/1/a.txt. The
                // counter restarts for each file, and the loop ends only on a free target, so
                // File.Copy below never finds it taken.
                while (File.Exists(dst))
                {
                    string subFolder = Path.Combine(destFolder, (sameFilename++).ToString());
                    FileSystem.CreateDirectoryIfNotExist(subFolder);
                    dst = Path.Combine(subFolder, Path.GetFileName(src));
                }

                File.Copy(src, dst);
            }
        }
    }
}
