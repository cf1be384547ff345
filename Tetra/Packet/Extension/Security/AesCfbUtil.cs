/*
 * Encrypts and decrypts byte arrays with AES in CFB mode under a passphrase. Encrypt draws a
 * random 16-byte salt and IV, derives a 128-bit key from the passphrase and salt with PBKDF2, and
 * returns salt, IV and ciphertext joined together. Decrypt splits that layout apart, derives the
 * same key again and reverses the transform. Both sides rely on the same constants; a wrong
 * passphrase yields wrong bytes rather than an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Tetra.Packet.Extension.Security
{
    public static class AesCfbUtil
    {
        /// <summary>
        /// Feedback size is in bits. With 8-bit CFB and no padding, the ciphertext is exactly as
        /// long as the plaintext.
        /// </summary>
        private const int FeedbackSize = 8;
        private const int SaltLength = 16;
        private const int IvLength = 16;
        private const int NumberOfIterations = 1000;
        private const int KeySize = 128;
        /// <summary>
        /// Output length is 32 plus the plaintext length. For example, 10 plaintext bytes give 42
        /// bytes: salt at 0–15, IV at 16–31 and ciphertext from 32.
        /// </summary>
        public static byte[] Encrypt(byte[] plainText, string passphrase)
        {
            if (plainText == null)
            {
                throw new ArgumentNullException("plainText");
            }
            if (passphrase == null)
            {
                throw new ArgumentNullException("passphrase");
            }
            List<byte> output = new List<byte>();
            using (RijndaelManaged aesAlg = new RijndaelManaged())
            {
                aesAlg.Mode = CipherMode.CFB;
                aesAlg.FeedbackSize = FeedbackSize;
                aesAlg.Padding = PaddingMode.None;
                var Salt = GetRandomBytes(SaltLength);
                
                aesAlg.KeySize = KeySize;
                aesAlg.Key = GenerateKey(Salt, passphrase);
                aesAlg.IV = GetRandomBytes(IvLength);
                // Salt and IV are stored in clear ahead of the ciphertext because Decrypt needs
                // both to rebuild the key and the cipher state.
                output.AddRange(Salt);
                output.AddRange(aesAlg.IV);
                using (ICryptoTransform encryptor = aesAlg.CreateEncryptor())
                using (var structmem = new MemoryStream())
                using (var cryptstream = new CryptoStream(structmem, encryptor, CryptoStreamMode.Write))
                {
                    cryptstream.Write(plainText, 0, plainText.Length);
                    cryptstream.Flush();
                    output.AddRange(structmem.ToArray());
                }
            }

            return output.ToArray();
        }

        public static byte[] Decrypt(byte[] encryptedData, string passphrase)
        {
            if (encryptedData == null)
            {
                throw new ArgumentNullException("encryptedData");
            }
            if (passphrase == null)
            {
                throw new ArgumentNullException("passphrase");
            }
            using (var aesAlg = new RijndaelManaged())
            {
                aesAlg.Mode = CipherMode.CFB;
                aesAlg.FeedbackSize = FeedbackSize;
                aesAlg.Padding = PaddingMode.None;
                // Input shorter than 32 bytes gives a short salt or IV, and the cipher setup then
                // throws. Exactly 32 bytes decrypts to an empty array.
                var Salt = GetSalt(encryptedData);

                aesAlg.KeySize = KeySize;
                aesAlg.Key = GenerateKey(Salt, passphrase);
                aesAlg.IV = GetIv(encryptedData);
                using (ICryptoTransform decryptor = aesAlg.CreateDecryptor())
                using (var structmem = new MemoryStream())
                using (var cryptstream = new CryptoStream(structmem, decryptor, CryptoStreamMode.Write))
                {
                    var cipherText = GetCipherText(encryptedData);
                    cryptstream.Write(cipherText, 0, cipherText.Length);
                    cryptstream.Flush();
                    return structmem.ToArray();
                }
            }
        }


        private static byte[] GenerateKey(byte[] salt, string passphrase)
        {
            // PBKDF2 runs 1000 iterations. The 16 bytes requested match the 128-bit key size, so
            // the same passphrase and salt always give the same key.
            using (var kProcessor = new Rfc2898DeriveBytes(passphrase, salt, NumberOfIterations))
            {
                return kProcessor.GetBytes(IvLength);
            }
        }
        private static byte[] GetRandomBytes(int length)
        {
            var saltBytes = new byte[length];
            // Each call draws fresh bytes from the cryptographic random generator, so equal inputs
            // encrypt to different outputs.
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(saltBytes);
            }
            return saltBytes;
        }
        private static byte[] GetSalt(byte[] encryptedData)
        {
            return encryptedData.Take(SaltLength).ToArray();
        }
        private static byte[] GetIv(byte[] encryptedData)
        {
            return encryptedData.Skip(SaltLength).Take(IvLength).ToArray();
        }
        private static byte[] GetCipherText(byte[] encryptedData)
        {
            return encryptedData.Skip(SaltLength + IvLength).ToArray();
        }
    }
}
