/*
 * Handles the "-userdata" command-line mode without the GUI. IsUserDataCmdLineParameter decides
 * whether the arguments belong here. Run then validates paths and sends the mode to the handler
 * that exports data, exports nodes, lists models or creates a codeplug. Invalid paths or a failed
 * codeplug creation end the process with exit code -1. Argument 2 is always an input or output
 * path, and argument 3 is an output file or a model parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELVEVEX.FileHandler;
using System.IO;
using Tetra.Functional.Util;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Tetra.PackManager;
using LocalizationResource = BELVEVEX.ResourceManager.ResourceServiceSingleton;
using BELVEVEX.DL.Interface;
using Tetra.UserData;
using BELVEVEX.Utility;

namespace Tetra.Functional.Basic
{
    public static class UserDataCmdLine
    {
        /// <summary>
        /// check if the args is user data cammand.
        /// user data cmd defined.
        ///  -userdata exportdata [cpe path] [txt path]
        /// </summary>
        public static bool IsUserDataCmdLineParameter(string[] args)
        {
            //is the argument available.
            if (!IsArgListAvailable(args))
            {
                // Fewer than two arguments, or a first argument other than "-userdata" in any
                // letter case, rejects the command line.
                return false;
            }
            // Each mode also needs a minimum argument count: exportdata 4, exportnodes 4,
            // exportmodels 3 and createcodeplug 5. For example, "-userdata exportmodels" with
            // nothing after it returns false.
            if (IsExportUserDataCmdLineParameter(args))
            {
                return true;
            }

            if (IsExportNodesCmdLineParameter(args))
            {
                return true;
            }
            if (IsExportModelsCmdLineParameter(args))
            {
                return true;
            }
            if (IsCreateCodeplugCmdLineParameter(args))
            {
                return true;
            }
            return false;
        }

        private static bool IsArgListAvailable(string[] args)
        {
            // Must have at least 2 parameters (-userdata and the mode)
            if (args.Length < 2 || String.Compare(args[0], "-userdata", StringComparison.OrdinalIgnoreCase) != 0)
            {
                return false;
            }

            return true;
        }

        private static bool IsExportUserDataCmdLineParameter(string[] args)
        {
            if (String.Compare(args[1], "exportdata", StringComparison.OrdinalIgnoreCase) == 0 && args.Length >= 4)
            {
                return true;               
            }
            return false;
        }

        private static bool IsExportModelsCmdLineParameter(string[] args)
        {
            if (String.Compare(args[1], "exportmodels", StringComparison.OrdinalIgnoreCase) == 0 && args.Length >= 3)
            {
                return true;
            }
            return false;
        }

        private static bool IsCreateCodeplugCmdLineParameter(string[] args)
        {
            // createcodeplug reads args[2] to args[4].
            if (String.Compare(args[1], "createcodeplug", StringComparison.OrdinalIgnoreCase) == 0 && args.Length >= 5)
            {
                return true;
            }
            return false;
        }

        private static bool IsExportNodesCmdLineParameter(string[] args)
        {
            if (String.Compare(args[1], "exportnodes", StringComparison.OrdinalIgnoreCase) == 0 && args.Length >= 4)
            {
                return true;
            }
            return false;
        }

        //mode is exportdata exportnodes exportmodels createcodeplug

        public static void Run(string[] args)
        {
            // May end the process before any mode runs, so the handlers below assume their paths
            // were checked.
            CheckCmdArguments(args);
            // export data .cpe
            if (String.Compare(args[1], "exportdata", StringComparison.OrdinalIgnoreCase) == 0)
            {
                GenerateFileWithCpecifiedNodes(args);
            }
            else if (String.Compare(args[1], "exportnodes", StringComparison.OrdinalIgnoreCase) == 0)
            {
                GenerateFileWithAvailableNodes(args);
            }
            else if (String.Compare(args[1], "exportmodels", StringComparison.OrdinalIgnoreCase) == 0)
            {
                GetAvailableVersions(args);
            }
            else if (String.Compare(args[1], "createcodeplug", StringComparison.OrdinalIgnoreCase) == 0)
            {
                GenerateAndExportCodeplug(args);
            }
        }

        public static void GenerateFileWithCpecifiedNodes(string[] args)
        {
            IDLDocument doc;
            byte[] serializedDocDataAs;
            IArchiveFile archiveFile;
            // Args[2] is the .cpe file that CheckCmdArguments requires to exist.
            FileOpenUtility.OpenDocForCMD(args, out doc, out serializedDocDataAs, out archiveFile);

            List<string> nodesFromGUI;
            BELVEVEX.Gui.ChildFrame _collectionChecklistCf;
            UserDataHandler.TakeNodesFromCmdInput(doc, out nodesFromGUI, out _collectionChecklistCf, args);
            // Args[3] is the output file path, whose directory was checked earlier.
            UserDataHandler.ExportUserData(_collectionChecklistCf, nodesFromGUI, args[3]);
            
        }

        public static void GenerateFileWithAvailableNodes(string[] args)
        {
            IDLDocument doc;
            byte[] serializedDocDataAs;
            IArchiveFile archiveFile;
            FileOpenUtility.OpenDocForCMD(args, out doc, out serializedDocDataAs, out archiveFile);

            List<string> fScreenVisibleNodes;
            UserDataHandler.TakeWholeRadioNodes(doc, out fScreenVisibleNodes);
            // Writes every node gathered from the opened document to args[3].
            UserDataHandler.WriteDataToFile(fScreenVisibleNodes, args[3]);
        }

        public static void GetAvailableVersions(string[] args)
        {
            IModelHanlder modelHandler = ModelHandlerFactorySingleton.GetInstance();
            StringBuilder models = new StringBuilder(string.Empty);
            // Builds one text block: a line per group description, then a tab-indented line per
            // model, then double-tabbed lines for each of its supported codeplug versions.
            foreach (ModelGroupInfo modelsGroup in FileNewUtility.GetAllSupportedGroupModels().Values)
            {
                // The group with this exact description is left out of the listing.
                if (modelsGroup.Description != "All supported radio models")
                {
                    models.Append(modelsGroup.Description + "\n");
                    foreach (IModel model in modelsGroup.Models)
                    {
                        models.Append("\t" + model.Description + "\t" + model.ModelType.ToString() + "\n");
                        List<string> cpVersions = new List<string>(modelHandler.GetSupportedCpVersions(model.ModelType.ToString()));
                        cpVersions.ForEach(x => models.Append("\t\t" + x + "\n"));
                    }
                }
            }

            // The whole listing is written as a single entry to args[2].
            UserDataHandler.WriteDataToFile(new List<string> { models.ToString() }, args[2]);
        }

        public static void GenerateAndExportCodeplug(string[] args)
        {
            try
            {
                // Args[3] and args[4] are passed to CreateDocument, and the new document is saved
                // to args[2] and added to the recent-files list.
                using (IDLDocument doc = FileNewUtility.CreateDocument(args[3], args[4]))
                {
                    doc.ArchFilePath = args[2];
                    FileSaveUtility.Run(doc);
                    RecentOpenSingleton.RecentOpen.AddLastFile(doc.ArchFilePath);
                }
            }
            catch (Exception)
            {
                // Any failure during creation or saving ends the process with exit code -1 instead
                // of raising the exception.
                Environment.Exit(-1);
            }
        }

        public static void CheckCmdArguments(string[] parameters)
        {
            if (parameters[1] == "exportdata" || parameters[1] == "exportnodes")
            {
                // Export modes need an existing input file with the exact extension ".cpe" and an
                // existing directory for the output path.
                if (!File.Exists(parameters[2]) || 
                    Path.GetExtension(parameters[2]) != ".cpe"
                    || !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(parameters[3]))))
                {
                    Environment.Exit(-1);
                    return;
                }
            }
            else if (parameters[1] == "exportmodels" || parameters[1] == "createcodeplug")
            {
                // For these modes only the directory of the output path in args[2] must exist.
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(parameters[2]))))
                {
                    Environment.Exit(-1);
                }

            }
        }
    }
}
