using System;
using System.IO;
using System.Linq;
using System.Text;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.UserOptions;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// Codeplug password protection. The enhanced password is kept in the factory1 field as its
    /// protection flags (first byte: bit 1 the codeplug, bit 2 the radio is protected) followed by
    /// the 32-byte SHA-256 hash of the password, the form the radio checks; while it holds a
    /// password, the home MCC carries MCCConverter.ProtectionFlag (CheckPassword reads it to ask for
    /// the enhanced password). The legacy password is the cpp field's text (UTF-8, zero padded). No
    /// built-in default password is held here.
    /// </summary>
    public static class CpaClass
    {
        #region Fields

        private const string EnhancedPasswordFieldName = "/cp_all_t/cp_root_block/root_data/factory1";
        private const string LegacyPasswordFieldName = "/cp_all_t/cp_root_block/root_data/cpp";
        private const string HomeMccFieldName = "/cp_all_t/cp_root_block/root_data/home_mcc";

        /// <summary>Suffix of the file beside a codeplug that holds a password typed for it earlier.</summary>
        private const string PassCacheSuffix = ".pwc";

        #endregion

        #region Enhanced password

        /// <summary>True when the document holds an enhanced password.</summary>
        public static bool ISEP(IDLDocument doc)
        {
            byte[] record = GetRecord(doc);
            return record != null && !Iep(record);
        }

        /// <summary>True when a stored enhanced password record holds no password (no hash or an all-zero hash).</summary>
        public static bool Iep(byte[] record)
        {
            return record == null || record.Length <= 1 || CPAUtil.IsEmptyPassword(record.Skip(1).ToArray());
        }

        /// <summary>The protection flags of the document's enhanced password, 0 when it has none.</summary>
        public static int GFG(IDLDocument doc)
        {
            byte[] record = GetRecord(doc);
            return record == null || record.Length == 0 ? 0 : record[0];
        }

        /// <summary>Sets the protection flags of the document's enhanced password, keeping the password.</summary>
        public static void SFG(IDLDocument doc, int flags)
        {
            byte[] record = GetRecord(doc) ?? new byte[CPAUtil.rppByteLen + 1];
            SetRecord(doc, (byte)flags, record.Skip(1).ToArray());
        }

        /// <summary>True when the typed password's hash is the document's enhanced password; a document without one accepts only no password.</summary>
        public static bool Vp(IDLDocument doc, string password)
        {
            byte[] record = GetRecord(doc);
            if (Iep(record))
            {
                return string.IsNullOrEmpty(password);
            }
            return !string.IsNullOrEmpty(password)
                && CryptAndZipUtilty.GetSHA256(password).SequenceEqual(record.Skip(1).Take(CPAUtil.rppByteLen));
        }

        /// <summary>Sets the enhanced password (hashed) with its protection flags; an empty password clears it. The legacy password is dropped.</summary>
        public static void Srp(IDLDocument doc, string password, int flags)
        {
            Srp(doc, string.IsNullOrEmpty(password) ? null : CryptAndZipUtilty.GetSHA256(password), string.IsNullOrEmpty(password) ? 0 : flags);
        }

        /// <summary>Sets the enhanced password from its hash with its protection flags (null: no password, no flags). The legacy password is dropped.</summary>
        public static void Srp(IDLDocument doc, byte[] passwordHash, int flags)
        {
            SetRecord(doc, (byte)(passwordHash == null ? 0 : flags), passwordHash);
            IField legacy = GetField(doc, LegacyPasswordFieldName);
            if (legacy != null && legacy.CPValue is byte[])
            {
                legacy.CPValue = new byte[((byte[])legacy.CPValue).Length];
            }
        }

        /// <summary>Sets the password with the scope chosen (1 codeplug, 2 radio, 3 both); the codeplug-only mixed mode keeps the codeplug scope only.</summary>
        public static void SrpByMode(IDLDocument doc, string password, int pFlag, MixedProtectionMode mixedMode)
        {
            int flags = mixedMode == MixedProtectionMode.CodeplugOnly ? (pFlag & 1) : pFlag;
            Srp(doc, password, flags);
        }

        /// <summary>
        /// Checks the old password before a change: one of the passwords must open the document
        /// (enhanced or legacy, see <see cref="Vp"/> and <see cref="VpOld"/>); otherwise fails
        /// with PWD_VERIFY_FAIL.
        /// </summary>
        public static void Vro(IDLDocument doc, string[] passwords)
        {
            bool hasPassword = ISEP(doc) || IsHaveLegacyPassword(doc);
            if (hasPassword && !(passwords ?? new string[0]).Any(p => ISEP(doc) ? Vp(doc, p) : VpOld(doc, p)))
            {
                throw new CCustomException(CommRC.PWD_VERIFY_FAIL.ToString(), "The old codeplug password is wrong");
            }
        }

        /// <summary>
        /// The automatic protection mode's check: a protected document must be opened by the
        /// session's default radio password (Rpm.dfRp). No built-in default password is
        /// available, so without one a protected document fails with PWD_VERIFY_FAIL.
        /// </summary>
        public static void VroAuMod(IDLDocument doc)
        {
            byte[] defaultHash = Rpm.Instance.dfRp;
            byte[] record = GetRecord(doc);
            bool opens = ISEP(doc) ? defaultHash != null && defaultHash.SequenceEqual(record.Skip(1).Take(CPAUtil.rppByteLen))
                                   : !IsHaveLegacyPassword(doc);
            if (!opens)
            {
                LogManager.GetLogger("Exp_Logger").Error("No default password opens the protected codeplug");
                throw new CCustomException(CommRC.PWD_VERIFY_FAIL.ToString(), "No default password is available for the protected codeplug");
            }
        }

        /// <summary>
        /// The password to authenticate a radio with, derived from the radio's password record
        /// (ARP). The record holds no password in a form that can be taken back: null, which
        /// authenticates as no password.
        /// </summary>
        public static byte[] Gup(byte[] arp)
        {
            return null;
        }

        #endregion

        #region Legacy password

        /// <summary>True when the document holds a legacy password.</summary>
        public static bool IsHaveLegacyPassword(IDLDocument doc)
        {
            IField field = GetField(doc, LegacyPasswordFieldName);
            return field != null && !string.IsNullOrEmpty(Decrypt(field.CPValue as byte[]));
        }

        /// <summary>The legacy password text of a cpp field value (UTF-8 up to the first zero byte); empty when none.</summary>
        public static string Decrypt(byte[] value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            int length = Array.IndexOf(value, (byte)0);
            return Encoding.UTF8.GetString(value, 0, length < 0 ? value.Length : length);
        }

        /// <summary>True when the typed password is the document's legacy password (any input when it has none).</summary>
        public static bool VpOld(IDLDocument doc, string password)
        {
            IField field = GetField(doc, LegacyPasswordFieldName);
            string stored = field == null ? string.Empty : Decrypt(field.CPValue as byte[]);
            return string.IsNullOrEmpty(stored) || stored == (password ?? string.Empty);
        }

        #endregion

        #region Password cache

        /// <summary>The password kept beside the codeplug file (its ".pwc" file), or null.</summary>
        public static string GetPassCache(string archFilePath)
        {
            string cacheFile = string.IsNullOrEmpty(archFilePath) ? null : archFilePath + PassCacheSuffix;
            return cacheFile != null && File.Exists(cacheFile) ? File.ReadAllText(cacheFile).Trim() : null;
        }

        /// <summary>Deletes the password kept beside the codeplug file; a failure is only logged.</summary>
        public static void SafeRemovePassCache(string archFilePath)
        {
            try
            {
                if (!string.IsNullOrEmpty(archFilePath) && File.Exists(archFilePath + PassCacheSuffix))
                {
                    File.Delete(archFilePath + PassCacheSuffix);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Password cache of {0} not removed", archFilePath);
            }
        }

        #endregion

        #region Helpers

        private static IField GetField(IDLDocument doc, string path)
        {
            return doc == null || doc.Root == null ? null : ((INode)doc.Root).GetField(path);
        }

        private static byte[] GetRecord(IDLDocument doc)
        {
            IField field = GetField(doc, EnhancedPasswordFieldName);
            return field == null ? null : field.CPValue as byte[];
        }

        private static void SetRecord(IDLDocument doc, byte flags, byte[] passwordHash)
        {
            IField field = GetField(doc, EnhancedPasswordFieldName);
            if (field == null)
            {
                return;
            }
            byte[] record = new byte[CPAUtil.rppByteLen + 1];
            record[0] = flags;
            if (passwordHash != null)
            {
                Array.Copy(passwordHash, 0, record, 1, Math.Min(passwordHash.Length, CPAUtil.rppByteLen));
            }
            field.CPValue = record;

            // The home MCC's protection flag follows the record: set while it holds a password.
            IField mcc = GetField(doc, HomeMccFieldName);
            if (mcc != null)
            {
                uint homeMcc = Convert.ToUInt32(mcc.CPValue);
                uint flagged = Iep(record) ? homeMcc & ~MCCConverter.ProtectionFlag : homeMcc | MCCConverter.ProtectionFlag;
                if (flagged != homeMcc)
                {
                    mcc.CPValue = flagged;
                }
            }
        }

        #endregion
    }
}
