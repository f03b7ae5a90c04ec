/*
 * Shows a robot warning in a dialog: the constructor gives the warning to the dialog's own view
 * model, the action button notifies that view model before closing, and the learn-more link opens
 * its help address.
 */
using Microsoft.UI.Xaml;
using SyriDex.ViewModels;
using System;
using Sytavan.Edu.Models;
using Windows.System;

namespace SyriDex.Dialogs
{
    public sealed partial class RobotWarningDialog : ContentDialogBase
    {

        private RobotWarningViewModel ViewModel { get; } = new RobotWarningViewModel();

        public RobotWarningDialog(RobotWarning robotWarning) : base(null, true)
        {
            InitializeComponent();
            ViewModel.SetWarning(robotWarning);
        }

        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.OnDismissDialog();
            Dismiss();
        }

        private async void LearnMore_Click(object sender, RoutedEventArgs e)
        {
            // Launcher hands the address to the system's default handler for its scheme.
            await Launcher.LaunchUriAsync(new Uri(ViewModel.GetMoreHelpUrl));
        }
    }
}
