using System.Security.Principal;
using System.Threading;

namespace BELVEVEX.ComFeature.Basic
{
    /// <summary>
    /// Contract of the account of an edition: it tells who uses the program and in which roles.
    /// The edition's implementation is exported through MEF as this type.
    /// </summary>
    public abstract class AccountManager
    {
        #region Properties

        /// <summary>Name of the account the edition works for.</summary>
        public abstract string CurAccount { get; }

        /// <summary>True once <see cref="Login"/> has run.</summary>
        public bool IsLoggedIn { get; private set; }

        /// <summary>The principal of the account as it is now (asked again on every read).</summary>
        public IPrincipal CurrentPrincipal
        {
            get { return GetPrincipal(); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Logs the account in: its principal becomes the principal of the calling thread and of
        /// the threads started afterwards.
        /// </summary>
        public void Login()
        {
            IPrincipal principal = GetPrincipal();
            Thread.CurrentPrincipal = principal;
            IsLoggedIn = true;
        }

        /// <summary>The principal (identity and roles) of the account.</summary>
        protected abstract IPrincipal GetPrincipal();

        #endregion
    }
}
