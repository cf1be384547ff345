/*
 * Holds shared dongle helpers: a fatal exit used on dongle errors, and the refresh that runs after
 * reactivation.
 */
using System;
using System.Windows.Forms;
 

using Tetra.Huts;

namespace Tetra.Security
{
    public static class DepotSecurityUtil
    {
        /// <summary>
        /// Shows a fixed message, right-aligned with RTL reading when the current UI culture is
        /// right-to-left, and then ends the process with exit code 1.
        /// </summary>
        public static void ExitOnWrongDongle()
        {
            string message = @"The CPS cannot start, this may be caused by:
                1. Hasp dongle is not found, or;
                2. Hasp dongle is wrong, or;
                3. Hasp dongle is lock, or;
                4. Hasp dongle is not supported.";
            string title = "Depot CPS Upstart Failed";

            //For MessageBox right/left reading languages
            MessageBoxOptions languageOption = default(MessageBoxOptions);

            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                languageOption = languageOption | MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }

            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, languageOption);

            Environment.Exit(1);
        }

        /// <summary>
        /// Runs after a successful activation: Kad receives the current time, then Ree runs, in
        /// that order. A HaspException never reaches callers; it ends the process through
        /// ExitOnWrongDongle.
        /// </summary>
        public static void Rh()
        {
            try
            {
                IHut hut = HutCreator.GetHut(Hv.Localhost);
                hut.Kad(System.DateTime.Now);
                //The entry init_time is updated, so the emergency activation time need to be reset also 
                hut.Ree();
            }
            catch (HaspException)
            {
                ExitOnWrongDongle();
            }
        }


    }
}
