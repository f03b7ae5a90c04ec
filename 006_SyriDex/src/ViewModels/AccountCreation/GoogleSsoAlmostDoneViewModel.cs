/*
 * Supplies the texts and state for the last step of creating an account through Google sign-in:
 * terms and privacy wording, the submit button, and a parent email field for young learners. The
 * constructor fills the texts, one of which is composed from three others. UpdateView then marks
 * the screen as young-learner or teacher and, for young learners, replaces the inherited Title.
 * ParentEmail is the only value here that the user edits; it goes through SetValue, which notifies
 * bindings only when the text actually changes.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI;
using SyriDex.Models;
using System.ComponentModel;

namespace SyriDex.ViewModels.AccountCreation
{
    internal class GoogleSsoAlmostDoneViewModel : AccountCreationViewModel
    {
        private string _termsTitle;
		private string _termsBody;
		private string _privacyTitle;
		private string _privacyBody;
		private string _policyLinkText1;
		private string _policyLinkText2;
		private string _policyDescriptionText1;
		private string _policyDescriptionText2;
		private string _buttonText;
		private string _body1;
		private string _body2;
        private string _continueAsGuestText;
        private string _completeSignUpText;
        private string _resendEmailText;
        private string _resendEmailButton;
        private bool _isYoungLearner;
        private bool _isTeacher;
        private string _parentEmailDefaultText;
        private string _parentEmail;
        private string _askForParentEmailText;

        public string TermsTitle { get => _termsTitle; set => SetProperty(ref _termsTitle, value); }
		public string TermsBody { get => _termsBody; set => SetProperty(ref _termsBody, value); }
        public string PrivacyTitle { get => _privacyTitle; set => SetProperty(ref _privacyTitle, value); }
        public string PrivacyBody { get => _privacyBody; set => SetProperty(ref _privacyBody, value); }
        public string PolicyLinkText1 { get => _policyLinkText1; set => SetProperty(ref _policyLinkText1, value); }
        public string PolicyLinkText2 { get => _policyLinkText2; set => SetProperty(ref _policyLinkText2, value); }
        public string PolicyDescriptionText1 { get => _policyDescriptionText1; set => SetProperty(ref _policyDescriptionText1, value); }
        public string PolicyDescriptionText2 { get => _policyDescriptionText2; set => SetProperty(ref _policyDescriptionText2, value); }
        public string ButtonText { get => _buttonText; set => SetProperty(ref _buttonText, value); }
        public string Body1 { get => _body1; set => SetProperty(ref _body1, value); }
        public string Body2 { get => _body2; set => SetProperty(ref _body2, value); }
        public string ContinueAsGuestText { get => _continueAsGuestText; set => SetProperty(ref _continueAsGuestText, value); }
        public string CompleteSignUpText { get => _completeSignUpText; set => SetProperty(ref _completeSignUpText, value); }
        public string ResendEmailText { get => _resendEmailText; set => SetProperty(ref _resendEmailText, value); }
        public string ResendEmailButton { get => _resendEmailButton; set => SetProperty(ref _resendEmailButton, value); }
        public bool IsYoungLearner { get => _isYoungLearner; set => SetProperty(ref _isYoungLearner, value); }
        public bool IsTeacher { get => _isTeacher; set => SetProperty(ref _isTeacher, value); }
        public string ParentEmailDefaultText { get => _parentEmailDefaultText; set => SetProperty(ref _parentEmailDefaultText, value); }

        /// <summary>
        /// DefaultValue is metadata only and does not initialize the field, so ParentEmail stays
        /// null until something assigns it.
        /// </summary>
        [DefaultValue("")]
        public string ParentEmail { get => _parentEmail; set => SetValue(ref _parentEmail, value); }

        public string AskForParentEmailText { get => _askForParentEmailText; set => SetProperty(ref _askForParentEmailText, value); }

        public GoogleSsoAlmostDoneViewModel()
        {
            // Title is not declared in this class; it is inherited and set here like the local
            // properties.
            Title = "you_are_almost_done".GetLocalized();
            TermsTitle = "terms_of_use".GetLocalized();
            TermsBody = "dialog_terms_of_use_details".GetLocalized();
            PrivacyTitle = "privacy_policy_and_edu_privacy_policy".GetLocalized();
            PrivacyBody = "privacy_policy_details".GetLocalized();
            PolicyLinkText1 = "privacy_policy".GetLocalized();
            PolicyLinkText2 = "edu_privacy_policy".GetLocalized();
            PolicyDescriptionText1 = "edu_data_storage_create_account_warning".GetLocalized();
            // The localized template is formatted with the current culture, taking TermsTitle as
            // {0}, PolicyLinkText1 as {1} and PolicyLinkText2 as {2}, so those three must be
            // assigned above first. For example, the template "Accept {0}, {1} and {2}" with
            // titles T, P and E gives "Accept T, P and E". A placeholder index above 2 makes
            // string.Format throw FormatException.
            PolicyDescriptionText2 = string.Format(CultureInfo.CurrentCulture, "submit_and_confirm".GetLocalized(), TermsTitle, PolicyLinkText1, PolicyLinkText2);
            ButtonText = "agree_and_submit".GetLocalized();
            // These body texts use the parent-email wording for every user type, and UpdateView
            // does not change them.
            Body1 = "when_you_signed_up_for_your_account_we_sent_an_email_to_your_parent".GetLocalized();
            Body2 = "please_ask_them_to_check_their_email".GetLocalized();
            CompleteSignUpText = "complete_sign_up".GetLocalized();
            ParentEmailDefaultText = "parent_email".GetLocalized();
            AskForParentEmailText = "please_enter_your_parent_or_guardian_email".GetLocalized();
        }

        public void UpdateView(SignUpUserType userType)
        {
            // The branches only set values and clear none. A second call with another type
            // therefore adds to the state left by the first call rather than replacing it. Any
            // other user type changes nothing.
            if (userType == SignUpUserType.YOUNGLEARNER)
            {
                Title = "waiting_for_parent_approval".GetLocalized();
                IsYoungLearner = true;
            }
            else if (userType == SignUpUserType.TEACHER)
            {
                IsTeacher = true;
            }
        }
        #region NotifyPropertyChanged

        /// <summary>
        /// Compares the two values with the default equality comparer for T, which compares strings
        /// by ordinal content, and only hands a differing value to SetProperty. CallerMemberName
        /// fills propertyName with the calling property's name, so a call from ParentEmail's setter
        /// raises the notification for ParentEmail.
        /// </summary>
        private void SetValue<T>(ref T currentValue, T newValue, [CallerMemberName] string propertyName = "")
        {
            if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(currentValue, newValue))
            {
                SetProperty(ref currentValue, newValue, propertyName);
            }
        }

        #endregion NotifyPropertyChanged
    }
}
