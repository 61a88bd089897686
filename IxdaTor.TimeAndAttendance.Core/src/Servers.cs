/*
 * Resolves the web addresses the product uses. Each URLKey maps through URLDirectory to a list of
 * server roots from ServerRoots and a path suffix. GetUrl probes the roots in order with HEAD
 * requests that follow redirects, and keeps the first one that answers with a success status. The
 * result is cached per key for the life of the process, so each key is probed at most once, and a
 * key whose roots all fail falls back to its first root.
 */
using System;
using System.Collections.Generic;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using System.Net;
using System.IO;
#pragma warning disable CC0031 // Check for null before calling a delegate

namespace IxdaTor.TimeAndAttendance.Core
{
    public static class Servers
    {
        #region Enumerations

        /// <summary>
        /// Each value maps in ServerRoots to an ordered list of base addresses.
        /// </summary>
        public enum ServerRoot
        {
            AppsistenciaADMIN,
            AppsistenciaDemo,
            Appsistencia,
            Licenses
        }

        /// <summary>
        /// Several names share one value, so either name reaches the same directory entry and the
        /// same cached address.
        /// </summary>
        public enum URLKey
        {
            AppsistenciaADMIN,
            AppsistenciaAPI,
            AppsistenciaDemoAPI,
            AppsistenciaPurchaseCredits,
            AppsistenciaUsagePolicy,
            AutomaticProductRegistration,
            ManualProductRegistration,
            /// <summary>
            /// Other names the windows use for the keys above.
            /// </summary>
            ProductKeyRegistrationServer = AutomaticProductRegistration,
            ProductKeyRegistrationClient = ManualProductRegistration,
            OnlineAcceptance = AppsistenciaUsagePolicy
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Built from the product website address with any trailing slash removed, so exactly one
        /// slash comes before the file name.
        /// </summary>
        public static Uri UpdateInfoURL { get; } = new Uri(Product.WebsiteURL.AbsoluteUri.TrimEnd('/') + "/updateInfo.json");

        #endregion

        #region Public methods

        public static Uri GetMobilePurchaseURL(UserBilling user)
        {
            if (user == null)
            {
                throw new ArgumentNullException(nameof(user));
            }

            // The user is identified by the MD5 hash string of the e-mail address.
            return new Uri(GetUrl(URLKey.AppsistenciaPurchaseCredits) + "?user=" +
                    Md5.ComputeHashString(user.EMail));
        }

        /// <summary>
        /// Resolution happens once per key; later calls return the cached address even if a root's
        /// reachability has changed since.
        /// </summary>
        public static Uri GetUrl(URLKey key)
        {
            // Check cache first
            if (_urlCache.TryGetValue(key, out Uri cached))
            {
                return cached;
            }

            // Try each root to find one that's reachable
            foreach (var root in URLDirectory[key].Roots)
            {
                // A null or unreachable root is skipped. With UseDebug set, the second root of
                // each list is null.
                var finalUrl = GetFinalUrl(root);
                if (finalUrl != null)
                {
                    // A slash is added to the root so that a relative suffix is appended under its
                    // path: a root whose path is /MobileServer plus "api/get.php" gives
                    // /MobileServer/api/get.php. A suffix that starts with "/", such as
                    // "/ui/usagePolicy.php", replaces the root's whole path instead.
                    _urlCache[key] = new Uri(new Uri(finalUrl.TrimEnd('/') + "/"), URLDirectory[key].Suffix);
                    break;
                }
            }

            // If no root is reachable, use the first one
            if (!_urlCache.ContainsKey(key))
            {
                // This fallback reads the first root even when it was not reachable, so every
                // directory entry needs at least one root.
                _urlCache[key] = new Uri(new Uri(URLDirectory[key].Roots[0].TrimEnd('/') + "/"), URLDirectory[key].Suffix);
            }

            // Append demo flag for local demo server
            if (key == URLKey.AppsistenciaDemoAPI && _urlCache[key].IsLoopback)
            {
                // The demo flag is added only on the first resolution, because later calls return
                // the cached address early. It applies only when the resolved demo host is a
                // loopback address.
                _urlCache[key] = new Uri(_urlCache[key] + "?demo=true");
            }

            return _urlCache[key];
        }

        /// <summary>
        /// Returns the address a URL finally settles at after redirects. It returns null when the
        /// URL is blank or unreachable, when a response has a status other than success or
        /// redirect, or when it redirects ten times without settling.
        /// </summary>
        private static string GetFinalUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return null;
            }

            try
            {
                // Follow redirects manually to get the final URL
                var currentUrl = url;
                const int maxRedirects = 10;
                var redirectCount = 0;

                while (redirectCount < maxRedirects)
                {
                    var request = (HttpWebRequest) WebRequest.Create(currentUrl);
                    request.Method = "HEAD";
                    // Redirects are followed in the loop below so that the final address is known,
                    // not just the response. Each request times out after five seconds.
                    request.AllowAutoRedirect = false;
                    request.Timeout = 5000;

                    using (var response = (HttpWebResponse) request.GetResponse())
                    {
                        var statusCode = (int) response.StatusCode;

                        // Success - return the final URL
                        if (statusCode >= 200 && statusCode < 300)
                        {
                            return currentUrl;
                        }

                        // Redirect - follow it
                        if (statusCode >= 300 && statusCode < 400)
                        {
                            // A redirect without a Location header falls through to the null
                            // return.
                            var location = response.Headers["Location"];
                            if (!string.IsNullOrWhiteSpace(location))
                            {
                                // Handle relative URLs
                                if (location.StartsWith("/"))
                                {
                                    // Only locations starting with "/" are resolved against the
                                    // current address. Other values are used as given, and one
                                    // that is not an absolute URL makes the next request throw,
                                    // which yields null.
                                    var baseUri = new Uri(currentUrl);
                                    currentUrl = new Uri(baseUri, location).AbsoluteUri;
                                }
                                else
                                {
                                    currentUrl = location;
                                }
                                redirectCount++;
                                continue;
                            }
                        }

                        // Unknown status code, URL not reachable
                        return null;
                    }
                }

                // Too many redirects
                return null;
            }
            catch
            {
                // Any exception yields null, including the WebException raised for error statuses
                // and timeouts, so that root counts as unreachable.
                return null;
            }
        }

        #endregion

        #region Private properties

        /// <summary>
        /// True, so every ServerRoots entry uses its address under ConfigIni.ServersURL, and no mirror is probed.
        /// </summary>
        private static bool UseDebug => true;

        /// <summary>
        /// Static property initializers run in textual order, so ServerRoots must stay above
        /// URLDirectory, which reads it. ConfigIni.ServersURL is read once, when the class is
        /// initialized.
        /// </summary>
        private static Dictionary<ServerRoot, string[]> ServerRoots { get; } = new Dictionary<ServerRoot, string[]>
        {
            {
                ServerRoot.AppsistenciaADMIN, new[]
                {
                    UseDebug ? ConfigIni.ServersURL + "/licenses" : "https://appsistencia-admin.vendor.example",
                    UseDebug ? null : "https://admin-mirror.vendor.example"
                }
            },
            {
                ServerRoot.AppsistenciaDemo, new[]
                {
                    UseDebug ? ConfigIni.ServersURL + "/licenses/appsistencia" : "https://appsistencia-demo.vendor.example/appsistencia-demo"
                }
            },
            {
                ServerRoot.Appsistencia, new[]
                {
                    UseDebug ? ConfigIni.ServersURL + "/MobileServer" : "https://appsistencia.vendor.example",
                    UseDebug ? null : "https://mobile-mirror.vendor.example"
                }
            },
            {
                ServerRoot.Licenses, new[]
                {
                    UseDebug ? ConfigIni.ServersURL + "/licenses" : "https://licenses.vendor.example",
                    UseDebug ? null : "https://admin-mirror.vendor.example"
                }
            }
        };

        private static Dictionary<URLKey, UrlInfo> URLDirectory { get; } = new Dictionary<URLKey, UrlInfo>
        {
            {
                URLKey.AutomaticProductRegistration, new UrlInfo
                {
                    Roots = ServerRoots[ServerRoot.Licenses],
                    Suffix = "productManagement/register1.php"
                }
            },
            {
                URLKey.ManualProductRegistration, new UrlInfo
                {
                    Roots = ServerRoots[ServerRoot.Licenses],
                    Suffix = "registrar"
                }
            },
            {
                URLKey.AppsistenciaADMIN, new UrlInfo
                {
                    Roots = ServerRoots[ServerRoot.AppsistenciaADMIN],
                    Suffix = "appsistenciaADMIN/1.php"
                }
            },
            {
                URLKey.AppsistenciaAPI, new UrlInfo
                {
                    Roots = ServerRoots[ServerRoot.Appsistencia],
                    Suffix = "api/get.php"
                }
            },
            {
                URLKey.AppsistenciaUsagePolicy, new UrlInfo
                {
                    Roots = ServerRoots[ServerRoot.Appsistencia],
                    Suffix = "/ui/usagePolicy.php"
                }
            },
            {
                URLKey.AppsistenciaPurchaseCredits, new UrlInfo
                {
                    Roots = ServerRoots[ServerRoot.Appsistencia],
                    Suffix = "/ui/purchaseCredits.php"
                }
            },
            {
                URLKey.AppsistenciaDemoAPI, new UrlInfo
                {
                    Roots = ServerRoots[ServerRoot.AppsistenciaDemo],
                    Suffix = "api/get.php"
                }
            }
        };

        /// <summary>
        /// Grows as keys are resolved and is never cleared.
        /// </summary>
        private static readonly Dictionary<URLKey, Uri> _urlCache = new Dictionary<URLKey, Uri>();

        #endregion

        #region Declarations

        private class UrlInfo
        {
            #region Public properties

            /// <summary>
            /// Probed in order by GetUrl.
            /// </summary>
            public string[] Roots { get; set; } = new string[0];

            public string Suffix { get; set; }

            #endregion
        }
        #endregion
    }
}
