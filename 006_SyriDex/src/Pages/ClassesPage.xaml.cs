/*
 * A WinUI page that shows a localized title and description for either a parent profile or another
 * profile, and opens help or management links in the default browser. Both click handlers await
 * the configuration response, parse its API version, and combine the major number with
 * AccountManager flags to pick a configured URL.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using CommunityToolkit.WinUI;
using Sytavan.Edu.Repository;
using Windows.System;
using Windows.UI.Core;
using Sytavan.Edu.Repository.Sql;

namespace SyriDex.Pages
{
    public sealed partial class ClassesPage : Page
    {
        /// <summary>
        /// These initial values match the non-parent case; the constructor reassigns both after
        /// InitializeComponent.
        /// </summary>
        private string _title = "classes_and_students".GetLocalized("Resources");
        private string _description = "are_you_sure_you_want_to_manage_your_classes".GetLocalized("Resources");

        private string learnMore = "learn_more".GetLocalized("Resources");
        private string go = "go".GetLocalized("Resources");
         
        public ClassesPage()
        {
            InitializeComponent();

            // The text is chosen only here, so it reflects the profile at the time the page is
            // built.
            if (AccountManager.Instance.IsParentProfile)
            {
                this._title = "children_title".GetLocalized("Resources");
                this._description = "children_account_popup".GetLocalized("Resources");
            }
            else
            {
                this._title = "classes_and_students".GetLocalized("Resources");
                this._description = "are_you_sure_you_want_to_manage_your_classes".GetLocalized("Resources");
            }
        }

        private async void LearnMore_Click(object sender, RoutedEventArgs e)
        {
            var config = await Sytavan.Edu.Repository.Sql.SytavanEduRepository.Instance.ConfigurationRepository.GetConfigResponse();

            // For example, an ApiVersion of "2.1" gives Major 2 and uses the profile-specific
            // links, while "1.9" falls back to the onboarding help link.
            if (Version.Parse(config.PlatformConfig.ApiVersion).Major >= 2)
            {
                if (AccountManager.Instance.IsParentProfile)
                {
                    // The launch task is discarded, so the handler does not wait for the browser
                    // to open.
                    _ = Windows.System.Launcher.LaunchUriAsync(new Uri(Config.Instance.ChildManagementLearnMoreUrl));
                }
                else
                {
                    _ = Windows.System.Launcher.LaunchUriAsync(new Uri(Config.Instance.ClassManagementLearnMoreUrl));
                }
            }
            else
            {
                _ = Windows.System.Launcher.LaunchUriAsync(new Uri(Config.Instance.OnboardingHelpUrl));
            }
        }

        private async void Go_Click(object sender, RoutedEventArgs e)
        {
            var config = await Sytavan.Edu.Repository.Sql.SytavanEduRepository.Instance.ConfigurationRepository.GetConfigResponse();

            // All three checks must hold, so an instructor on "2.0" gets the new class page, while
            // a parent profile or a 1.x API gets the old URL.
            if (Version.Parse(config.PlatformConfig.ApiVersion).Major >= 2 && AccountManager.Instance.IsInstructor && !AccountManager.Instance.IsParentProfile)
            {
                _ = Windows.System.Launcher.LaunchUriAsync(new Uri(Config.Instance.ClassManagementUrl));
            }
            else
            {
                _ = Windows.System.Launcher.LaunchUriAsync(new Uri(Config.Instance.OldClassOrFamilyManagementUrl));
            }
        }
    }
}
