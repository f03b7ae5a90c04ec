/*
 * Asks the learner for a birth date and sends the age-of-consent check to the server. The
 * navigation object and root frame are taken from the navigation parameter in OnNavigatedTo, so
 * they must be set before Submit is clicked. The submit handler shows a spinner, awaits
 * GetAgeResponse, and dismisses the spinner in all cases. GetAgeResponse stores the birth date and
 * user type on the shared navigation object and passes it to the next sign-up page.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using SyriDex.Dialogs;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.AccountCreation;
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System.Runtime.InteropServices.WindowsRuntime;
using WinRT;
using Microsoft.UI.Xaml.Markup;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Helper;

namespace SyriDex.Pages
{
    public sealed partial class VerifyLearnerAgePage : Page
    {
        private AccountCreationViewModel ViewModel = new ();
        private SignUpNaviagtionObject _naviagtionObject;
        private Frame _landingScreenRootFrame;

        private string ButtonText = "continue_str".GetLocalized();

        public VerifyLearnerAgePage()
        {
            InitializeComponent();
            // Caps the picker's year range at the current year, so no future birth year can be
            // picked.
            BirthDatePicker.MaxYear = new DateTimeOffset(DateTime.Today);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The cast throws if the parameter is any other type; the frame is kept because all
            // later navigation and the spinner's XamlRoot use it instead of this page's own frame.
            _naviagtionObject = (SignUpNaviagtionObject)e.Parameter;
            _landingScreenRootFrame = _naviagtionObject.frame;
        }

        private async void SubmitButton_Click(object sender, RoutedEventArgs e)
        {
            WaitingSpinner waitingSpinnerDialog = null;
            try
            {

                waitingSpinnerDialog = new WaitingSpinner(_landingScreenRootFrame.XamlRoot, false);
                // Not awaited, so the age request below starts while the spinner is on screen; the
                // finally block dismisses it after success or failure.
                waitingSpinnerDialog.ShowAsync();

                await GetAgeResponse();
            }
            catch (Exception err)
            {
                // Errors from the request or navigation are logged and swallowed, leaving the user
                // on this page.
                Logger.Instance.Error(err, "VerifyLearnerAgePage. Error");
            }
            finally
            {
                waitingSpinnerDialog?.Dismiss();
            }
        }

        /// <summary>
        /// Routing: a profile token means single sign-on is being finished, so both age outcomes go
        /// to the almost-done page, marked YOUNGLEARNER or LEARNER by age. Without a
        /// token, young learners need a guardian and others create an account.
        /// </summary>
        private async Task GetAgeResponse()
        {
            SubmitButton.IsEnabled = true;
            // The server decides age of consent from the picked date; no age arithmetic happens on
            // the client.
            ServerResponse<EduAgeOfConsentResponse> isAgeConsentResponse = await SytavanEduApiService.Instance.Account.GetIsAgeOfConsentAsync(BirthDatePicker.Date);

            if (isAgeConsentResponse?.IsSuccessful == true)
            {
                // A missing navigation object, a null profile or an empty token all take the
                // non-token path; inside this branch Profile is known to be non-null.
                if (!string.IsNullOrEmpty(_naviagtionObject?.Profile?.Token))
                {
                    if (isAgeConsentResponse.Data.IsChildYoung)
                    {
                        _naviagtionObject.userType = SignUpUserType.YOUNGLEARNER;
                        _naviagtionObject.Profile.Birthdate = BirthDatePicker.Date;
                        _landingScreenRootFrame?.Navigate(typeof(GoogleSsoAlmostDonePage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);

                    }
                    else
                    {
                        _naviagtionObject.userType = SignUpUserType.LEARNER;
                        _naviagtionObject.Profile.Birthdate = BirthDatePicker.Date;
                        _landingScreenRootFrame?.Navigate(typeof(GoogleSsoAlmostDonePage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);
                    }
                }
                else
                {
                    if (isAgeConsentResponse.Data.IsChildYoung)
                    {
                         // In this case the birth date is not stored and userType is left
                         // unchanged before navigating.
                         _landingScreenRootFrame?.Navigate(typeof(GuardianHelpPage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);

                    }
                    else
                    {
                        _naviagtionObject.userType = SignUpUserType.LEARNER;

                        // Outside the token path the profile may be absent, so one is created to
                        // carry the birth date to SignUpPage.
                        if (_naviagtionObject.Profile == null)
                        {
                            _naviagtionObject.Profile = new UserProfile();
                        }

                        _naviagtionObject.Profile.Birthdate = BirthDatePicker.Date;
                        _landingScreenRootFrame?.Navigate(typeof(SignUpPage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);
                    }
                }
                }
            else if (isAgeConsentResponse?.PlatformError.Code == 2000)
            {
                _landingScreenRootFrame?.Navigate(typeof(GuardianHelpPage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);
            } 
            else
            {
                // Reached on any other failure, including a null response, because the
                // null-conditional comparison above is then false.
                await ApplicationDialogHelper.ShowRegistrationError(XamlRoot, isAgeConsentResponse);
            }
        }

        private void BirthDatePicker_DateChanged(object sender, DatePickerValueChangedEventArgs e)
        {

            // Any date change re-enables submission.
            SubmitButton.IsEnabled = true;
        }

    }

}
