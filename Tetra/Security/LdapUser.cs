/*
 * Holds one directory user's fields, which Ldap.SearchUser fills. Every field starts as an empty
 * string, so attributes that are never read stay empty instead of null. The setters and the
 * constructor store whatever they are given, null included.
 */
namespace Tetra.Security
{
    public class LdapUser
    {
        private string _coreID = string.Empty;
        private string _department = string.Empty;
        private string _fullName = string.Empty;
        private string _location = string.Empty;
        public string CoreID
        {
            get { return this._coreID; }
            set { this._coreID = value; }
        }
        public string Department
        {
            get { return this._department; }
            set { this._department = value; }
        }
        public string FullName
        {
            get { return this._fullName; }
            set { this._fullName = value; }
        }
        public string Location
        {
            get { return this._location; }
            set { this._location = value; }
        }
        /// <summary>
        /// Only the id is set here; the other fields stay empty until assigned.
        /// </summary>
        public LdapUser(string coreid)
        {
            this._coreID = coreid;
        }
    }
}
