/*
 * Hosts a WebView2 sign-in flow. The constructor wires the WebView2 events and starts Navigate,
 * which clears browser data and loads the configured sign-in URL. When a navigation completes on
 * an address under that URL, a code and a state are taken from the path and passed to the view
 * model's login. On success, the parent frame moves to the main navigation page.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Web.WebView2.Core;
using Sytavan.Edu.Helper;
using SyriDex.Extensions;
using SyriDex.Helpers;
using SyriDex.ViewModels;

namespace SyriDex.Pages
{
    public sealed partial class CleverLoginPage : Page
    {
        private LoginCleverViewModel ViewModel = new LoginCleverViewModel();

        public CleverLoginPage()
        {
            InitializeComponent();
            ViewModel.IsLoading = true;
            WebView.CoreProcessFailed += CoreProcessFailed;
            WebView.CoreWebView2Initialized += CoreWebView2Initialized;
            // Navigate is not awaited, so the constructor returns while the core is still
            // starting; CoreWebView2Initialized later clears IsLoading.
            Navigate();
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            WebView?.Close();
        }

        public async Task Navigate()
        {
            // Waiting for the core first means the browser data is cleared on a live CoreWebView2
            // before the sign-in URL is loaded.
            await WebView.EnsureCoreWebView2Async();
            WebView2Extensions.ClearBrowserData(WebView);
            WebView.Source = new Uri(Config.Instance.CleverSignInUrl);
        }

        private async void NavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
        {
            Logger.Instance.Debug("editorsWebView_NavigationCompleted: " + sender.Source.GetLeftPart(UriPartial.Authority));
            // Redirects are ignored while the view model reports no internet, or when the address
            // does not start with the sign-in URL.
            if (ViewModel.IsInternetAvailable && sender.Source.AbsoluteUri.StartsWith(Config.Instance.CleverSignInUrl))
            {
                // The leading slash gives an empty first element, so "/a/b/c/X/Y" splits into "",
                // a, b, c, X, Y, and indexes 4 and 5 hold X and Y; any query string stays attached
                // to the last part.
                string[] parts = sender.Source.PathAndQuery.Split('/', StringSplitOptions.None);
                if (parts != null && parts.Length >= 6)
                {
                    ViewModel.ShowProgress = true;
                    string code = parts[4];
                    string state = parts[5];
                    WebView2Extensions.ClearBrowserData(WebView);
                    // If the login returns false, the page stays where it is.
                    if (await ViewModel.LoginClever(code, state))
                    {
                        XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
                    }
                }
            }
        }

        private void CoreProcessFailed(WebView2 sender, CoreWebView2ProcessFailedEventArgs args)
        {
            Logger.Instance.Error($"LoginCleverControl Core Process Failed for WebView2 {args.ProcessFailedKind}", false);
        }

        private void CoreWebView2Initialized(WebView2 sender, CoreWebView2InitializedEventArgs args)
        {
            if (WebView != null && WebView.CoreWebView2 != null)
            {
                WebView2Extensions.ClearBrowserData(WebView);
                WebView.CoreWebView2.Settings.AreDevToolsEnabled = true;
                WebView.CoreWebView2.Settings.AreHostObjectsAllowed = true;
                WebView.CoreWebView2.Settings.IsScriptEnabled = true;
                WebView.CoreWebView2.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);
            }
            ViewModel.IsLoading = false;
        }

        private void NavigationStarting(WebView2 sender, CoreWebView2NavigationStartingEventArgs args)
        {
            if (sender.Source.AbsoluteUri.StartsWith(Config.Instance.CleverSignInUrl))
            {
                ViewModel.ShowProgress = true;
            }
        }
    }
}
