using BELVEVEX.ComFeature.Basic.Account;

namespace BELVEVEX.Base
{
    /// <summary>
    /// Role checks of the logged-in account (roles such as Admin, Customer, Guest, Lab, Depot, ITM).
    /// </summary>
    public static class TetraCPSRolesManagerSingleton
    {
        /// <summary>
        /// Whether the account that logged in has the role; false before a login. The account
        /// manager is asked each time, so the roles follow its current state.
        /// </summary>
        public static bool IsInRole(string role)
        {
            var accountManager = AccountManagerSingleton.AccountManager;
            if (accountManager == null || !accountManager.IsLoggedIn)
            {
                return false;
            }
            var principal = accountManager.CurrentPrincipal;
            return principal != null && principal.IsInRole(role);
        }
    }
}
