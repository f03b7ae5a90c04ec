/*
 * Reads the available WebView2 browser version through the WebView2 Core API and classifies it.
 * Text containing dev, beta or canary maps to that Edge channel, other non-empty text maps to
 * WebView2, and null or empty maps to NotInstalled.
 */
using System;
using Microsoft.Web.WebView2.Core;

namespace QuanoZa
{
    public static class WebView2Install
    {
        public static InstallInfo GetInfo()
        {
            return new InstallInfo(GetWebView2Version());
        }
        private static string GetWebView2Version()
        {
            // Any exception from the version query becomes an empty string, so GetInfo reports
            // NotInstalled instead of throwing.
            try
            {
                return CoreWebView2Environment.GetAvailableBrowserVersionString();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }

    public enum InstallType
    {
        WebView2,
        EdgeChromiumBeta,
        EdgeChromiumCanary,
        EdgeChromiumDev,
        NotInstalled,
    }

    public class InstallInfo
    {
        public InstallInfo(string version)
        {
            Version = version;
        }
        public string Version { get; }

        public InstallType InstallType
        {
            get
            {
                var value = Version ?? "";
                // The checks run in order, so a version containing both "dev" and "beta" reports
                // EdgeChromiumDev.
                if (value.Contains("dev")) return InstallType.EdgeChromiumDev;
                if (value.Contains("beta")) return InstallType.EdgeChromiumBeta;
                if (value.Contains("canary")) return InstallType.EdgeChromiumCanary;
                if (!string.IsNullOrEmpty(value)) return InstallType.WebView2;
                return InstallType.NotInstalled;
            }
        }
    }
}
