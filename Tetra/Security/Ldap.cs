/*
 * Authenticates and looks up directory users over LDAP with System.DirectoryServices.Protocols.
 * Authenticate binds as the user's own DN with the given password, while SearchUser binds
 * anonymously and reads a few attributes of the first match. User input is escaped before it
 * enters a DN or a search filter, and each call opens and disposes its own connection.
 */
using System;
using System.Net;
using System.Text;
using System.DirectoryServices.Protocols;

namespace Tetra.Security
{
    public static class Ldap
    {
        private static string LdapServer = "ids.corp.example:636";
        private static string BaseDN = "ou=people,ou=intranet,dc=corp,dc=example";
        /// <summary>
        /// The {0} slot receives the DN-escaped id.
        /// </summary>
        private static string DN = "motguid={0},ou=people,ou=intranet,dc=corp,dc=example";
        private static string[] SearchAttributes = new string[] { "department", "sn", "givenname", "motLocationCode" };
        /// <summary>
        /// An empty password returns false before any connection is made. Otherwise the result is
        /// true, and a failed bind throws, because the catch only rethrows.
        /// </summary>
        public static bool Authenticate(string CoreID, string Password)
        {
            if (string.IsNullOrEmpty(Password))
            {
                return false;
            }
            LdapConnection _LC = null;
            try
            {
                _LC = new LdapConnection(LdapServer);
                _LC.Credential = new NetworkCredential(string.Format(DN, EscapeDnValue(CoreID)), Password);
                _LC.AuthType = AuthType.Basic;
                _LC.Bind();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (_LC != null)
                {
                    _LC.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when nothing matches. From the first entry it sets Department and Location,
        /// and sets FullName as sn, a space, then givenname, so sn X and givenname Y give "X Y".
        /// Givenname is ignored when sn is missing, and missing attributes keep their empty
        /// defaults.
        /// </summary>
        public static LdapUser SearchUser(string CoreID)
        {
            LdapUser _U = new LdapUser(CoreID);
            LdapConnection _LC = null;
            try
            {
                _LC = new LdapConnection(LdapServer);
                _LC.AuthType = AuthType.Anonymous;
                _LC.Bind();

                SearchRequest req = new SearchRequest(BaseDN, "uid=" + EscapeFilterValue(CoreID), System.DirectoryServices.Protocols.SearchScope.Subtree, SearchAttributes);
                SearchResponse res = (SearchResponse)_LC.SendRequest(req);
                if (res.Entries.Count > 0)
                {
                    SearchResultAttributeCollection _SRAC = res.Entries[0].Attributes;
                    string[] result = _SRAC["department"] != null ? (string[])_SRAC["department"].GetValues(typeof(string)) : new string[0];
                    if (result.Length > 0)
                    {
                        _U.Department = result[0];
                    }
                    result = _SRAC["sn"] != null ? (string[])_SRAC["sn"].GetValues(typeof(string)) : new string[0];
                    if (result.Length > 0)
                    {
                        _U.FullName = result[0];
                        result = _SRAC["givenname"] != null ? (string[])_SRAC["givenname"].GetValues(typeof(string)) : new string[0];
                        if (result.Length > 0)
                        {
                            _U.FullName = _U.FullName + " " + result[0];
                        }
                    }
                    result = _SRAC["motLocationCode"] != null ? (string[])_SRAC["motLocationCode"].GetValues(typeof(string)) : new string[0];
                    if (result.Length > 0)
                    {
                        _U.Location = result[0];
                    }
                    return _U;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (_LC != null)
                {
                    _LC.Dispose();
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the five filter-special characters with backslash hex escapes, so "(a*)"
        /// becomes "\28a\2a\29"; null becomes empty.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append(@"\5c"); break;
                    case '*': sb.Append(@"\2a"); break;
                    case '(': sb.Append(@"\28"); break;
                    case ')': sb.Append(@"\29"); break;
                    case '\0': sb.Append(@"\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Prefixes each DN-special character with a backslash, so "a,b" becomes "a\,b"; null
        /// becomes empty.
        /// </summary>
        private static string EscapeDnValue(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == ',' || c == '+' || c == '"' || c == '\\' || c == '<' || c == '>' || c == ';' || c == '=')
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
