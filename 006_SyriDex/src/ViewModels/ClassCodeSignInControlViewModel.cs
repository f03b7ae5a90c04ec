/*
 * Backs the class-code sign-in control: it loads the control's localized text and image once at
 * construction, looks a class code up on the platform, and signs a learner in to that class. A
 * caller stores the looked-up response in FastClassInfoResponse. After that, LogInToFastClass
 * sends it with a chosen name to the account service, or RegisterForAndLoginToFastClass registers
 * a new name under its class code and then logs in through the same path. Failures are caught and
 * logged, then turned into a null result or an error message instead of being thrown, and
 * SetErrorMessage picks the text shown for a sign-in error.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;
using SyriDex.Services;

namespace SyriDex.ViewModels
{
    /// <summary>
    /// ClassCodeSignInControlViewModel
    /// </summary>
    internal class ClassCodeSignInControlViewModel: ObservableObject
    {
        private string _classCodesTitle;
        private string _classCodesBody;
        private string _classCodeInputPlaceholderText;
        private string _classCodesButtonText;
        private string _classCodesImagePath;
        private Uri _classCodesImageUri;
        /// <summary>
        /// ShowLogin starts true while the spinner, error and duplicate-user flags start false, so
        /// the login form is what is visible first.
        /// </summary>
        private bool _showLogin = true;
        private bool _showSpinner;
        private bool _showError;
        private bool _showDuplicateUser;
        private string _errorMessageClassCodeInfo;
        private string _errorMessageSignIn;
        private string _duplicateUserText;
        private string _okay;
        private string _continueText;
        private string _cancelText;
        private string _dropdownPlaceholderText;
        private string _firstNameInputPlaceholderText;
        private string _lastInitialInputPlaceholderText;
        private string _dividerText;
        private string _buttonText;
        /// <summary>
        /// Set by the caller through FastClassInfoResponse. Its ClassCode feeds registration and
        /// the whole object is passed to the account service on login, so both sign-in paths need
        /// it assigned first.
        /// </summary>
        private FastClassInfoResponse _fastClassInfoResponse;
        /// <summary>
        /// Resolved from the app-wide service provider once per instance, when the object is
        /// created.
        /// </summary>
        protected IAccountService _accountService = (IAccountService)App.Current.Services.GetService(typeof(IAccountService));

        /// <summary>
        /// Each setter goes through SetProperty, which stores the value and raises PropertyChanged
        /// only when it differs from the current one.
        /// </summary>
        public string ClassCodesTitle { get => _classCodesTitle; set => SetProperty(ref _classCodesTitle, value); }
        public string ClassCodesBody { get => _classCodesBody; set => SetProperty(ref _classCodesBody, value); }
        public string ClassCodeInputPlaceholderText { get => _classCodeInputPlaceholderText; set => SetProperty(ref _classCodeInputPlaceholderText, value); }
        public string ClassCodesButtonText { get => _classCodesButtonText; set => SetProperty(ref _classCodesButtonText, value); }
        public string ClassCodesImagePath { get => _classCodesImagePath; set => SetProperty(ref _classCodesImagePath, value); }
        public Uri ClassCodesImageUri { get => _classCodesImageUri; set => SetProperty(ref _classCodesImageUri, value); }
        public bool ShowSpinner { get => _showSpinner; set => SetProperty(ref _showSpinner, value); }
        public bool ShowLogin { get => _showLogin; set => SetProperty(ref _showLogin, value); }
        public bool ShowError { get => _showError; set => SetProperty(ref _showError, value); }
        public bool ShowDuplicateUser { get => _showDuplicateUser; set => SetProperty(ref _showDuplicateUser, value); }
        public string ErrorMessageClassCodeInfo { get => _errorMessageClassCodeInfo; set => SetProperty(ref _errorMessageClassCodeInfo, value); }
        public string ErrorMessageSignIn { get => _errorMessageSignIn; set => SetProperty(ref _errorMessageSignIn, value); }
        public string DuplicateUserText { get => _duplicateUserText; set => SetProperty(ref _duplicateUserText, value); }
        public string Okay { get => _okay; set => SetProperty(ref _okay, value); }
        public string ContinueText { get => _continueText; set => SetProperty(ref _continueText, value); }
        public string CancelText { get => _cancelText; set => SetProperty(ref _cancelText, value); }
        public string DropdownPlaceholderText { get => _dropdownPlaceholderText; set => SetProperty(ref _dropdownPlaceholderText, value); }
        public string FirstNameInputPlaceholderText { get => _firstNameInputPlaceholderText; set => SetProperty(ref _firstNameInputPlaceholderText, value); }
        public string LastInitialInputPlaceholderText { get => _lastInitialInputPlaceholderText; set => SetProperty(ref _lastInitialInputPlaceholderText, value); }
        public string DividerText { get => _dividerText; set => SetProperty(ref _dividerText, value); }
        public string ButtonText { get => _buttonText; set => SetProperty(ref _buttonText, value); }
        public FastClassInfoResponse FastClassInfoResponse { get => _fastClassInfoResponse; set => SetProperty(ref _fastClassInfoResponse, value); }

        /// <summary>
        /// ClassCodeSignInControlViewModel Constructeur
        /// </summary>
        public ClassCodeSignInControlViewModel()
        {
            // All display text is looked up once in the Resources map here; afterwards only the
            // setters and SetErrorMessage change it.
            this.ClassCodesTitle = "class_codes_header".GetLocalized("Resources");
            this.ClassCodesBody = "ask_teacher_for_class_code".GetLocalized("Resources");
            this.ClassCodeInputPlaceholderText = "six_character_class_code".GetLocalized("Resources");
            this.ClassCodesButtonText = "enter_class_code".GetLocalized("Resources");
            this.ClassCodesImagePath = "../Images/LandingScreens/teacherClasscode@3x.png";
            this.ClassCodesImageUri = new Uri($"ms-appx://{ClassCodesImagePath}");
            this.CancelText = "go_back".GetLocalized("Resources");
            this.ContinueText = "create_new_user".GetLocalized("Resources");
            this.DuplicateUserText = "existing_class_code_user".GetLocalized("Resources");
            this.DropdownPlaceholderText = "select_learner".GetLocalized("Resources");
            this.FirstNameInputPlaceholderText = "first_name".GetLocalized("Resources");
            this.LastInitialInputPlaceholderText = "last_name_initial".GetLocalized("Resources");
            this.DividerText = "or".GetLocalized("Resources");
            this.ButtonText = "enter".GetLocalized("Resources");
            this.ErrorMessageClassCodeInfo = "invalid_class_code".GetLocalized("Resources");
            // Starts as the no-network text, the same fallback SetErrorMessage uses when the
            // platform error is empty.
            this.ErrorMessageSignIn = "error_no_network_try_again".GetLocalized("Resources");
            this.Okay = "okay".GetLocalized("Resources");
        }

        /// <summary>
        /// Validate the ClassCode
        /// </summary>
        /// <param name="classCode"></param>
        /// <returns></returns>
        public async Task<FastClassInfoResponse> ValidateClassCode(string classCode)
        {
            // Any exception from the lookup is logged and swallowed, so the caller sees a failed
            // lookup only as a null result.
            try
            {
                return await SytavanEduApiService.Instance.FastClass
                    .GetFastClassInfo(classCode);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error getting class code from the platform");
            }

            return null;
        }

        /// <summary>
        /// Set the error message
        /// </summary>
        /// <param name="platformError"></param>
        public void SetErrorMessage(string platformError)
        {
            // A null or empty platform error falls back to the localized no-network text; any
            // other text from the platform is shown unchanged.
            ErrorMessageSignIn = string.IsNullOrEmpty(platformError) ? "error_no_network_try_again".GetLocalized("Resources") : platformError;
        }

        /// <summary>
        /// Login to the fast class
        /// </summary>
        public async Task<ServerResponse<EduLoginResponse>> LogInToFastClass(string firstName, string lastInitial)
        {
            // Sends the stored class response with the given names to the account service and
            // returns its server response as is; nothing here catches exceptions.
            return await _accountService.LoginFastClass(_fastClassInfoResponse, firstName, lastInitial);
        }

        /// <summary>
        /// Register for and login to the fast class.
        /// </summary>
        /// <param name="firstName"></param>
        /// <param name="lastInitial"></param>
        /// <returns>FastClassNewUserLoginResult type</returns>
        public async Task<FastClassNewUserLoginResult> RegisterForAndLoginToFastClass(string firstName, string lastInitial, bool isCollision)
        {
            // Takes the class code from the stored response, so FastClassInfoResponse must be set
            // before this is called; isCollision is passed straight through to registration.
            return await AttemptToRegisterAndLogInNewName(_fastClassInfoResponse.ClassCode, firstName, lastInitial, isCollision);
        }

        /// <summary>
        /// Attempt to register and login to the Fast Class.
        /// </summary>
        /// <param name="classCode"></param>
        /// <param name="firstName"></param>
        /// <param name="lastInitial"></param>
        /// <returns>FastClassNewUserLoginResult Type</returns>
        private async Task<FastClassNewUserLoginResult> AttemptToRegisterAndLogInNewName(string classCode, string firstName, string lastInitial, bool isCollision)
        {
            // One result object is filled in and returned on every path, so exceptions never leave
            // this method.
            var loginResult = new FastClassNewUserLoginResult();

            try
            {
                var registerResponse = await SytavanEduApiService.Instance.FastClass.RegisterFastClassUser(classCode, firstName, lastInitial, isCollision);
                // Registration counts as successful only if the response carries both a first name
                // and a last initial; the login then uses those returned names, not the ones
                // passed in.
                if (registerResponse != null && !string.IsNullOrEmpty(registerResponse.FirstName) && !string.IsNullOrEmpty(registerResponse.LastInitial))
                {
                    var loginResponse = await LogInToFastClass(registerResponse.FirstName, registerResponse.LastInitial);
                    // Only a successful login sets IsLoggedIn; a failed one copies the platform
                    // error's message into the result instead.
                    if (loginResponse.IsSuccessful)
                    {
                        loginResult.IsLoggedIn = loginResponse.IsSuccessful;
                    }
                    else
                    {
                        loginResult.ErrorMessage = loginResponse.PlatformError.Message;
                    }
                }
                else
                {
                    // When registration gives no usable names, an error is recorded only for a
                    // collision retry, for example the localized error text followed by " | Sam
                    // B"; otherwise neither field of the result is assigned here.
                    if (isCollision)
                        loginResult.ErrorMessage = "error".GetLocalized("Resources") + " | " + firstName + " " + lastInitial;
                }
            }
            catch (Exception ex)
            {
                loginResult.IsLoggedIn = false;
                // The exception's message is appended, giving for example "<error text> | Sam B |
                // <exception message>", and the exception is logged after the result is filled.
                loginResult.ErrorMessage = "error".GetLocalized("Resources") + " | " + firstName + " " + lastInitial + " | " + ex.Message;
                Logger.Instance.Error(ex, "Error registering user for fast class");
            }

            return loginResult;
        }
    }
}
