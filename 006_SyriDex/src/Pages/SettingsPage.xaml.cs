/*
 * Settings page code-behind that lets the user toggle the getting-started option, choose an
 * endpoint configuration that is stored for the next start, clear stored sensor data and the
 * accepted terms of use, and send collision detection settings to the connected robot. An embedded
 * WebView2 is pointed at a packaged acknowledgements page once its core is created, and is closed
 * when the page unloads. Navigating to the page subscribes to the robot manager's collision
 * sensitivity response event, and navigating away unsubscribes. Each response is moved onto the UI
 * thread before it updates the view model.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Newtonsoft.Json.Linq;
using LorveRix.Helpers;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Repository.Sql;
using Sytavan.SDK.Robot.Convenience.UWP.Commands;
using Sensor = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using SyriDex.ViewModels;
using WebView2 = Microsoft.UI.Xaml.Controls.WebView2;
using Sytavan.Edu.Models;
using LorveRix.Robot;
using SyriDex.Extensions;
using CommunityToolkit.WinUI;

namespace SyriDex.Pages
{
    public sealed partial class SettingsPage : Page
    {
        /// <summary>
        /// JavaScript wiki URL from config
        /// </summary>
        string JS_WIKI_URL => Config.Instance.GetJavascriptWikiUrl();

        /// <summary>
        /// The view model of this settings page
        /// </summary>
        SettingsViewModel ViewModel = new SettingsViewModel();

        /// <summary>
        /// Troubleshooting URL
        /// </summary>
        string TROUBLESHOOTING_URL = "https://support.robotics.example";

        public SettingsPage()
        {
            InitializeComponent();
            // The handler is attached here, before OnNavigatedTo calls EnsureCoreWebView2Async, so
            // the initialization event is not missed.
            webView.CoreWebView2Initialized += CoreWebView2Initialized;

            // The items are the enum values themselves, so setting SelectedItem to the stored
            // value preselects the current choice.
            EndpointSelector.ItemsSource = Enum.GetValues(typeof(EndpointConfiguration.EndpointConfigurationType));
            EndpointSelector.SelectedItem = LocalUserSettings.Instance.EndpointConfiguration;
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Paired with the removal in OnNavigatedFrom, so each visit to the page holds one
            // subscription.
            RobotManager.Instance.CollisionSensitivityResponseHandler += Instance_CollisionSensitivityResponseHandler;

            gettingStartedCheckbox.IsChecked = LocalUserSettings.Instance.GettingStartedEnabled;
            // This creates the core WebView2, which raises CoreWebView2Initialized and loads the
            // acknowledgements page.
            await webView.EnsureCoreWebView2Async();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            RobotManager.Instance.CollisionSensitivityResponseHandler -= Instance_CollisionSensitivityResponseHandler;
        }

        void GettingStarted_UnChecked(object sender, RoutedEventArgs e)
        {
            ViewModel.SetGettingStartedEnabled(false);
        }

        void GettingStarted_Checked(object sender, RoutedEventArgs e)
        {
            ViewModel.SetGettingStartedEnabled(true);
        }

        /// <summary>
        /// Handle CoreWebView2Initialized events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void CoreWebView2Initialized(WebView2 sender, Microsoft.UI.Xaml.Controls.CoreWebView2InitializedEventArgs args)
        {
            // The core can be null if initialization did not succeed, so nothing is loaded in that
            // case.
            if (webView != null && webView.CoreWebView2 != null)
            {
                // Any exception from clearing or mapping is caught, and the view is then left
                // without the page.
                try
                {
                    //Clear the data to ensure no cached page is being used
                    webView.ClearBrowserData();
                    // The mapping must be in place before Source is set, so that the https address
                    // below is served from the app's Assets/Settings folder.
                    webView.CoreWebView2.SetVirtualHostNameToFolderMapping(
                        "appassets.settings", "Assets/Settings",
                        Microsoft.Web.WebView2.Core.CoreWebView2HostResourceAccessKind.Allow);
                    webView.Source = new Uri("https://appassets.settings/acknowledgements.html");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clear the sensor data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void ClearSensorData_Click(object sender, RoutedEventArgs e)
        {
            Logger.Instance.Debug("Clearing sensor data");
            // Nothing follows the await, so resuming off the UI thread is harmless.
            await SytavanEduRepository.Instance.SensorData.ClearSensorDataAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Clear the TOS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClearTermsOfUse_Click(object sender, RoutedEventArgs e)
        {
            LocalUserSettings.Instance.SetAcceptedTermsOfUse(false);
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            webView?.Close();
        }

        void EndpointSelector_DropDownClosed(object sender, object e)
        {
            // Stored for the next start; the platform clients keep the address they were made with.
            if (EndpointSelector.SelectedItem is EndpointConfiguration.EndpointConfigurationType endpointConfiguration)
            {
                // The pattern match skips a null selection, leaving the stored value unchanged.
                LocalUserSettings.Instance.SetEndpointConfiguration(endpointConfiguration);
            }
        }

        /// <summary>
        /// Start the collision detection sensitivity update
        /// </summary>
        /// <param name="sender">Update button</param>
        /// <param name="e">Event data</param>
        void collisionDetectionSensitivityUpdate_Click(object sender, RoutedEventArgs e)
        {
            // If parsing fails, thresholdResult is 0. For example, "300" (above the byte range) or
            // "abc" both send a threshold of 0.
            byte.TryParse(collisionDetectionThreshold.Text, out var thresholdResult);
            // The selected index is converted directly to the enum by its integer value. Index 2
            // becomes the level whose value is 2, and no selection (-1) becomes -1.
            var currentLevel = (Sensor.SensitivityLevels)Enum.ToObject(typeof(Sensor.SensitivityLevels), collisionDetectionSensitivity.SelectedIndex);
            RobotManager.Instance.GetToy()?.ConfigureCollisionDetection(currentLevel);
            // GetToy is called separately for each call, and the threshold call is not awaited, so
            // this method returns before the robot answers.
            RobotManager.Instance.GetToy()?.ConfigureCollisionThresholdAsync(currentLevel, thresholdResult);
        }


        private async void Instance_CollisionSensitivityResponseHandler(object sender, bool success)
        {
            // The event may be raised off the UI thread, so the view model property is set through
            // the page's dispatcher queue.
            await DispatcherQueue.EnqueueAsync(() =>
            {
                var result = success ? "succeeded" : "failed";
                // For example, when success is true, the text reads "Update collision
                // sensitivityLevel succeeded".
                ViewModel.UpdateSensitivityResponse = "Update collision sensitivityLevel " + result;
            });
        }
    }
}
