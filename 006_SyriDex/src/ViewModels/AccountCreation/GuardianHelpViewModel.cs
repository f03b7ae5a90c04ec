/*
 * Supplies the localized texts for a help screen about guardian requirements, with options to go
 * back to sign-in or continue without an account. Unlike the other account-creation view models,
 * it derives straight from ObservableObject and is public.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

namespace SyriDex.ViewModels.AccountCreation
{
    public class GuardianHelpViewModel : ObservableObject
    {
        private string _title;
        private string _guardianHelpRequirement;
        private string _guardianHelpRequirementLink;
        private string _guardianHelpAlternative;
        private string _backToSignIn;
        private string _continueWithoutAccount;
        public string Title { get => _title; set => SetProperty(ref _title, value); }
        public string GuardianHelpRequirement { get => _guardianHelpRequirement; set => SetProperty(ref _guardianHelpRequirement, value); }
        public string GuardianHelpRequirementLink { get => _guardianHelpRequirementLink; set => SetProperty(ref _guardianHelpRequirementLink, value); }
        public string GuardianHelpAlternative { get => _guardianHelpAlternative; set => SetProperty(ref _guardianHelpAlternative, value); }
        public string BackToSignIn { get => _backToSignIn; set => SetProperty(ref _backToSignIn, value); }
        public string ContinueWithoutAccount { get => _continueWithoutAccount; set => SetProperty(ref _continueWithoutAccount, value); }

        /// <summary>
        /// All six texts are read once here. Because each setter goes through SetProperty,
        /// assigning a new value later raises a change notification and a bound view updates.
        /// </summary>
        public GuardianHelpViewModel()
        {
            Title = "guardian_help_screen_title".GetLocalized();
            GuardianHelpRequirement = "guardian_help_screen_requirement".GetLocalized();
            GuardianHelpRequirementLink = "guardian_help_screen_requirement_link_text".GetLocalized();
            GuardianHelpAlternative = "guardian_help_screen_alternative".GetLocalized();
            BackToSignIn = "go_back_to_sign_in".GetLocalized();
            ContinueWithoutAccount = "continue_without_account".GetLocalized();
        }
    }
}
