/*
 * Clears a WebView2's HTTP cache and cookies, doing nothing when the control or its CoreWebView2
 * has not been created.
 */
using Microsoft.UI.Xaml.Controls;
using System;
using Sytavan.Edu.Helper;

namespace SyriDex.Extensions;

public static class WebView2Extensions
{
    public static void ClearBrowserData(this WebView2 webView)
    {
        if (webView?.CoreWebView2 != null)
        {
            try
            {
                // The cache call is started but not awaited, so cookie deletion runs without
                // waiting for it to finish.
                webView.CoreWebView2.CallDevToolsProtocolMethodAsync("Network.clearBrowserCache", "{}");
                webView.CoreWebView2.CookieManager.DeleteAllCookies();
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "ClearBrowserData error", false);
            }
            finally
            {
                Logger.Instance.Debug("ClearBrowserData complete");
            }
        }
    }
}
