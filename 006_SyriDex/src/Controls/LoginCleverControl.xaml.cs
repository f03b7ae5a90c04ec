/*
 * Hosts a WebView2 sign-in page and turns its final redirect into a login result. The constructor
 * marks the control as loading and subscribes to the WebView2 events. Navigate waits for the core
 * and then loads the configured sign-in URL. Initialization applies the browser settings and
 * clears IsLoading. A completed navigation whose path has enough segments raises LoginComplete
 * with the token and profile type.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Sytavan.Edu.Helper;
using SyriDex.Extensions;
using SyriDex.Models;
using SyriDex.ViewModels;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SyriDex.Controls;

public sealed partial class LoginCleverControl : UserControl
{
    /// <summary>
    /// Raised when a completed navigation yields an access token and a profile type, passing them
    /// in CleverLoginCompleteEventArgs.
    /// </summary>
    public event EventHandler LoginComplete = default!;
    public event PropertyChangedEventHandler PropertyChanged = default!;

    private LoginCleverViewModel ViewModel = new();

    private bool _isLoading;

    public bool IsLoading
    {
        get => _isLoading;
        set
        {
            // Notifies only on an actual change, so assigning the same value again raises nothing.
            if (_isLoading != value)
            {
                _isLoading = value;
                PropertyChanged?.Invoke(
                    this,
                    new PropertyChangedEventArgs(nameof(IsLoading)));
            }
        }
    }

    public LoginCleverControl()
    {
        InitializeComponent();
        // Set before the core exists; CoreWebView2Initialized sets it back to false.
        IsLoading = true;
        webView.CoreProcessFailed += CoreProcessFailed;
        webView.CoreWebView2Initialized += CoreWebView2Initialized;
    }

    public async Task Navigate()
    {
        // Awaiting the core first means Source is set only once the WebView2 is ready.
        await webView.EnsureCoreWebView2Async();
        webView.Source = new(Config.Instance.CleverSignInUrl);
    }

    private void NavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        Logger.Instance.Debug($"editorsWebView_NavigationCompleted: {sender.Source.GetLeftPart(UriPartial.Authority)}");

        // Acts only while internet is reported available and the current address still starts with
        // the sign-in URL.
        if (ViewModel.IsInternetAvailable && sender.Source.AbsoluteUri.StartsWith(Config.Instance.CleverSignInUrl))
        {
            var paths = sender.Source.PathAndQuery.Split('/');

            // For example, a PathAndQuery of /a/b/c/T/P splits into six parts, the first empty
            // because of the leading slash, so T at index 4 is the token and P at index 5 is the
            // profile type.
            if (paths is not null && paths.Count() >= 6)
            {
                ViewModel.ShowProgress = true;

                var accessToken = paths[4];
                var profileType = paths[5];

                webView.ClearBrowserData();

                LoginComplete?.Invoke(
                    this,
                    new CleverLoginCompleteEventArgs
                    {
                        AccessToken = accessToken,
                        ProfileType = profileType
                    });
            }
        }
    }

    private void CoreProcessFailed(WebView2 sender, CoreWebView2ProcessFailedEventArgs args)
    {
        Logger.Instance.Error($"LoginCleverControl Core Process Failed for WebView2 {args.ProcessFailedKind}");
    }

    private void CoreWebView2Initialized(WebView2 sender, CoreWebView2InitializedEventArgs args)
    {
        // Settings are applied only when the core was created, but IsLoading is cleared either
        // way, so a failed initialization still ends the loading state.
        if (webView != null && webView.CoreWebView2 != null)
        {
            webView.ClearBrowserData();
            webView.CoreWebView2.Settings.AreDevToolsEnabled = true;
            webView.CoreWebView2.Settings.AreHostObjectsAllowed = true;
            webView.CoreWebView2.Settings.IsScriptEnabled = true;
            webView.CoreWebView2.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);
        }

        IsLoading = false;
    }

    private void NavigationStarting(WebView2 sender, CoreWebView2NavigationStartingEventArgs args)
    {
        // Shows progress while the current address is under the sign-in URL.
        if (sender.Source.AbsoluteUri.StartsWith(Config.Instance.CleverSignInUrl))
        {
            ViewModel.ShowProgress = true;
        }
    }

    private void UserControl_Unloaded(object sender, RoutedEventArgs e)
    {
        // Closes the WebView2 when the control unloads; the null-conditional covers an unset
        // webView.
        webView?.Close();
    }
}
