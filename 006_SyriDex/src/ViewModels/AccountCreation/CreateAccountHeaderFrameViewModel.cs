/*
 * Holds one bindable heading for the account-creation header, filled once from a localized
 * resource when the view model is built.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

namespace SyriDex.ViewModels.AccountCreation
{
    internal class CreateAccountHeaderFrameViewModel : ObservableObject
    {
        private string _role;

        public string Role { get => _role; set => SetProperty(ref _role, value); }

        public CreateAccountHeaderFrameViewModel()
        {
            Role = "what_is_your_role".GetLocalized();
        }
    }
}
