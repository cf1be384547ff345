using System;
using System.Collections.Generic;
using System.Net;
using commonLicensing;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.FeatureRepository
{
    /// <summary>
    /// Pending purchased features of radios: features entitled to a radio (by TEI) that are not
    /// yet enabled in it. They are kept in the options database, section
    /// LICENSE_PENDING_FEATURES, key = TEI, value = the pending feature ids; the status per TEI
    /// is cached until ResetPendingFeatureStatus. Also the proxy on the way to the licence server.
    /// </summary>
    public static class TetraLicenseUtil
    {
        public const string PendingFeaturesSection = "LICENSE_PENDING_FEATURES";

        private static readonly Dictionary<string, bool> _pendingCache = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        /// <summary>True when features are pending for the radio with this TEI.</summary>
        public static bool IsRadioHavePendingFeatures(string tei)
        {
            if (string.IsNullOrEmpty(tei))
            {
                return false;
            }
            lock (_pendingCache)
            {
                bool pending;
                if (!_pendingCache.TryGetValue(tei, out pending))
                {
                    pending = !string.IsNullOrEmpty(OptionsDatabaseSingleton.Instance.GetValue(PendingFeaturesSection, tei));
                    _pendingCache[tei] = pending;
                }
                return pending;
            }
        }

        /// <summary>
        /// The system proxy through which the licence server is reached; null when it is reached
        /// directly (or its address is no URL).
        /// </summary>
        public static Uri GetSystemProxy()
        {
            Uri server;
            if (!Uri.TryCreate(TetraLicenseInterfaceSingleton.LicenseServerURL, UriKind.Absolute, out server))
            {
                return null;
            }
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            Uri proxyUri = proxy.IsBypassed(server) ? server : proxy.GetProxy(server);
            return proxyUri == null || proxyUri == server ? null : proxyUri;
        }

        /// <summary>Forgets the cached status of the radio, so it is read again (after its codeplug changed).</summary>
        public static void ResetPendingFeatureStatus(string tei)
        {
            if (string.IsNullOrEmpty(tei))
            {
                return;
            }
            lock (_pendingCache)
            {
                _pendingCache.Remove(tei);
            }
        }
    }
}
