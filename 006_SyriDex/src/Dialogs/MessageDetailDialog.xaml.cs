/*
 * Shows a message's details in a dialog. The constructor passes the message to the view model, and
 * either button dismisses the dialog; Learn More first sets LearnMoreNeeded.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyriDex.Models;
using Windows.ApplicationModel.Core;

namespace SyriDex.Dialogs
{
    public sealed partial class MessageDetailDialog : ContentDialogBase
    {
        /// <summary>
        /// Stays false unless Learn More was clicked, so code holding the dialog can check it once
        /// the dialog is dismissed.
        /// </summary>
        public bool LearnMoreNeeded = false;

        ViewModels.MessageDetailDialogViewModel ViewModel = new();

        public MessageDetailDialog(Models.Message message) : base(null, true)
        {
            InitializeComponent();
            ViewModel.SetMessage(message);
        }

        private void LearnMore_Click(object sender, RoutedEventArgs e)
        {
            LearnMoreNeeded = true;
            Dismiss();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Dismiss();
        }
    }
}
