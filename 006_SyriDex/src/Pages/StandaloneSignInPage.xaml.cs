/*
 * Shows a sign-in form that takes its frame and user type from the navigation parameter and hands
 * them to the embedded sign-in control once the page has loaded.
 */
using System.Runtime.InteropServices;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using SyriDex.Models;

namespace SyriDex.Pages
{
    /// <summary>
    /// Standalone Page for Sign In Form
    /// </summary>
    public sealed partial class StandaloneSignInPage : Page
    {
        private Frame _landingScreenRootFrame;
        private SignUpUserType _userType;

        /// <summary>
        /// Indicates whether or not the account creation and password retrieval should be shown
        /// </summary>
        private bool IsAccountCreationAndPasswordRetrievalEnabled;

        public StandaloneSignInPage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Any other parameter type leaves the fields at their defaults, so the control gets a
            // null frame.
            if (e.Parameter is SignUpNaviagtionObject navObj)
            {
                _landingScreenRootFrame = navObj.frame;
                _userType = navObj.userType;
                // True for every user type except LEARNER.
                IsAccountCreationAndPasswordRetrievalEnabled = _userType is not SignUpUserType.LEARNER;
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Relies on OnNavigatedTo having stored the values before Loaded fires.
            SignInControl.LandingFrame = _landingScreenRootFrame;
            SignInControl.UserType = _userType;
        }
    }
}
