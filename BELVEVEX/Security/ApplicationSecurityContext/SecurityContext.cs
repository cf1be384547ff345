using BELVEVEX.ComFeature.Basic;
using BELVEVEX.ComFeature.Basic.Account;

namespace BELVEVEX.Security.ApplicationSecurityContext
{
    /// <summary>The security context of the application: the account manager of the logged-in account.</summary>
    public static class SecurityContext
    {
        public static AccountManager AccountManager
        {
            get { return AccountManagerSingleton.AccountManager; }
        }
    }
}
