/*
 * Builds and shows the app's modal WinUI ContentDialogs: confirmations, error and notice messages,
 * the terms-of-use prompt and the activity-code entry. Each method creates a new dialog bound to
 * the XamlRoot the caller passes, fills its title, content and button captions from localized keys
 * in the "Resources" resource, and awaits ShowAsync. Confirmation methods return the
 * ContentDialogResult so the caller decides what follows, while error and notice methods only wait
 * for dismissal. The activity-code and terms-of-use methods also write LocalUserSettings, and the
 * activity-code method navigates the given Frame once its dialog closes.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LorveRix.Helpers;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using SyriDex.Dialogs;
using SyriDex.Pages;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace SyriDex.Helpers
{
    /// <summary>
    /// Holds no state of its own; besides the dialogs it creates, it only touches
    /// LocalUserSettings.Instance and Logger.Instance.
    /// </summary>
    public static class ApplicationDialogHelper
    {

        /// <summary>
        /// Returns Primary when the user presses okay and None when they press cancel, so callers
        /// should act only on Primary.
        /// </summary>
        public static async Task<ContentDialogResult> ShowOpenInWebSite(XamlRoot root)
        {
            ContentDialog dialog = new ContentDialog()
            {
                Title = "open_website".GetLocalized("Resources"),
                Content = string.Format(CultureInfo.CurrentCulture, "you_can_only_view_this_on_the_web_site".GetLocalized("Resources"), "app_name".GetLocalized("Resources")),
                CloseButtonText = "cancel".GetLocalized("Resources"),
                PrimaryButtonText = "okay".GetLocalized("Resources"),
                XamlRoot = root,
            };

            return await dialog.ShowAsync();
        }

        /// <summary>
        /// The dialog collects its own input; this method only reacts to its ContentItem after it
        /// closes, and the destination page depends on whether a pending user mode was passed in.
        /// </summary>
        public static async Task ShowActivityCodeDialog(XamlRoot root, Frame frame, UserMode? pendingLandingScreenUserMode = null)
        {
            ActivityCodeDialog authenticationCodeDialog = new ActivityCodeDialog()
            {
                XamlRoot = root
            };

            await authenticationCodeDialog.ShowAsync();

            // A null ContentItem after the dialog closes leaves the current page and settings
            // untouched.
            if (authenticationCodeDialog.ContentItem != null)
            {
                if (pendingLandingScreenUserMode.HasValue)
                {
                    // The user type is stored before Navigate is called, and the dialog's
                    // ContentItem becomes the navigation parameter for MainNavigationPage.
                    LocalUserSettings.Instance.SetUserType(pendingLandingScreenUserMode.Value);
                    frame.Navigate(typeof(MainNavigationPage), authenticationCodeDialog.ContentItem);
                }
                else
                {
                    // Without a pending mode the user type is left as is, and the ContentItem is
                    // handed to LessonStepsPage.
                    frame.Navigate(typeof(LessonStepsPage), authenticationCodeDialog.ContentItem);
                }
            }
        }
        /// <summary>
        /// Returns at once when acceptance is already stored, so calling it on every launch shows
        /// the terms only until the user accepts them.
        /// </summary>
        public static async Task ShowTermsOfUseIfNeeded(XamlRoot root)
        {
            if (!LocalUserSettings.Instance.UserAcceptedTermsOfUse)
            {
                try
                {
                    TermsOfUseDialog dialog = new TermsOfUseDialog() { XamlRoot = root };
                    // The same dialog instance is shown again and again until its
                    // TermsOfUseAccepted flag is true, so this await does not finish while the
                    // user keeps declining.
                    do
                    {
                        await dialog.ShowAsync();
                        // The flag is stored after every pass, including declines, so the stored
                        // setting always matches the dialog's latest answer.
                        LocalUserSettings.Instance.SetAcceptedTermsOfUse(dialog.TermsOfUseAccepted);
                    } while (!dialog.TermsOfUseAccepted);

                    // Runs only after acceptance, putting the user into SignedOut mode.
                    LocalUserSettings.Instance.SetUserType(UserMode.SignedOut);
                }
                catch (Exception e)
                {
                    // Any exception from showing the dialog or saving settings is logged and
                    // swallowed, so the caller continues even if acceptance was never recorded.
                    Logger.Instance.Error(e, "ShowTermsOfUseIfNeeded - Error showing Terms of Use");
                }
            }
        }

        /// <summary>
        /// The go button is the primary one, so Primary means the user confirmed signing out and
        /// None means they cancelled.
        /// </summary>
        public static async Task<ContentDialogResult> ShowLogoutConfirmation(XamlRoot root)
        {
            ContentDialog dialog = new ContentDialog()
            {
                Title = "sign_out".GetLocalized("Resources"),
                Content = "are_you_sure_you_want_to_sign_out".GetLocalized("Resources"),
                CloseButtonText = "cancel".GetLocalized("Resources"),
                PrimaryButtonText = "go".GetLocalized("Resources"),
                PrimaryButtonStyle = (Style)Application.Current.Resources["ButtonPrimary"],
                CloseButtonStyle = (Style)Application.Current.Resources["ButtonInverted"],
                XamlRoot = root,
            };

            return await dialog.ShowAsync();
        }

        /// <summary>
        /// Same layout and styles as the sign-out confirmation; Primary confirms leaving the class.
        /// </summary>
        public static async Task<ContentDialogResult> ShowLeaveClassConfirmation(XamlRoot root)
        {
            ContentDialog dialog = new ContentDialog()
            {
                Title = "leave_class".GetLocalized("Resources"),
                Content = "are_you_sure_you_want_to_leave_class".GetLocalized("Resources"),
                CloseButtonText = "cancel".GetLocalized("Resources"),
                PrimaryButtonText = "go".GetLocalized("Resources"),
                PrimaryButtonStyle = (Style)Application.Current.Resources["ButtonPrimary"],
                CloseButtonStyle = (Style)Application.Current.Resources["ButtonInverted"],
                XamlRoot = root,
            };

            return await dialog.ShowAsync();
        }

        public static async Task<ContentDialogResult> ShowInvalidClassCodeDialog(XamlRoot root)
        {
            ContentDialog dialog = new ContentDialog
            {
                Title = "error".GetLocalized("Resources"),
                Content = "invalid_class_code".GetLocalized("Resources"),
                CloseButtonText = "okay".GetLocalized("Resources"),
                XamlRoot = root,
            };

            return await dialog.ShowAsync();
        }

        /// <summary>
        /// The roles are inverted compared with the other dialogs: Primary means go back, while
        /// None (the close button) means create a new user.
        /// </summary>
        public static async Task<ContentDialogResult> ShowDuplicateStudentNameDialog(XamlRoot xamlRoot)
        {
            ContentDialog dialog = new ContentDialog
            {
                Title = "error".GetLocalized("Resources"),
                Content = "existing_class_code_user".GetLocalized("Resources"),
                PrimaryButtonText = "go_back".GetLocalized("Resources"),
                CloseButtonText = "create_new_user".GetLocalized("Resources"),
                XamlRoot = xamlRoot
            };

            return await dialog.ShowAsync();
        }

        public static async Task ShowRegistrationError<T>(XamlRoot root, ServerResponse<T> serverResponse)
        {
            IPlatformError platformError = serverResponse.PlatformError;
            var message = ServerResponseHelper.GetErrorMessage(serverResponse);
            // The message is chosen in order: the text ServerResponseHelper extracts, then the
            // platform error's own Message, then the generic error string. For example, an empty
            // helper result and a platform message of "Bad input" shows "Bad input".
            var errorMessage = !string.IsNullOrEmpty(message) ? message : !string.IsNullOrEmpty(platformError?.Message) ? platformError.Message : "error_generic".GetLocalized("Resources");

            var dialog = new ContentDialog
            {
                XamlRoot = root,
                Content = errorMessage,
                SecondaryButtonText = "okay".GetLocalized("Resources")
            };

            // The title depends only on the platform error code: 45 selects username_taken, 33
            // selects email_taken, and any other code or a null error selects the plain error
            // title.
            if (platformError?.Code == 45)
            {
                dialog.Title = "username_taken".GetLocalized("Resources");
            }
            else if (platformError?.Code == 33)
            {
                dialog.Title = "email_taken".GetLocalized("Resources");
            }
            else
            {
                dialog.Title = "error".GetLocalized("Resources");
            }

            await dialog.ShowAsync();
        }

        public static async Task ShowSsoLoginError<T>(XamlRoot root, IPlatformError platformError)
        {
            // Code 43 gets a dedicated sign-up prompt whose content includes the app name; the
            // button pressed is not returned, so this method triggers no sign-up action itself.
            if (platformError?.Code == 43)
            {
                var dialog = new ContentDialog
                {
                    XamlRoot = root,
                    Title = "error".GetLocalized("Resources"),
                    Content = string.Format(CultureInfo.CurrentCulture, "you_need_to_sign_up_to_continue".GetLocalized("Resources"), "app_name".GetLocalized("Resources")),
                    PrimaryButtonText = "sign_up".GetLocalized("Resources"),
                    SecondaryButtonText = "cancel".GetLocalized("Resources")
                };
                await dialog.ShowAsync();
            }
            else
            {
                // Every other code, or a null platform error, shows the error's message or the
                // generic text, with only a cancel button.
                var message = !string.IsNullOrEmpty(platformError?.Message) ? platformError.Message : "error_generic".GetLocalized("Resources");

                var dialog = new ContentDialog
                {
                    XamlRoot = root,
                    Title = "error".GetLocalized("Resources"),
                    Content = message,
                    SecondaryButtonText = "cancel".GetLocalized("Resources")
                };

                await dialog.ShowAsync();
            }
        }

        public static async Task ShowResendActivationSuccess<T>(XamlRoot root, IPlatformError platformError)
        {
            var dialog = new ContentDialog
            {
                XamlRoot = root,
                Content = "activation_email_has_been_sent".GetLocalized("Resources"),
                SecondaryButtonText = "okay".GetLocalized("Resources")
            };
            await dialog.ShowAsync();
        }

        public static async Task ShowActivityComplete(XamlRoot root, string username, bool isInstructor, bool isSelfAssignedChallenge)
        {
            var dialog = new ContentDialog
            {
                XamlRoot = root,
                Title = string.Format(CultureInfo.CurrentCulture, "nice_job_name".GetLocalized("Resources"), username),
                Content = isInstructor || isSelfAssignedChallenge ? "you_have_completed_this_activity".GetLocalized("Resources") : "you_have_completed_this_activity_student".GetLocalized("Resources"),
                SecondaryButtonText = "close".GetLocalized("Resources")
            };
            await dialog.ShowAsync();
        }

        /// <summary>
        /// Unlike the other error methods, an empty or missing platform message falls back to the
        /// no-network text instead of the generic error.
        /// </summary>
        public static async Task ShowGeneralPlatformError<T>(XamlRoot root, IPlatformError platformError)
        {
            var dialog = new ContentDialog
            {
                XamlRoot = root,
                Title = "error".GetLocalized("Resources"),
                Content = !string.IsNullOrEmpty(platformError?.Message) ? platformError.Message : "error_no_network_try_again".GetLocalized("Resources"),
                SecondaryButtonText = "okay".GetLocalized("Resources"),
            };
            await dialog.ShowAsync();
        }

        public static async Task ShowGeneralError(XamlRoot root, string errorMessage)
        {
            var dialog = new ContentDialog
            {
                XamlRoot = root,
                Title = "error".GetLocalized("Resources"),
                Content = !string.IsNullOrEmpty(errorMessage) ? errorMessage : "error_generic".GetLocalized("Resources"),
                SecondaryButtonText = "okay".GetLocalized("Resources"),
            };
            await dialog.ShowAsync();
        }

        public static async Task ShowLogInError<T>(XamlRoot root, ServerResponse<T> serverResponse)
        {
            // Code 31 selects the invalid_sign_in title; any other or missing code uses the error
            // title. Both the title and the fallback message are resolved here, then passed to the
            // string overload.
            var title = serverResponse.PlatformError?.Code == 31 ? "invalid_sign_in".GetLocalized("Resources") : "error".GetLocalized("Resources");
            var errorMessage = ServerResponseHelper.GetErrorMessage(serverResponse);
            var message = !string.IsNullOrEmpty(errorMessage) ? errorMessage : "error_generic".GetLocalized("Resources");

            await ShowLogInError(root, message, title);
        }

        /// <summary>
        /// An empty title or error is replaced with the localized error title or generic message,
        /// so calling this with only a root still shows a complete dialog.
        /// </summary>
        public static async Task ShowLogInError(XamlRoot root, string error, string title = "")
        {
            var dialog = new ContentDialog
            {
                XamlRoot = root,
                Title = !string.IsNullOrEmpty(title) ? title : "error".GetLocalized("Resources"),
                Content = !string.IsNullOrEmpty(error) ? error : "error_generic".GetLocalized("Resources"),
                SecondaryButtonText = "okay".GetLocalized("Resources")
            };

            await dialog.ShowAsync();
        }
    }
}
