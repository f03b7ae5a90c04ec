using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using SyriDex.ViewModels;
using SyriDex.Helpers;
using Microsoft.UI.Xaml.Input;
using Windows.System;

namespace SyriDex.Pages
{
    public sealed partial class MainLandingPage : Page
    {
        private Frame _landingScreenRootFrame;

        /// <summary>
        /// Created once per page instance; x:Bind in the XAML reads this field, so it must not be
        /// reassigned.
        /// </summary>
        private readonly MainLandingViewModel ViewModel = new MainLandingViewModel();

        public MainLandingPage()
        {
            InitializeComponent();
            // Required caching keeps this page instance alive when navigating back, so the view
            // model and the frame stored in OnNavigatedTo survive the round trip.
            NavigationCacheMode = Microsoft.UI.Xaml.Navigation.NavigationCacheMode.Required;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The caller passes the outer frame as the navigation parameter; anything else leaves
            // it null, and that null is forwarded to both landing pages.
            _landingScreenRootFrame = e.Parameter as Frame;
        }

        /// <summary>
        /// Async void because it is an event handler; exceptions from the dialog are not caught
        /// here.
        /// </summary>
        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Show ToU upon launch
            await ApplicationDialogHelper.ShowTermsOfUseIfNeeded(XamlRoot);
        }

        private void Card1_LoginCardClicked(object sender, EventArgs e)
        {
            // Navigate to School landing page (pass the _landingScreenRootFrame to the next frame)
            Frame.Navigate(typeof(SchoolLandingPage), _landingScreenRootFrame, XamlControlsHelper.DefaultSlideFromRightTransition);

        }

        private void Card2_LoginCardClicked(object sender, EventArgs e)
        {
            // Navigate to Home landing page  (pass the _landingScreenRootFrame to the next frame that we're going to navigate to )
            Frame.Navigate(typeof(HomeLandingPage), _landingScreenRootFrame, XamlControlsHelper.DefaultSlideFromRightTransition);
        }
    }
}
