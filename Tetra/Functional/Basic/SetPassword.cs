/*
 * A pre-check that, when the automatic protection mode is selected, writes the default codeplug
 * password into a document before it proceeds. In any other mode it passes without touching the
 * document. A null document always fails.
 */
namespace Tetra.Functional.Basic
{
    using System.Windows.Forms;

    using BELVEVEX.Base;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.ResourceManager;
    using Pritatro.Common.Communication.TetraUtility;
    using Tetra.Comm.Interfaces;
    using Tetra.Functional.Constants;
    using Tetra.Functional.Util;
    using Tetra.ProfileFeatures;
    using Tetra.RadioOperation;
    using Tetra.UserOptions;

    public class SetPassword : IPreCheck
    {
        /// <summary>
        /// Set the default codeplug password automatically when automatic protection mode is selected
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parentWindow"></param>
        /// <returns></returns>
        public bool RunCheck(IDLDocument doc, IWin32Window parentWindow)
        {
            if(doc == null)
            {
                return false ;
            }

            // Because of short-circuit evaluation, SetEnhancedPasswordAutomatically runs only in
            // automatic mode.
            return ( SecurityOptions.RetrieveProtectionMode() != ProtectionMode.ProtectionModeAutomatic || SetEnhancedPasswordAutomatically(doc) );
        }

        private bool SetEnhancedPasswordAutomatically(IDLDocument doc)
        {
            // The password is written only when the factory1 field exists. The method returns true
            // either way, so a missing field never fails the check.
            if (doc.Root.GetField("/cp_all_t/cp_root_block/root_data/factory1") != null)
            {
                CpaClass.Srp(doc, Rpm.Instance.dfRp, 3);          
            }

            return true;
        }
    }
}
