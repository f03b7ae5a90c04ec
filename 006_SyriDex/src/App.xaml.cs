using System;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Windows.AppLifecycle;
using LorveRix.EduAnalytics;
using LorveRix.Extensions;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Repository;
using SyriDex.Helpers;
using SyriDex.Pages;
using SyriDex.Services;
using Windows.ApplicationModel;
using AppInstance = Microsoft.Windows.AppLifecycle.AppInstance;
using Windows.Storage;

namespace SyriDex
{
    /// <summary>
    /// The application: registers the services, opens the local database and shows the main
    /// window with the landing page for the current user. A launch through the syridex: protocol
    /// (what QuanoZa opens) starts the same way.
    /// </summary>
    public partial class App : Application
    {
        private const string DATABASE_FILE_NAME = "SyriDex.db";

        private Bugsnag.Client _bugsnag;

        public static new App Current => (App)Application.Current;

        public static Window CurrentWindow { get; private set; }

        /// <summary>
        /// Services resolved by pages and view models. Registered here, before any page exists.
        /// </summary>
        public IServiceProvider Services { get; }

        /// <summary>
        /// Whether the main window is the active window.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// When the main window was deactivated; MinValue while it is active (or never was deactivated).
        /// </summary>
        public DateTimeOffset DeactivatedAt { get; set; } = DateTimeOffset.MinValue;

        public App()
        {
            Services = new ServiceCollection()
                .AddSingleton<IDataService, DataService>()
                .AddSingleton<IAccountService, AccountService>()
                .AddSingleton<IMessageService, MessageService>()
                .AddSingleton<ISytavanBotService, SytavanBotService>()
                .BuildServiceProvider();

            InitializeComponent();
            Resources["MainThemeValue"] = ElementTheme.Light;
            Resources["sprk_blue_color"] = Windows.UI.Color.FromArgb(0xFF, 0x00, 0x85, 0xCA);
            Resources["sprk_black_color"] = Windows.UI.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
            Resources["sprk_grey_color"] = Windows.UI.Color.FromArgb(0xFF, 0x8A, 0x8A, 0x8A);
            Resources["sprk_white"] = Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
            UnhandledException += App_UnhandledException;
        }

        protected override async void OnLaunched(LaunchActivatedEventArgs args)
        {
            // One instance: a second launch (for example syridex: from QuanoZa while the app runs)
            // is handed to the running instance, which brings its window forward.
            var mainInstance = AppInstance.FindOrRegisterForKey("main");
            var activatedArgs = AppInstance.GetCurrent().GetActivatedEventArgs();
            if (!mainInstance.IsCurrent)
            {
                await mainInstance.RedirectActivationToAsync(activatedArgs);
                Exit();
                return;
            }
            mainInstance.Activated += (sender, e) => CurrentWindow?.DispatcherQueue.TryEnqueue(() => CurrentWindow.Activate());

            if (activatedArgs.Kind == ExtendedActivationKind.Protocol)
            {
                Logger.Instance.Information($"Launched by protocol {(activatedArgs.Data as Windows.ApplicationModel.Activation.IProtocolActivatedEventArgs)?.Uri}");
            }

            if (!string.IsNullOrEmpty(Config.Instance.BugsnagApiKey))
            {
                _bugsnag = new Bugsnag.Client(new Bugsnag.Configuration(Config.Instance.BugsnagApiKey) { AppVersion = GetAppVersion() });
            }
            if (!string.IsNullOrEmpty(Config.Instance.AnalyticsApiKey))
            {
                AnalyticsService.Instance.Initialize(Config.Instance.AnalyticsApiKey);
            }

            // The database must be set up before any repository or AccountManager is touched.
            DataAccess.InitializeDatabase(Path.Combine(ApplicationData.Current.LocalFolder.Path, DATABASE_FILE_NAME));

            CurrentWindow = new MainWindow();
            NavigateUserToCurrentLandingPage();
            CurrentWindow.Activate();

            // Token, curriculum data, tags, AI configuration and program sync, in the background.
            _ = UpdateLocalDataFromServer.Instance.RefreshAsync()
                .ContinueWith(t => t.HandleContinue("App UpdateLocalDataFromServer.RefreshAsync error"));
        }

        /// <summary>
        /// Shows the main navigation when the user is signed in, otherwise the landing screens
        /// (where a guest signs in, and where a signed-out user goes). The root frame's history is
        /// cleared.
        /// </summary>
        public static void NavigateUserToCurrentLandingPage()
        {
            var rootFrame = ((MainWindow)CurrentWindow).RootFrame;
            if (AccountManager.Instance.IsAuthenticated)
            {
                rootFrame.Navigate(typeof(MainNavigationPage));
            }
            else
            {
                rootFrame.Navigate(typeof(LandingScreensNavigationRootPage));
            }
            rootFrame.BackStack.Clear();
        }

        /// <summary>
        /// Goes back in the page's frame, or opens the fallback page when there is nothing to go
        /// back to.
        /// </summary>
        public static void TryGoBack(Page page, Type fallbackPage)
        {
            var frame = page.Frame ?? ((MainWindow)CurrentWindow).RootFrame;
            if (frame.CanGoBack)
            {
                frame.GoBack();
            }
            else
            {
                frame.Navigate(fallbackPage);
            }
        }

        public static string GetAppVersion()
        {
            var version = Package.Current.Id.Version;
            return $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
        }

        private void App_UnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
        {
            Logger.Instance.Error(e.Exception, "Unhandled exception");
            _bugsnag?.Notify(e.Exception);
        }
    }
}
