/*
 * Backs the sign-up form for teacher, learner, young-learner and parent accounts. It holds the
 * user's entries, the placeholder and consent texts, and flags that tell the view which
 * role-specific parts to show. The constructor loads the texts shared by all roles; UpdateView
 * then sets the title, email placeholder, signature wording and role flags for one user type, so
 * it must run before the view relies on those. Entry fields go through SetValue, which raises a
 * change notification only when the value differs, while the text fields use SetProperty directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI;
using SyriDex.Models;
using static System.String;

namespace SyriDex.ViewModels.AccountCreation
{
    internal class SignUpViewModel : AccountCreationViewModel
    {
        // Private Variables
        private string _title;

        /// <summary>
        /// Role flags start false and are only ever set to true, by UpdateView. A young learner
        /// sets both IsLearner and IsYoungLearner.
        /// </summary>
        private bool _isParent;
        private bool _isTeacher;
        private bool _isLearner;
        private bool _isYoungLearner;

        private string _firstName;
        private string _firstNameDefaultText;
        private string _lastName;
        private string _lastNameDefaultText;
        private string _userName;
        private string _signatureDefaultText;
        private string _signature;
        private string _emailDefaultText;
        private string _email;
        private string _userNameDefaultText;
        private string _passwordDefaultText;
        private string _passwordConfirmDefaultText;
        private string _schoolOrOrganizationNameDefaultText;
        private string _schoolOrOrganizationName;
        private string _termsTitle;
        private string _termsBody;
        private string _privacyTitle;
        private string _privacyBody;
        private string _policyLinkText1;
        private string _policyLinkText2;
        private string _dataProcessingConsent;
        private string _softwareConsentTitle;
        private string _softwareConsentBullet1;
        private string _softwareConsentBullet2;
        /// <summary>
        /// Backing field of SignatureAffirmation. It stays null for the learner and young-learner
        /// types, because only the teacher and parent branches assign it.
        /// </summary>
        private string _signatureAffirmations;
        private string _buttonText;
        /// <summary>
        /// Starts as the localized weak-length message; nothing in this class updates it.
        /// </summary>
        private string _passwordLengthStatus;

        /// <summary>
        /// Declared here with its own backing field and set only by UpdateView, so it is null until
        /// that runs.
        /// </summary>
        public string Title { get => _title; set => SetProperty(ref _title, value); }

        // Role Variables

        public bool IsParent { get => _isParent; set => SetProperty(ref _isParent, value); }
        public bool IsTeacher { get => _isTeacher; set => SetProperty(ref _isTeacher, value); }
        public bool IsLearner { get => _isLearner; set => SetProperty(ref _isLearner, value); }
        public bool IsYoungLearner { get => _isYoungLearner; set => SetProperty(ref _isYoungLearner, value); }

        // Shared Variables
        public string FirstName { get => _firstName;
            set => SetValue(ref _firstName, value);
        }
        public string FirstNameDefaultText { get => _firstNameDefaultText; set => SetProperty(ref _firstNameDefaultText, value); }

        /// <summary>
        /// DefaultValue is attribute metadata only: it neither initializes nor resets the field, so
        /// LastName is null until assigned.
        /// </summary>
        [DefaultValue("")]
        public string LastName { get => _lastName; set => SetValue(ref _lastName, value); }
        public string LastNameDefaultText { get => _lastNameDefaultText; set => SetProperty(ref _lastNameDefaultText, value); }

        [DefaultValue("")]
        public string UserName { get => _userName; set => SetValue(ref _userName, value); }
        public string SignatureDefaultText { get => _signatureDefaultText; set => SetProperty(ref _signatureDefaultText, value); }

        [DefaultValue("")]
        public string Signature { get => _signature; set => SetValue(ref _signature, value); }
        public string EmailDefaultText { get => _emailDefaultText; set => SetProperty(ref _emailDefaultText, value); }

        /// <summary>
        /// EmailAddress is a data-annotation rule that takes effect only when a validator checks
        /// the object. The setter stores any string, and this class runs no validation itself.
        /// </summary>
        [DefaultValue("")]
        [EmailAddress]
        public string Email { get => _email; set => SetValue(ref _email, value); }
        public string UserNameDefaultText { get => _userNameDefaultText; set => SetProperty(ref _userNameDefaultText, value); }
        public string PasswordDefaultText { get => _passwordDefaultText; set => SetProperty(ref _passwordDefaultText, value); }
        public string PasswordConfirmDefaultText { get => _passwordConfirmDefaultText; set => SetProperty(ref _passwordConfirmDefaultText, value); }
        public string SchoolOrOrganizationNameDefaultText { get => _schoolOrOrganizationNameDefaultText; set => SetProperty(ref _schoolOrOrganizationNameDefaultText, value); }

        [DefaultValue("")]
        public string SchoolOrOrganizationName { get => _schoolOrOrganizationName; set => SetValue(ref _schoolOrOrganizationName, value); }

        public string TermsTitle { get => _termsTitle; set => SetProperty(ref _termsTitle, value); }
        public string TermsBody { get => _termsBody; set => SetProperty(ref _termsBody, value); }
        public string PrivacyTitle { get => _privacyTitle; set => SetProperty(ref _privacyTitle, value); }
        public string PrivacyBody { get => _privacyBody; set => SetProperty(ref _privacyBody, value); }
        public string PolicyLinkText1 { get => _policyLinkText1; set => SetProperty(ref _policyLinkText1, value); }
        public string PolicyLinkText2 { get => _policyLinkText2; set => SetProperty(ref _policyLinkText2, value); }
        public string DataProcessingConsent { get => _dataProcessingConsent; set => SetProperty(ref _dataProcessingConsent, value); }
        public string SoftwareConsentTitle { get => _softwareConsentTitle; set => SetProperty(ref _softwareConsentTitle, value); }
        public string SoftwareConsentBullet1 { get => _softwareConsentBullet1; set => SetProperty(ref _softwareConsentBullet1, value); }
        public string SoftwareConsentBullet2 { get => _softwareConsentBullet2; set => SetProperty(ref _softwareConsentBullet2, value); }
        public string SignatureAffirmation { get => _signatureAffirmations; set => SetProperty(ref _signatureAffirmations, value); }
        public string ButtonText { get => _buttonText; set => SetProperty(ref _buttonText, value); }
        public string PasswordLengthStatus { get => _passwordLengthStatus; set => SetProperty(ref _passwordLengthStatus, value); }

        /// <summary>
        /// Sets only the role-independent texts. Title, EmailDefaultText and SignatureAffirmation
        /// are left null here and come from UpdateView.
        /// </summary>
        public SignUpViewModel()
        {
            // Set ViewModel Properties Localized Values
            FirstNameDefaultText = "first_name_required".GetLocalized();
            LastNameDefaultText = "last_name_required".GetLocalized();
            UserNameDefaultText = "username_required".GetLocalized();
            PasswordDefaultText = "password_required".GetLocalized();
            PasswordConfirmDefaultText = "confirm_password_required".GetLocalized();
            // TermsTitle and the two policy link texts are plain texts here; nothing in this class
            // composes a sentence from them.
            TermsTitle = "terms_of_use".GetLocalized();
            TermsBody = "agreed_to_terms_of_use".GetLocalized();
            PrivacyTitle = "privacy_policy_and_edu_privacy_policy".GetLocalized();
            PrivacyBody = "privacy_policy_details".GetLocalized();
            PolicyLinkText1 = "privacy_policy".GetLocalized();
            PolicyLinkText2 = "edu_privacy_policy".GetLocalized();
            DataProcessingConsent = "edu_data_storage_create_account_warning".GetLocalized();
            SoftwareConsentTitle = "sytavan_software_consent_title".GetLocalized();
            SoftwareConsentBullet1 = "sytavan_software_consent_bullet_1".GetLocalized();
            SoftwareConsentBullet2 = "sytavan_software_consent_bullet_2".GetLocalized();
            SignatureDefaultText = "your_required_signature".GetLocalized();
            PasswordLengthStatus = "weak_password_length".GetLocalized();
            SchoolOrOrganizationNameDefaultText = "school_or_organization_name".GetLocalized();
            ButtonText = "agree_and_submit".GetLocalized();
        }

        /// <summary>
        /// Each branch handles one user type, and an unlisted type changes nothing. No branch
        /// clears values, so a second call with another type keeps the first call's flags and any
        /// texts the second call does not overwrite. For example, TEACHER then LEARNER leaves
        /// IsTeacher and IsLearner both true and keeps the teacher signature wording.
        /// </summary>
        public void UpdateView(SignUpUserType userType)
        {
            // Update ViewModel Properties with Derived Values
            if (userType == SignUpUserType.TEACHER)
            {
                Title = "create_teacher_account".GetLocalized();
                EmailDefaultText = "school_email_required".GetLocalized();
                SignatureAffirmation = "sytavan_software_consent_confirmation_details".GetLocalized();
                IsTeacher = true;
            }
            else if (userType == SignUpUserType.LEARNER)
            {
                Title = "create_learner_account_title".GetLocalized();
                EmailDefaultText = "email_required".GetLocalized();
                IsLearner = true;
            }
            else if (userType == SignUpUserType.PARENT)
            {
                Title = "create_guardian_account_title".GetLocalized();
                EmailDefaultText = "email_required".GetLocalized();
                SignatureAffirmation = "signature_affirmation".GetLocalized();
                IsParent = true;
            }
            else if (userType == SignUpUserType.YOUNGLEARNER)
            {
                // Young learners get no EmailDefaultText or SignatureAffirmation, so both keep
                // their earlier values, which are null on a fresh instance. IsLearner is set as
                // well, so bindings on that flag treat young learners as learners too.
                Title = "create_learner_account_title".GetLocalized();
                IsLearner = true;
                IsYoungLearner = true;
            }
        }

        #region NotifyPropertyChanged

        /// <summary>
        /// Skips SetProperty when the default comparer for T finds the values equal (strings
        /// compare by ordinal content), so retyping the same text raises no PropertyChanged.
        /// CallerMemberName supplies the name of the property whose setter made the call, such as
        /// Email, so the notification names that property.
        /// </summary>
        private void SetValue<T>(ref T currentValue, T newValue, [CallerMemberName] string propertyName = "")
        {
            if (!EqualityComparer<T>.Default.Equals(currentValue, newValue))
            {
                SetProperty(ref currentValue, newValue, propertyName);
            }
        }

        #endregion NotifyPropertyChanged
    }
}
