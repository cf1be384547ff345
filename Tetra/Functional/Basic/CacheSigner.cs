/*
 * Records an MD5 checksum for every file in a flat cache folder and later checks the folder
 * against that record. SignOnCache writes the record as an XML file named .signature inside the
 * same folder. IsValid reloads it, compares the file count and recomputes each checksum, using
 * CalcChecksum for the hex digest and GetChecksum to look a name up in the record. Signing must
 * happen before validation can succeed, and any file added, removed, renamed or changed afterwards
 * makes validation fail, as the NUnit cases below check.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Pritatro.Common.Communication.TetraUtility;
using NUnit.Framework;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Record md5 signature for cache file
    /// </summary>
    internal static class CacheSinger
    {
        /// <summary>
        /// The signature file sits in the folder it describes, so signing and checking must both
        /// leave it out of the set of files they compare.
        /// </summary>
        private const string _Signature_File_Name_ = ".signature";

        private const string _Element_Name_ = "file";
        private const string _Attr_Name_ = "name";
        private const string _Attr_Checksum_ = "checksum";

        /// <summary>
        /// A missing folder is left unsigned without error, while a folder with subfolders throws,
        /// since only top-level files are recorded.
        /// </summary>
        public static void SignOnCache(string cacheFolder)
        {
            if (!Directory.Exists(cacheFolder))
            {
                return;
            }

            string[] subFolderList = Directory.GetDirectories(cacheFolder);
            if (subFolderList != null && subFolderList.Length > 0)
            {
                throw new Exception("the cache folder cannot contain any sub-folder.");
            }

            string signatureFile = Path.Combine(cacheFolder, _Signature_File_Name_);
            // Deleting the old record before listing files keeps it from being hashed into the new
            // one; otherwise the record would count itself and the count check in IsValid would
            // fail.
            FileSystem.DeleteFile(signatureFile, true);

            string[] fileList = Directory.GetFiles(cacheFolder);
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);

            foreach (string file in fileList)
            {
                XmlElement fileNode = doc.CreateElement(_Element_Name_);

                string checksum = CalcChecksum(file);

                XmlAttribute attr_Name = doc.CreateAttribute(_Attr_Name_);
                // Only the bare file name is stored, so the record does not depend on where the
                // folder lives.
                attr_Name.Value = Path.GetFileName(file);
                XmlAttribute attr_Sign = doc.CreateAttribute(_Attr_Checksum_);
                attr_Sign.Value = checksum;

                fileNode.Attributes.Append(attr_Name);
                fileNode.Attributes.Append(attr_Sign);

                root.AppendChild(fileNode);
            }

            doc.Save(signatureFile);
        }

        /// <summary>
        /// Returns false for a missing folder, any subfolder, or a missing or unreadable signature
        /// file, rather than throwing.
        /// </summary>
        public static bool IsValid(string cacheFolder)
        {
            if (!Directory.Exists(cacheFolder))
            {
                return false;
            }

            string[] subFolderList = Directory.GetDirectories(cacheFolder);
            if (subFolderList != null && subFolderList.Length > 0)
            {
                return false;
            }

            string signatureFile = Path.GetFullPath(Path.Combine(cacheFolder, _Signature_File_Name_));
            if (!File.Exists(signatureFile))
            {
                return false;
            }

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(signatureFile);
            }
            catch (Exception)
            {
                return false;
            }

            string[] fileList = Directory.GetFiles(cacheFolder);

            XmlNodeList fileNodeList = doc.SelectNodes(string.Format("//@{0}", _Attr_Name_));

            // The file listing includes .signature itself, hence the minus one: four data files
            // plus the record make five, against four recorded names. Adding a file gives 6 − 1 =
            // 5 and deleting one gives 3, and both fail here.
            if (fileList.Length - 1 != fileNodeList.Count)
            {
                return false;
            }

            // Counts still match after a rename. The renamed file then has no record, so
            // GetChecksum returns an empty string, which differs from the non-empty computed
            // checksum.
            foreach (string file in fileList)
            {
                if (Path.GetFileName(file) == _Signature_File_Name_)
                {
                    continue;
                }

                string fileChecksum = CalcChecksum(file);
                string recordChecksum = GetChecksum(doc, Path.GetFileName(file));

                if (fileChecksum != recordChecksum)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns an empty string for a missing file. Otherwise it reads the whole file and writes
        /// the 16-byte MD5 hash as 32 uppercase hex digits, two per byte, so 0x0A becomes 0A.
        /// </summary>
        private static string CalcChecksum(string filePath)
        {
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                byte[] hash = null;
                byte[] buffer = null;

                StringBuilder sb = new StringBuilder();

                if (!File.Exists(filePath))
                {
                    return sb.ToString();
                }

                using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    buffer = new byte[file.Length];
                    file.Read(buffer, 0, (int)file.Length);
                }

                hash = md5.ComputeHash(buffer);

                for (int i = 0; i < hash.Length; i++)
                {
                    sb.AppendFormat("{0:X2}", hash[i]);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Looks up a name in a signature file in the binary directory rather than in a cache
        /// folder, and returns an empty string when that file does not exist.
        /// </summary>
        private static string GetChecksum(string fileName)
        {
            string signatureFile = Path.GetFullPath(Path.Combine(FileSystem.BinDir, _Signature_File_Name_));
            if (!File.Exists(signatureFile))
            {
                return string.Empty;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(signatureFile);

            return GetChecksum(doc, fileName);
        }

        /// <summary>
        /// Reduces a path to its file name, then compares names case-insensitively and takes the
        /// first match. Returns an empty string when no entry or no checksum attribute is found,
        /// and that never equals a real 32-digit digest.
        /// </summary>
        private static string GetChecksum(XmlDocument signatureDoc, string fileName)
        {
            string wantedName = Path.GetFileName(fileName).ToLowerInvariant();

            XmlNode fileNode = null;
            foreach (XmlNode node in signatureDoc.SelectNodes(string.Format("//{0}", _Element_Name_)))
            {
                XmlAttribute nameAttr = node.Attributes[_Attr_Name_];
                if (nameAttr != null && nameAttr.Value.ToLowerInvariant() == wantedName)
                {
                    fileNode = node;
                    break;
                }
            }

            if (fileNode == null)
            {
                return string.Empty;
            }

            XmlNode checksumNode = fileNode.SelectSingleNode(string.Format("./@{0}", _Attr_Checksum_));
            if (checksumNode == null)
            {
                return string.Empty;
            }

            return checksumNode.Value;
        }
    }

    /// <summary>
    /// Exercises signing and validation on a folder of four small text files. Each case signs the
    /// folder as it currently stands before altering it.
    /// </summary>
    [TestFixture]
    class CacheSignerTest
    {
        #region Test for CacheSigner

        private string cacheFolder = string.Empty;

        [TestFixtureSetUp]
        public void Init()
        {
            // Any folder left from an earlier run is removed, so the fixture starts with exactly
            // the four files written below.
            cacheFolder = Path.GetFullPath(Path.Combine(FileSystem.BinDir, "_cache_folder_test_"));

            FileSystem.DeleteDirectory(cacheFolder, true);
            Directory.CreateDirectory(cacheFolder);

            using (StreamWriter writer = new StreamWriter(Path.GetFullPath(Path.Combine(cacheFolder, "_file1"))))
            {
                writer.WriteLine("this is a test file");
                writer.WriteLine("this is a test file");
                writer.WriteLine("this is a test file");
                writer.WriteLine("this is a test file");
            }
            using (StreamWriter writer = new StreamWriter(Path.GetFullPath(Path.Combine(cacheFolder, "_file2"))))
            {
                writer.WriteLine("this is a test file??");
                writer.WriteLine("this is a test file??");
            }
            using (StreamWriter writer = new StreamWriter(Path.GetFullPath(Path.Combine(cacheFolder, "_file3"))))
            {
                writer.WriteLine("this is a test file!~!");
                writer.WriteLine("this is a test file#$^");
            }
            using (StreamWriter writer = new StreamWriter(Path.GetFullPath(Path.Combine(cacheFolder, "_file4"))))
            {
                writer.WriteLine("this is a test file. ()");
                writer.WriteLine("this is a test file");
                writer.WriteLine("this is a test file");
            }
        }

        [TestFixtureTearDown]
        public void Cleanup()
        {
            FileSystem.DeleteDirectory(cacheFolder, true);
        }

        [Test]
        public void TestCacheSinger_AddFile()
        {
            CacheSinger.SignOnCache(cacheFolder);
            Assert.IsTrue(CacheSinger.IsValid(cacheFolder));

            using (StreamWriter writer = new StreamWriter(Path.GetFullPath(Path.Combine(cacheFolder, "_bad_file"))))
            {
                writer.WriteLine("___");
            }

            Assert.IsFalse(CacheSinger.IsValid(cacheFolder));
        }

        [Test]
        public void TestCacheSinger_RenameFile()
        {
            CacheSinger.SignOnCache(cacheFolder);
            Assert.IsTrue(CacheSinger.IsValid(cacheFolder));

            string srcFile = Path.GetFullPath(Path.Combine(cacheFolder, "_file1"));
            string dstFile = Path.GetFullPath(Path.Combine(cacheFolder, "_file_"));
            File.Move(srcFile, dstFile);

            Assert.IsFalse(CacheSinger.IsValid(cacheFolder));
        }

        [Test]
        public void TestCacheSinger_DeleteFile()
        {
            CacheSinger.SignOnCache(cacheFolder);
            Assert.IsTrue(CacheSinger.IsValid(cacheFolder));

            File.Delete(Path.GetFullPath(Path.Combine(cacheFolder, "_file3")));

            Assert.IsFalse(CacheSinger.IsValid(cacheFolder));
        }

        [Test]
        public void TestCacheSinger_ChangeFile()
        {
            CacheSinger.SignOnCache(cacheFolder);
            Assert.IsTrue(CacheSinger.IsValid(cacheFolder));

            // Appending keeps the file name and count but changes the content, so only the
            // checksum comparison catches it.
            using (StreamWriter writer = new StreamWriter(Path.GetFullPath(Path.Combine(cacheFolder, "_file1")), true))
            {
                writer.WriteLine("_");
            }

            Assert.IsFalse(CacheSinger.IsValid(cacheFolder));
        }

        #endregion
    }
}
