using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BELVEVEX.DL.Interface;
using ICSharpCode.SharpZipLib.Tar;

namespace Tetra.Comm.Interfaces.AudioFileHandler
{
    /// <summary>
    /// Codeplug processing around the radio's audio packs (RPK): after the tone file tarball has
    /// been read from a radio, "update_tone_alias" brings the user-imported tone rows in line with
    /// the tones the tarball holds.
    /// </summary>
    public class RPKInterfaceSingleton
    {
        /// <summary>Operation: align the user-imported tone rows with the tone file tarball.</summary>
        public const string UpdateToneAlias = "update_tone_alias";

        private const string UserTonesPath = "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/user_imported_tones";

        private static readonly RPKInterfaceSingleton _instance = new RPKInterfaceSingleton();

        private RPKInterfaceSingleton()
        {
        }

        public static RPKInterfaceSingleton GetInstance()
        {
            return _instance;
        }

        /// <summary>Runs the operation on the codeplug; an unknown operation throws ArgumentException.</summary>
        public void ProcessCodeplug(IDLDocument doc, string operation)
        {
            if (operation != UpdateToneAlias)
            {
                throw new ArgumentException("Unknown codeplug operation " + operation, "operation");
            }
            IField tarball = doc.Root.GetField(AudioFilesHolder.ToneFileTarballPath);
            IRecSet rows = doc.Root.GetNode(UserTonesPath) as IRecSet;
            if (tarball == null || rows == null)
            {
                return;
            }
            HashSet<string> tones = TarEntryNames(tarball.CPValue as byte[]);
            foreach (IRecord row in rows)
            {
                IField file = row.GetField("tone_file_name");
                IField alias = row.GetField("tone_alias");
                string key = file == null ? string.Empty : file.StrValue;
                if (string.IsNullOrEmpty(key))
                {
                    continue;
                }
                if (!tones.Contains(key))
                {
                    // The radio no longer holds the tone: the row is emptied.
                    file.StrValue = string.Empty;
                    if (alias != null)
                    {
                        alias.StrValue = string.Empty;
                    }
                }
                else if (alias != null && string.IsNullOrEmpty(alias.StrValue))
                {
                    // A tone without a name shows its slot name.
                    alias.StrValue = key;
                }
            }
        }

        private static HashSet<string> TarEntryNames(byte[] tarball)
        {
            HashSet<string> names = new HashSet<string>();
            if (tarball == null || tarball.Length == 0)
            {
                return names;
            }
            using (TarInputStream tar = new TarInputStream(new MemoryStream(tarball), Encoding.UTF8))
            {
                TarEntry entry;
                while ((entry = tar.GetNextEntry()) != null)
                {
                    names.Add(entry.Name);
                }
            }
            return names;
        }
    }
}
