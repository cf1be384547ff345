using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Tetra
{
    /// <summary>
    /// Loading of the XML metadata of the packs (sellable features, sensitive fields, GUI
    /// integration, group configuration, ...) and the password hash sent to radios.
    /// The shipped metadata is plain XML (the form the original read "when debug"); scrambled
    /// ("mixed") compressed metadata of original packs is not decoded: such a file is refused.
    /// </summary>
    public static class CryptAndZipUtilty
    {
        /// <summary>
        /// Loads the plain XML metadata file <paramref name="path"/>; a file that is not plain XML
        /// throws <see cref="InvalidDataException"/>.
        /// </summary>
        public static XmlDocument LoadXmlWhenDebugOrUnmixDecompressXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(path);
            }
            catch (XmlException ex)
            {
                throw new InvalidDataException(string.Format("{0} is not plain XML metadata; scrambled metadata is not supported.", path), ex);
            }

            return doc;
        }

        /// <summary>
        /// The SHA-256 hash of the UTF-8 text of <paramref name="text"/>, as radios store and
        /// check passwords.
        /// </summary>
        public static byte[] GetSHA256(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
            }
        }
    }
}
