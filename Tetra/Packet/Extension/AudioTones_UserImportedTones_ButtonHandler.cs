/*
 * Imports a user-chosen WAV file into one row of the user-imported tones table, removes it again,
 * or plays it back. All three button handlers work on the record that owns the button's first
 * bound field. They also share one tarball field, reached by an absolute path, which holds the
 * tone files as entries keyed by names from TetraConstants. Import writes the tarball and the
 * row's file name, alias and checksum. Remove deletes the tarball entry and clears those same
 * fields, and Play extracts the entry named by the row's file name. Failures in the tarball work
 * are logged and rethrown as CCustomException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Packet.Constants;
using Tetra.Packet.Extension.WaveFile;

namespace Tetra.Packet.Extension
{
    public static class AudioTones_UserImportedTones_ButtonHandler
    {
        #region Event handlers.

        /// <summary>
        /// Runs only when the dialog returns OK and the file passes WaveUtil.IsWaveValid; otherwise
        /// nothing in the document changes. The alias stored later is the file name without its
        /// extension, so choosing "Beep.wav" gives the alias "Beep".
        /// </summary>
        public static void AudioTones_UserImportedTones_Import(Object sender, BtnEventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Wave Sound (*.wav)|*.wav";
                openFileDialog.Multiselect = false;
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                string strBinDir = FileSystem.BinDir;
                // The dialog opens in the default user folder, resolved against the program's bin
                // directory and turned into an absolute path.
                string dir = Path.GetFullPath(Path.Combine(strBinDir, FileSystem.DefaultUserPath));
                openFileDialog.InitialDirectory = dir;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string strFilePath = openFileDialog.FileName;
                    string strToneAlias = Path.GetFileNameWithoutExtension(strFilePath);

                    // An invalid wave file stops the import after a localized notice, before any
                    // field is read or written.
                    if (!WaveUtil.IsWaveValid(strFilePath))
                    {
                        CMsgDialog dialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_UserImportedTones_Validation_ToneFile"), new string[0]);
                        dialog.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    byte[] binTone = null;

                    // The record is the row that holds the button; if tone_file_name is not a
                    // string field, the import does nothing.
                    IRecord record = e.BindingFields[0].Parent as IRecord;
                    IStrField strFld_File = record["tone_file_name"] as IStrField;

                    if (strFld_File != null)
                    {
                        //Each time just do update in contrainer.
                        IField fld_TarBall = strFld_File.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/tonefile_tarball");
                        // The record number is the row index; the names table is offset by one, so
                        // row 0 uses entry 1.
                        int nToneIndex = record.RecNum;
                        byte[] tarbin = null;

                        Dictionary<string, string> dicKeyAndFilePath = new Dictionary<string, string>();
                        // The key is the name of the tarball entry, and the selected file's path
                        // is what TarForRPK reads for it. With RecNum 2, for example, the entry is
                        // CP_AUDIO_USER_IMPORTED_TONES_NAMES[3].
                        dicKeyAndFilePath.Add(TetraConstants.CP_AUDIO_USER_IMPORTED_TONES_NAMES[nToneIndex + 1], strFilePath);

                        bool bSucceed = false;

                        try
                        {
                            // An empty tarball field is built fresh with Add. An existing buffer
                            // is passed in with Update, so the other rows' tones stay in it.
                            if (fld_TarBall.CPValue == null)
                            {
                                bSucceed = TarForRPK.UpdateTar(dicKeyAndFilePath, null, TarFileAction.Add, out tarbin);
                            }
                            else
                            {
                                bSucceed = TarForRPK.UpdateTar(dicKeyAndFilePath, fld_TarBall.CPValue as byte[], TarFileAction.Update, out tarbin);
                            }

                            // The raw bytes are read only to compute the checksum below. If the
                            // file has vanished, FileToBinary throws, and the catch turns that
                            // into the same CCustomException as a tarball failure.
                            binTone = FileToBinary(strFilePath);
                        }
                        catch (Exception ex)
                        {
                            // Only the original message reaches the log; the exception thrown to
                            // the caller carries a fixed text.
                            LogManager.GetLogger("Feature_Logger").UserOperation(ex.Message);
                            throw new CCustomException("Fail to add or update the tone file!");
                        }
                        
                        // When UpdateTar reports failure, no field is touched and no notice is
                        // shown.
                        if (bSucceed)
                        {
                            fld_TarBall.CPValue = null;
                            fld_TarBall.CPValue = tarbin;

                            // The file name field stores the tarball key, not the user's file
                            // name, so Remove and Play can find the entry by this value.
                            strFld_File.Value = TetraConstants.CP_AUDIO_USER_IMPORTED_TONES_NAMES[nToneIndex + 1];
                            IStrField strFld_ToneAlias = record["tone_alias"] as IStrField;
                            if (strFld_ToneAlias != null)
                            {
                                strFld_ToneAlias.Value = strToneAlias;
                            }

                            IField fld_CheckSum = record["tone_check_sum"];

                            // The checksum is written even when the stored checksum value is null.
                            if (fld_CheckSum != null && binTone != null)
                            {
                                byte[] newMD5s = Pritatro.Common.Communication.TetraUtility.MD5Checker.GetMD5HashV2(binTone);
                                byte[] oldMD5s = fld_CheckSum.CPValue as byte[];

                                // The hash is copied over the front of a copy of the stored buffer so
                                // its length and any trailing bytes are kept; otherwise the hash is
                                // stored alone.
                                if (newMD5s != null)
                                {
                                    byte[] storedMD5s = newMD5s;
                                    // For example, with a 16-byte hash and a 32-byte stored
                                    // buffer, the first 16 bytes are replaced and the last 16 are
                                    // kept. With a null or 8-byte stored buffer, the field becomes
                                    // just the hash bytes.
                                    if (oldMD5s != null && oldMD5s.Length >= newMD5s.Length)
                                    {
                                        storedMD5s = (byte[])oldMD5s.Clone();
                                        Array.Copy(newMD5s, storedMD5s, newMD5s.Length);
                                    }
                                    fld_CheckSum.CPValue = null;
                                    fld_CheckSum.CPValue = storedMD5s;
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Needs a non-empty tone_file_name in the button's row; otherwise a localized notice is
        /// shown and nothing changes. After a Yes answer, the entry whose key is that file name is
        /// removed from the tarball.
        /// </summary>
        public static void AudioTones_UserImportedTones_Remove(Object sender, BtnEventArgs e)
        {
            IRecord record = e.BindingFields[0].Parent as IRecord;
            IStrField strfld_File = record["tone_file_name"] as IStrField;
            if (strfld_File == null || string.IsNullOrEmpty(strfld_File.Value))
            {
                CMsgDialog msgDialog = new CMsgDialog(
                    ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_UserImportedTones_DoNotHave_ToneFile"),
                    new string[0]);
                msgDialog.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (new CMsgDialog(
                ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_UserImportedTones_Query_AllowRemove"),
                new string[0]).Show(null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                IField fld = strfld_File.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/tonefile_tarball");
                byte[] tarbin = null;

                Dictionary<string, string> dicKeyAndFilePath = new Dictionary<string, string>();
                // Removal needs only the key, so the path value is null.
                dicKeyAndFilePath.Add(strfld_File.Value, null);

                try
                {
                    // Row fields are cleared only when UpdateTar succeeds, so a failed removal
                    // leaves the row still pointing at its entry.
                    if (TarForRPK.UpdateTar(dicKeyAndFilePath, fld.CPValue as byte[], TarFileAction.Remove, out tarbin))
                    {
                        fld.CPValue = null;
                        fld.CPValue = tarbin;
                        strfld_File.Value = string.Empty;
                        IStrField strfld_ToneAlias = record["tone_alias"] as IStrField;
                        if (strfld_ToneAlias != null)
                        {
                            strfld_ToneAlias.Value = string.Empty;
                        }

                        IField fld_CheckSum = record["tone_check_sum"];
                        if (fld_CheckSum != null)
                        {
                            // The checksum is set to null, which is the case the import handles by
                            // storing a fresh hash on its own.
                            fld_CheckSum.CPValue = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("Feature_Logger").UserOperation(ex.Message);
                    throw new CCustomException("Fail to delete the tone file!");
                }
            }
        }

        /// <summary>
        /// Plays the tone stored under this row's file name key. TarForRPK.ReturnTarballFilePath
        /// writes the entry out to a path and WaveUtil.PlayWave plays it. The directory of that
        /// path is then passed to FileSystem.DeleteDirectory with true.
        /// </summary>
        public static void AudioTones_UserImportedTones_Play(Object sender, BtnEventArgs e)
        {
            IStrField fldToneFileName = (e.BindingFields[0].Parent as IRecord)["tone_file_name"] as IStrField;
            if (fldToneFileName == null || string.IsNullOrEmpty(fldToneFileName.Value))
            {
                CMsgDialog msgDialog = new CMsgDialog(
                    ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_UserImportedTones_DoNotHave_ToneFile"),
                    new string[0]);
                msgDialog.Show(null,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }

            IField fldTarball = fldToneFileName.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/tonefile_tarball");
            string tonepath = string.Empty;
            string key = fldToneFileName.Value;

            try
            {
                // When the call returns false, nothing is played and no notice appears.
                if (TarForRPK.ReturnTarballFilePath(key, fldTarball.CPValue as byte[], out tonepath))
                {
                    WaveUtil.PlayWave(tonepath);
                    FileSystem.DeleteDirectory(Path.GetDirectoryName(tonepath),true);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Feature_Logger").UserOperation(ex.Message);
                throw new CCustomException("Fail to play the tone file!");
            }
        }

        /// <summary>
        /// Returns the whole file as a byte array. A null, empty or missing path throws a plain
        /// Exception, which Import catches and wraps.
        /// </summary>
        private static byte[] FileToBinary(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                throw new Exception("Can not find the source tone file!");
            }

            using (Stream stream = File.OpenRead(filePath))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }

        #endregion Event handlers.
    }
}
