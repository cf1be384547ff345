/*
 * Stores and checks the dongle password as SHA-1 hashes. The dongle holds the raw hash through Kap
 * and Xap, and the options database can hold a Base64 copy when the user asks to remember the
 * password. The retry count lives on the dongle as one byte.
 */
using System;
using Tetra.Huts;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Security
{
    class DonglePwdHelper
    {
		
        private const string OPTIONS_DONGLEPSW_SECTION = "OPTIONS_DONGLEPSW_SECTION";
        private const string DONGLEPSW_VALUE = "DONGLEPSW_VALUE";

        /// <summary>
        /// Base64 makes the 20-byte hash storable as text, and the options are saved immediately.
        /// </summary>
        public static void SetPwdToOption(string pswValue)
        {
            byte[] encypted = ConvetToSHA1(pswValue);
            pswValue = Convert.ToBase64String(encypted);
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_DONGLEPSW_SECTION, DONGLEPSW_VALUE, pswValue);
            OptionsDatabaseSingleton.Instance.Save();
        }
        public static void SetPswToDangle(string pswValue)
        {
            IHut hut = HutCreator.GetHut(Hv.Localhost);

            byte[] encypted = ConvetToSHA1(pswValue);

            hut.Kap(encypted); 
        }

        public static void SetRetryTimesToDongle(int times)
        {
            IHut hut = HutCreator.GetHut(Hv.Localhost);
            // Convert.ToByte throws OverflowException for values outside 0 to 255.
            byte bTimes = Convert.ToByte(times);
            hut.Krt(bTimes);
        }

        public static byte GetRetryTimesFromDangle()
        {
            IHut hut = HutCreator.GetHut(Hv.Localhost);

            return hut.Xrt();

        }
        /// <summary>
        /// Passes only when the Base64 value in options decodes to exactly the dongle's bytes; a
        /// malformed value makes FromBase64String throw.
        /// </summary>
        public static bool ValidateDongleAndOptionPwd()
        { 
            string pswInDb = OptionsDatabaseSingleton.Instance.GetValue(OPTIONS_DONGLEPSW_SECTION, DONGLEPSW_VALUE);
            IHut hut = HutCreator.GetHut(Hv.Localhost);

            byte[] encrptedInDongle = hut.Xap();

            byte[] encyptedFromDB = Convert.FromBase64String(pswInDb); 

            return CompareByteArray(encrptedInDongle, encyptedFromDB);

        }
        public static void ClearPwdOptionValue()
        {
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_DONGLEPSW_SECTION, DONGLEPSW_VALUE, "");
            OptionsDatabaseSingleton.Instance.Save();

        }
        public static bool ValidateDonglePwd(string pwdValue)
        {
            // Null or empty input fails before the dongle is read.
            if (string.IsNullOrEmpty(pwdValue))
            {
                return false;
            }
            IHut hut = HutCreator.GetHut(Hv.Localhost);

            byte[] pswInDongle = hut.Xap();

            byte[] buffer = ConvetToSHA1(pwdValue);

            return CompareByteArray(pswInDongle, buffer);



        }

        private static byte[] ConvetToSHA1(string pwdTxt)
        {
            // ASCII encoding turns each non-ASCII character into '?', so "pässword" hashes the
            // same as "p?ssword".
            byte[] pwdBytes = System.Text.Encoding.ASCII.GetBytes(pwdTxt);
            byte[] sha1 = new byte[20];
            using (var sha1Hash = System.Security.Cryptography.SHA1.Create())
            {
                 sha1= sha1Hash.ComputeHash(pwdBytes);
            }

            return sha1;
        }

        /// <summary>
        /// Byte-wise equality: null or differing lengths give false, and the loop returns at the
        /// first differing byte.
        /// </summary>
        private static bool CompareByteArray(byte[] array1, byte[] array2)
        {
            if (array1 == null || array2 == null || array1.Length != array2.Length)
            {
                return false;
            }

            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }
            return true;
        }
      
    }
}
