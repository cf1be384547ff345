using System;
using System.IO;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.UserOptions
{
    /// <summary>
    /// The directories page of the user options: where codeplug files are opened and saved, and
    /// where the codeplug backups read from radios go.
    /// </summary>
    public static class DirectoriesOptions
    {
        /// <summary>Options section of the directories page.</summary>
        public const string DIRECTORIES_SECTION = "OPTIONS_DIRECTORIES_SECTION";

        /// <summary>Option holding the data folder.</summary>
        public const string OPT_DEFAULT_DATA_DIR = "OPT_DEFAULT_DATA_DIR";

        /// <summary>Option holding the backup folder.</summary>
        public const string OPT_DEFAULT_CP_BAK_DIR = "OPT_DEFAULT_CP_BAK_DIR";

        /// <summary>Folder of codeplug files (default: My Documents\CPS); kept when a file dialog moves to another one.</summary>
        public static string DefaultDataDir
        {
            get
            {
                return Folder(OPT_DEFAULT_DATA_DIR,
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "CPS"));
            }
            set
            {
                OptionsDatabaseSingleton.Instance.SetValue(DIRECTORIES_SECTION, OPT_DEFAULT_DATA_DIR, value);
            }
        }

        /// <summary>
        /// Folder of the codeplug backups (default: Backup in the data folder), with a trailing
        /// separator, since callers join file names to it by concatenation.
        /// </summary>
        public static string DefaultCpBakDir
        {
            get
            {
                string folder = Folder(OPT_DEFAULT_CP_BAK_DIR, Path.Combine(DefaultDataDir, "Backup"));
                return folder.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) ? folder : folder + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>The folder of the option (or the default), created when missing.</summary>
        private static string Folder(string option, string defaultFolder)
        {
            string folder = OptionsDatabaseSingleton.Instance.GetValue(DIRECTORIES_SECTION, option);
            if (string.IsNullOrEmpty(folder))
            {
                folder = defaultFolder;
            }
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
