/*
 * Supplies the texts and state for the screen shown after sign-up while an account still waits for
 * email activation, and passes login and resend-email requests to the account service. The
 * constructor fills every text for the general case. UpdateView then swaps the title and body
 * texts for young learners, so it has to run after construction to take effect. Each async method
 * raises ShowPleaseWait for the length of one service call and lowers it again whatever the
 * outcome.
 */
using SyriDex.Services;
using SyriDex.Models;
using Sytavan.Edu.Models;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;

namespace SyriDex.ViewModels.AccountCreation
{
    internal class AlmostDoneSignUpViewModel : AccountCreationViewModel
    {
        // Private Variables
        private string _almostDoneTitle;
        private string _body1;
        private string _body2;
        private string _continueAsGuestText;
        private string _completeSignUpText;
        private string _resendEmailText;
        private string _resendEmailButton;
        private bool _isYoungLearner;

        public string AlmostDoneTitle { get => _almostDoneTitle; set => SetProperty(ref _almostDoneTitle, value); }
        public string Body1 { get => _body1; set => SetProperty(ref _body1, value); }
        public string Body2 { get => _body2; set => SetProperty(ref _body2, value); }
        public string ContinueAsGuestText { get => _continueAsGuestText; set => SetProperty(ref _continueAsGuestText, value); }
        public string CompleteSignUpText { get => _completeSignUpText; set => SetProperty(ref _completeSignUpText, value); }
        public string ResendEmailText { get => _resendEmailText; set => SetProperty(ref _resendEmailText, value); }
        public string ResendEmailButton { get => _resendEmailButton; set => SetProperty(ref _resendEmailButton, value); }
        public bool IsYoungLearner { get => _isYoungLearner; set => SetProperty(ref _isYoungLearner, value); }

        /// <summary>
        /// Fetched from the app's service container in a field initializer, which runs before the
        /// constructor body, so each instance looks the service up once and keeps it.
        /// </summary>
        private readonly IAccountService _accountService = (IAccountService)App.Current.Services.GetService(typeof(IAccountService));

        public AlmostDoneSignUpViewModel()
        {
            // Set ViewModel Properties Localized Values
            AlmostDoneTitle = "you_are_almost_done".GetLocalized();
            Body1 = "when_you_signed_up_for_your_account_we_sent_you_an_email".GetLocalized();
            Body2 = "activate_your_account_by_clicking_the_link_in_the_email_check_white_list".GetLocalized();
            ContinueAsGuestText = "continue_as_guest".GetLocalized();
            CompleteSignUpText = "complete_sign_up".GetLocalized();
            // The localized text must hold at least one '|'. The part before the first '|' becomes
            // the prompt and the part after it becomes the button label, so "A|B" gives
            // ResendEmailText "A" and ResendEmailButton "B". With no '|', Split yields one element
            // and helpText[1] throws.
            var helpText = "dont_see_the_email_resend_it".GetLocalized().Split('|');
            ResendEmailText = helpText[0];
            ResendEmailButton = helpText[1];
        }

        public void UpdateView(SignUpUserType userType)
        {
            // Only the young-learner type changes anything here; for any other type the
            // constructor's texts stay and IsYoungLearner keeps its false default.
            if (userType == SignUpUserType.YOUNGLEARNER)
            {
                // Update ViewModel Properties Localized Values
                AlmostDoneTitle = "waiting_for_parent_approval".GetLocalized();
                Body1 = "when_you_signed_up_for_your_account_we_sent_an_email_to_your_parent".GetLocalized();
                Body2 = "please_ask_them_to_check_their_email".GetLocalized();
                IsYoungLearner = true;
            }
        }

        internal async Task<ServerResponse<EduProfile>> LoginSytavan(string username, string password)
        {
            try
            {
                // The await sits inside the try, so the finally runs only after the service call
                // has completed or thrown. An exception still reaches the caller, but the busy
                // flag is cleared first.
                ShowPleaseWait = true;
                return await _accountService.LoginSytavan(username, password);
            }
            finally
            {
                ShowPleaseWait = false;
            }
        }

        /// <summary>
        /// Same busy-indicator pattern as LoginSytavan, using a Google token instead of
        /// credentials.
        /// </summary>
        internal async Task<ServerResponse<EduGoogleSSOLoginResponse>> LoginGoogle(string googleToken)
        {
            try
            {
                ShowPleaseWait = true;
                return await _accountService.LoginGoogle(googleToken);
            }
            finally
            {
                ShowPleaseWait = false;
            }
        }
        /// <summary>
        /// Wraps the service call in the same try/finally as the two login methods and returns the
        /// service's response unchanged.
        /// </summary>
        internal async Task<ServerResponse<object>> ResendActivationEmail(string email, string username)
        {
            try
            {
                ShowPleaseWait = true;
                return await _accountService.ResendActivationEmail(email, username);
            }
            finally
            {
                ShowPleaseWait = false;
            }
        }
    }
}
