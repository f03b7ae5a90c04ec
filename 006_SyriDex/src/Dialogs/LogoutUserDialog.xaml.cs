/*
 * Asks the user to confirm logout. The primary button clears the stored user token by setting it
 * to null, and the secondary button leaves the token untouched.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LorveRix.Helpers;
using Windows.Foundation;


namespace SyriDex.Dialogs
{
    public sealed partial class LogoutUserDialog : ContentDialogBase
    {
        public LogoutUserDialog() : base()
        {
            this.InitializeComponent();
        }

        void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            LocalUserSettings.Instance.SetUserToken((string)null);
        }

        void ContentDialog_SecondaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {

        }
    }
}
