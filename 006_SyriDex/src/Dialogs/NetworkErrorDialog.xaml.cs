/*
 * Network error dialog whose title and button labels are localized strings, each looked up by key
 * when an instance is created. The text to show is held in ErrorMessage.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using CommunityToolkit.WinUI;

namespace SyriDex.Dialogs
{
    public sealed partial class NetworkErrorDialog : ContentDialogBase
    {
        private string ErrorTitle = "error".GetLocalized();
        private string SignIn = "sign_in".GetLocalized();
        private string Cancel = "cancel".GetLocalized();
        /// <summary>
        /// Starts empty and nothing in this class assigns it, so any text comes from code outside
        /// the class.
        /// </summary>
        public string ErrorMessage = "";

        public NetworkErrorDialog() : base(null, true)
        {
            this.InitializeComponent();
        }

        private void SigninButton_Click(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
        }

        private void CancelButton_Click(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
        }
    }
}
