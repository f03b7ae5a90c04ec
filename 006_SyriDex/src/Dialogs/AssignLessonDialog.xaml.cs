/*
 * Shows a dialog for a lesson id with cancel, assign and create-class actions. Assign and
 * create-class first check for internet access and, when offline, show a localized error and leave
 * the dialog open. Create-class also asks for confirmation before opening the configured web
 * address.
 */
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Connectivity;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using Windows.System;

namespace SyriDex.Dialogs;

public sealed partial class AssignLessonDialog : ContentDialogBase
{
    private AssignLessonViewModel ViewModel = new();
    private long _lessonId = -1;

    public AssignLessonDialog(long lessonId) : base(null, true)
    {
        InitializeComponent();

        _lessonId = lessonId;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        Dismiss();
    }

    private async void Assign_Click(object sender, RoutedEventArgs e)
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            // The early return keeps the dialog open so the user can retry once connected.
            await ApplicationDialogHelper.ShowGeneralError(this.XamlRoot, "error_no_network_try_again".GetLocalized());
            return;
        }

        Dismiss();
    }

    private async void CreateClass_Click(object sender, RoutedEventArgs e)
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            await ApplicationDialogHelper.ShowGeneralError(this.XamlRoot, "error_no_network_try_again".GetLocalized());
            return;
        }

        var result = await ApplicationDialogHelper.ShowOpenInWebSite(this.XamlRoot);

        // Only the primary button opens the site; any other choice leaves this dialog open.
        if (result == ContentDialogResult.Primary)
        {
            // The launch is discarded rather than awaited, so the dialog closes without waiting
            // for the browser to start.
            _ = Launcher.LaunchUriAsync(new Uri(Config.Instance.CreateClassUrl));

            Dismiss();
        }
    }
}
