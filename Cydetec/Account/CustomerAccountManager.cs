/*
 * Builds the current principal from the license activation state: when CydetecLicenseAdapter
 * reports CPS activated, it returns a "Customer" identity with Customer and Admin roles, otherwise
 * a "Guest" identity with only the Guest role.
 */
using System.ComponentModel.Composition;
using BELVEVEX.ComFeature.Basic;
using System.Security.Principal;
using Cydetec.FeatureRepository;

namespace Cydetec.Account
{
    /// <summary>
    /// Exporting under the base type lets MEF imports of AccountManager resolve to this class.
    /// </summary>
    [Export(typeof(AccountManager))]
    public sealed class CustomerAccountManager : AccountManager
    {
        protected override IPrincipal GetPrincipal()
        {
            GenericIdentity genericIdentity = null;
            GenericPrincipal genericPrincipal;

            if (CydetecLicenseAdapter.IsCPSActivated())
            {
                genericIdentity = new GenericIdentity("Customer");
                genericPrincipal = new GenericPrincipal(genericIdentity, new string[2] { "Customer", "Admin" });
            }
            else
            {
                genericIdentity = new GenericIdentity("Guest");
                genericPrincipal = new GenericPrincipal(genericIdentity, new string[1] { "Guest" });
            }
            return genericPrincipal;
        }

        public override string CurAccount
        {
            get
            {
                // This value stays the same whether or not activation succeeded, unlike the
                // principal.
                return "Carrier";
            }
        }
    }
}
