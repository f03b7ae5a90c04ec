/*
 * Hosts the sign-in form and sends each result to a different frame. The view model is created
 * before InitializeComponent, so IsEmbeddedInSubFrame has a target from the start. The visibility
 * properties read and write the XAML buttons directly, which makes the buttons' own state the only
 * record of these options. On success, both sign-in paths navigate the parent frame that
 * XamlControlsHelper finds. Sign-up navigation uses LandingFrame, with UserType carried in the
 * navigation object.
 */
using System;
using System.Threading;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.Pages;
using SyriDex.ViewModels;
using Windows.System;

namespace SyriDex.Controls
{
    /// <summary>
    /// Sign-in form: user name and password, Google or Clever, with links to recover a password
    /// and to create an account. A signed-in user goes to the main navigation in the root frame;
    /// sign-up pages open in the landing frame.
    /// </summary>
    public sealed partial class AccountSignInControl : UserControl
    {
        /// <summary>
        /// Google's "you need to sign up" platform error: the Google account has no account yet.
        /// </summary>
        private const int SIGN_UP_REQUIRED_ERROR_CODE = 43;

        /// <summary>
        /// Owns the sign-in calls, and is given this control as a reference.
        /// </summary>
        private AccountSignInControlViewModel ViewModel;

        public bool IsEmbeddedInSubFrame
        {
            get => ViewModel.IsEmbeddedInSubFrame;
            set => ViewModel.IsEmbeddedInSubFrame = value;
        }

        public bool IsCleverLoginEnabled
        {
            // No separate field exists; visibility is read back each time.
            get => CleverButton.Visibility == Visibility.Visible;
            set => CleverButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public bool IsAccountCreationAndPasswordRetrievalEnabled
        {
            get => CreateAccountButton.Visibility == Visibility.Visible;
            set
            {
                CreateAccountButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                // The forgot-password link copies the create-account button's visibility, so the
                // two are always shown or hidden together.
                ForgotPasswordButton.Visibility = CreateAccountButton.Visibility;
            }
        }

        public SignUpUserType UserType { get; set; }

        /// <summary>
        /// When this is null, the Clever, sign-up and create-account navigations do nothing because
        /// of ?.
        /// </summary>
        public Frame LandingFrame { get; set; }

        public AccountSignInControl()
        {
            ViewModel = new AccountSignInControlViewModel(this);
            InitializeComponent();
        }

        private async void SignIn_Click(object sender, RoutedEventArgs e)
        {
            // Hides the previous error and disables the button while the request is awaited. The
            // button is re-enabled afterwards whatever the result.
            ErrorText.Visibility = Visibility.Collapsed;
            SignInButton.IsEnabled = false;
            var response = await ViewModel.LoginSytavan(UsernameInput.Text, PasswordInput.Password);
            SignInButton.IsEnabled = true;

            // A null response falls through both branches, so no error is shown.
            if (response?.IsSuccessful == true)
            {
                XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
            }
            else if (response != null)
            {
                ErrorText.Text = ServerResponseHelper.GetErrorMessage(response);
                ErrorText.Visibility = Visibility.Visible;
            }
        }

        private void PasswordInput_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Pressing Enter in the password box runs the same handler as the button.
            if (e.Key == VirtualKey.Enter)
            {
                SignIn_Click(sender, e);
            }
        }

        private async void Google_Click(object sender, RoutedEventArgs e)
        {
            var response = await ViewModel.LoginGoogle(new CancellationTokenSource());
            // A null result ends the flow without navigation or a message.
            if (response == null)
            {
                return;
            }

            if (response.IsSuccessful)
            {
                XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
            }
            else if (response.PlatformError?.Code == SIGN_UP_REQUIRED_ERROR_CODE && response.GoogleProfile != null)
            {
                // The Google profile (with its id token) goes to account creation.
                LandingFrame?.Navigate(typeof(LandingHeaderWrappedFramePage),
                    new SignUpNaviagtionObject { frame = LandingFrame, userType = UserType, Profile = response.GoogleProfile },
                    XamlControlsHelper.DefaultSlideFromRightTransition);
            }
            else
            {
                // Any other failure, including a sign-up-required error that arrives without a
                // Google profile, is shown in a dialog.
                await ApplicationDialogHelper.ShowSsoLoginError<object>(XamlRoot, response.PlatformError);
            }
        }

        private void Clever_Click(object sender, RoutedEventArgs e)
        {
            LandingFrame?.Navigate(typeof(CleverLoginPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
        }

        private void CreateAccount_Click(object sender, RoutedEventArgs e)
        {
            LandingFrame?.Navigate(typeof(LandingHeaderWrappedFramePage),
                new SignUpNaviagtionObject { frame = LandingFrame, userType = UserType },
                XamlControlsHelper.DefaultSlideFromRightTransition);
        }

        private async void ForgotPassword_Click(object sender, RoutedEventArgs e)
        {
            // Opens the password-reset page on the configured server in the default handler; the
            // page follows the current endpoint setting.
            await Launcher.LaunchUriAsync(new Uri(Config.Instance.ForgotPasswordUrl));
        }
    }
}
