/*
 * Shows a robot protection status: the constructor hands the status to the view model, one button
 * opens that view model's help address with the default app, and another closes the dialog.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using SyriDex.ViewModels;
using Windows.System;

namespace SyriDex.Dialogs;

public sealed partial class RobotProtectionStatusDialog : ContentDialogBase
{
    private RobotProtectionStatusViewModel ViewModel = new();

    public RobotProtectionStatusDialog(ProtectionStatuses protectionStatus) : base(null, true)
    {
        this.InitializeComponent();

        this.ViewModel.SetProtectionStatus(protectionStatus);
    }
    
    private async void LearnMore_Click(object sender, RoutedEventArgs e)
    {
        // The help address must be an absolute URI, because the Uri constructor throws on a
        // relative or malformed string.
        await Launcher.LaunchUriAsync(new Uri(this.ViewModel.GetMoreHelpUrl));
    }
    
    private void Button_Click(object sender, RoutedEventArgs e)
    {
        this.Dismiss();
    }
}
