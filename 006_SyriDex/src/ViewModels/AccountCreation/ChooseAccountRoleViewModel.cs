/*
 * Provides the titles, descriptions and button labels for a screen that offers three roles
 * (learner, teacher and parent), plus one button style. The constructor sets all values once from
 * localized resources. Each setter goes through SetProperty, so a bound view refreshes if new
 * values are assigned later.
 */
using Microsoft.UI.Xaml;
using CommunityToolkit.WinUI;

namespace SyriDex.ViewModels.AccountCreation
{
    internal class ChooseAccountRoleViewModel : AccountCreationViewModel
    {
        private string _learnerTitle;
        private string _learnerBody;
        private string _learnerButtonText;
        private string _teachersTitle;
        private string _teachersBody;
        private string _teachersButtonText;
        private string _parentTitle;
        private string _parentBody;
        private string _parentButtonText;
        private Style _buttonColor;

        public string LearnerTitle { get => _learnerTitle; set => SetProperty(ref _learnerTitle, value); }
        public string LearnerBody { get => _learnerBody; set => SetProperty(ref _learnerBody, value); }
        public string LearnerButtonText { get => _learnerButtonText; set => SetProperty(ref _learnerButtonText, value); }
        public string TeachersTitle { get => _teachersTitle; set => SetProperty(ref _teachersTitle, value); }
        public string TeachersBody { get => _teachersBody; set => SetProperty(ref _teachersBody, value); }
        public string TeachersButtonText { get => _teachersButtonText; set => SetProperty(ref _teachersButtonText, value); }
        public string ParentTitle { get => _parentTitle; set => SetProperty(ref _parentTitle, value); }
        public string ParentBody { get => _parentBody; set => SetProperty(ref _parentBody, value); }
        public string ParentButtonText { get => _parentButtonText; set => SetProperty(ref _parentButtonText, value); }
        public Style ButtonColor { get => _buttonColor; set => SetProperty(ref _buttonColor, value); }

        /// <summary>
        /// Each role gets a title, a body and a button label from its own localization keys. The
        /// three groups are independent of each other, so their order in this constructor does not
        /// matter.
        /// </summary>
        public ChooseAccountRoleViewModel()
        {
            // The style is looked up in the application's resource dictionary under
            // "ButtonSecondary" and cast to Style, so a resource of another type under that key
            // makes the cast throw. Every view element that binds ButtonColor gets this one style.
            ButtonColor = (Style)Application.Current.Resources["ButtonSecondary"];
            // Set ViewModel Properties Localized Values
            LearnerTitle = "learner".GetLocalized();
            LearnerBody = "build_programs_and_complete_activities".GetLocalized();
            LearnerButtonText = "account_signup_learner".GetLocalized();

            TeachersTitle = "teachers".GetLocalized();
            TeachersBody = "manage_classes_create_activities_and_teach".GetLocalized();
            TeachersButtonText = "account_signup_teacher".GetLocalized();

            ParentTitle = "parent".GetLocalized();
            ParentBody = "create_accounts_for_your_kids".GetLocalized();
            ParentButtonText = "account_signup_parent".GetLocalized();
        }
    }
}
